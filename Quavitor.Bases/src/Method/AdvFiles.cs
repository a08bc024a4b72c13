/*
 * Finds a named image inside a zip archive and turns its bytes into a WPF ImageSource. GetImg gets
 * the archive's entries from DownHelper and converts the first matching non-empty entry, pairing
 * the result with that entry's FileUri. ByteToSource decodes through System.Drawing, creates a GDI
 * bitmap handle, copies it into a WPF BitmapSource, and then releases the handle, the bitmap and
 * the stream.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows;
using System.Runtime.InteropServices;

namespace Quavitor.Bases.Method
{
    internal class AdvFiles
    {
        /// <summary>
        /// GDI handles are not garbage collected, so each handle from GetHbitmap has to be freed
        /// here.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        internal KeyValuePair<ImageSource, string> GetImg(string filePath, string imgName)
        {
            try
            {
                var fileList = DownHelper.GetZipFileList(filePath);
                foreach (ZipImgInfo item in fileList)
                {
                    // The match is exact and case-sensitive: an entry "img/logo.png" matches
                    // imgName "logo", but not "Logo" or "logo.png".
                    if (Path.GetFileNameWithoutExtension(item.FileName).Equals(imgName)
                        && item.FileBuffer.Length>=1)
                    {
                        return new
                            KeyValuePair<ImageSource, string>(ByteToSource(item.FileBuffer),item.FileUri);
                    }
                }
                // A default pair has both Key and Value null, and the catch below returns the same
                // value, so callers cannot tell "not found" from a failed read or decode.
                return new KeyValuePair<ImageSource, string>();
            }
            catch (Exception)
            {
                return new KeyValuePair<ImageSource, string>();
            }
        }
       internal ImageSource ByteToSource(byte[] bt)
        {
            // Image.FromStream needs its stream to stay open for the bitmap's lifetime, so the
            // stream is disposed only after the using block has disposed the bitmap.
            MemoryStream ms = new MemoryStream(bt);
            try
            {
                // Image.FromStream returns a Metafile for WMF/EMF data, so this cast throws for
                // those formats; GetImg's catch then returns an empty pair.
                using (System.Drawing.Bitmap bmtmp =(System.Drawing.Bitmap)System.Drawing.Image.FromStream(ms))
                {
                    // GetHbitmap creates a GDI bitmap handle, released once the WPF copy is made;
                    // the Bitmap itself is disposed as well.
                    IntPtr intPtr = bmtmp.GetHbitmap();
                    try
                    {
                        // Int32Rect.Empty copies the whole bitmap, and FromEmptyOptions keeps its
                        // original size.
                        ImageSource imgSource =
                            Imaging.CreateBitmapSourceFromHBitmap(intPtr, IntPtr.Zero, Int32Rect.Empty,
                                BitmapSizeOptions.FromEmptyOptions());
                        return imgSource;
                    }
                    finally
                    {
                        DeleteObject(intPtr);
                    }
                }
            } 
            finally
            {
                ms.Dispose();
            }
        }

        private static ImageSource BitmapToImageSource(object bmtmp)
        {
            IntPtr intPtr = ((System.Drawing.Bitmap)bmtmp).GetHbitmap();
            ImageSource imgSource = Imaging.CreateBitmapSourceFromHBitmap(intPtr, IntPtr.Zero,
                Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            return imgSource;
        }
    }
}
