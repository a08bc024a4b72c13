/*
 * Plays a WAV effect named after the enum value from the Sound folder under the base directory,
 * and skips it when sound is off or the file is absent.
 */
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System;
using System.IO;
using System.Media;

namespace Audio
{
    internal class SoundEffectPlayer
    {
        internal static void PlayEffect(EPlaySound sound)
        {
            if (!App.AppCoreProject.IsSound)
            {
                return;
            }

            string path = string.Format("{0}//Sound//{1}.wav", AppDomain.CurrentDomain.BaseDirectory, sound.ToString());
            if (File.Exists(path))
            {
                // Playback failures are swallowed so that sound problems never interrupt the
                // caller.
                try
                {
                    SoundPlayer player = new SoundPlayer(path);
                    player.Play();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
