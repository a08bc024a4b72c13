using System;
using System.Windows;
using Quavitor.Bases;
using Quavitor.Safes;
using System.Windows.Controls;
using System.Windows.Input;

namespace AppServices
{
    internal class ImageLinkHandler
    {
        internal static void AttachImage(object image, object imageUri)
        {
            try
            {
                var bases = (IBase)new Quavitor.Bases.Base();
                // GetImg returns the cached image as Key and its link as Value; the pack names its
                // images without folder or extension.
                var IMGInfo = bases.GetImg(App.QuavitorPathProject._AdvFilePath, System.IO.Path.GetFileNameWithoutExtension((string)imageUri));

                //图片和链接地址都存在时才显示
                if (IMGInfo.Key != null && !string.IsNullOrEmpty(IMGInfo.Value))
                {
                    // The cast throws for a non-Image argument, and the catch below swallows it,
                    // leaving the control unchanged.
                    var img = (Image)image;

                    //图片
                    img.Source = IMGInfo.Key;

                    //存储链接地址
                    img.Tag = IMGInfo.Value;

                    img.Cursor = Cursors.Hand;
                    // Each successful call adds another handler, so attaching twice opens the link
                    // twice per click.
                    img.MouseDown += Image_MouseDown;
                }
            }
            catch (Exception)
            {

            }
        }

        private static void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (((Image)sender).Tag != null)
            {
                ExtendedFun.OpenUri(((Image)sender).Tag.ToString());
            }
        }
    }
}
