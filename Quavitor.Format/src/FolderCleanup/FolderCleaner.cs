/*
 * Recursively deletes two application folders whose paths come from App.QuavitorPathProject. For
 * each folder it deletes every file, cleans each subfolder the same way, and then removes the
 * folder itself. A file that fails to delete is skipped silently. The folder then stays non-empty,
 * so the final delete throws and CleanFolder returns false.
 */
using System;
using System.IO;

using Quavitor.Safes;

namespace FolderCleanup
{
    internal class FolderCleaner
    {
        /// <summary>
        /// Always returns true; the results of both CleanFolder calls are ignored.
        /// </summary>
        internal static bool CleanAllFolders()
        {
            #region remove-file

            CleanFolder(App.QuavitorPathProject._ApplicationData);
            CleanFolder(App.QuavitorPathProject._MyDocuments);

            #endregion

            return true;
        }

        /// <summary>
        /// The path arrives as object and is cast to string inside the try, so a non-string
        /// argument is caught and yields false; a folder that does not exist counts as success.
        /// </summary>
        internal static bool CleanFolder(object a)
        {
            try
            {
                if (Directory.Exists((string)a))
                {
                    var name = new DirectoryInfo((string)a);
                    var sub = name.GetFiles();
                    foreach (var ss in sub)
                    {
                        try
                        {
                            File.Delete(ss.FullName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (name.GetDirectories().Length > 0)
                    {
                        foreach (var subdir in name.GetDirectories())
                        {
                            // The child's result is ignored; if the child could not be emptied,
                            // the parent's Directory.Delete below throws instead.
                            CleanFolder(subdir.FullName);
                        }
                    }
                    // Non-recursive delete, so it only succeeds if everything above was removed.
                    Directory.Delete((string)a);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
