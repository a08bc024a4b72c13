using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using StringResources;
using AppState;

namespace FileDialogs2
{
    /// <summary>
    /// Export helpers. Each Save method returns false only when the user cancels the dialog, and
    /// true after writing. I/O errors are not caught and propagate as exceptions.
    /// </summary>
    class FileExporter
    {
        /// <summary>
        /// Renders the element at 96 DPI, so one device-independent unit becomes one pixel. It then
        /// stamps a caption near the bottom-right corner and writes a single-frame PNG. The element
        /// must be a FrameworkElement that has already been laid out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveScreenshot(object element)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            // An empty remembered folder leaves the dialog on its default folder.
            if (!IsEmptyText(SharedState.LastDirectory))
            {
                SetDialogInitialDirectory(dialog, SharedState.LastDirectory);
            }

            SetDialogFilter(dialog, StringTable.GetString(82));
            SetAddExtension(dialog, true);
            SetDialogFileName(dialog, StringTable.GetString(150));
            // Lets the user type a name that does not exist yet. AddExtension appends the filter's
            // extension when the typed name has none.
            SetCheckFileExists(dialog, false);
            bool? result = dialog.ShowDialog();
            // Cancelling returns before any folder is created or remembered.
            if (!result.Value)
            {
                return false;
            }

            // The folder of the chosen path is created if missing and remembered for the next
            // dialog. For a file at a drive root, such as C:\shot.png, the folder is C:\.
            string directory = (string)GetDirectoryName(GetDialogFileName(dialog));
            if (!DirectoryExists(directory))
            {
                CreateDirectory(directory);
            }

            SharedState.LastDirectory = directory;
            // FileMode.Create truncates an existing file of that name.
            FileStream stream = new FileStream((string)GetDialogFileName(dialog), FileMode.Create);
            try
            {
                // The int casts truncate fractional sizes, e.g. 640.7 x 480.2 becomes 640 x 480. A
                // zero width or height makes the constructor throw.
                RenderTargetBitmap bitmap = new RenderTargetBitmap((int)GetActualWidth(element), (int)GetActualHeight(element), 96, 96, GetPixelFormat());
                RenderVisual(bitmap, element);
                // The caption joins two table strings with a newline. It is drawn in 12-unit text
                // with the system message font, in an opaque colour (alpha 255, RGB 255,155,55).
                FormattedText text = new FormattedText((string)FormatText(StringTable.GetString(174), GetNewLine(), StringTable.GetString(206)), (CultureInfo)GetCurrentCulture(), FlowDirection.LeftToRight, new Typeface((FontFamily)GetMessageFontFamily(), GetNormalFontStyle(), GetNormalFontWeight(), GetNormalFontStretch()), 12, new System.Windows.Media.SolidColorBrush(MakeColor(255, 255, 155, 55)));
                DrawingVisual visual = new DrawingVisual();
                DrawingContext context = (DrawingContext)OpenDrawingContext(visual);
                // The drawing context must be closed before the visual is rendered, because its
                // content is only committed on close.
                try
                {
                    DrawImage(context, bitmap, new Rect(0, 0, GetImageWidth(bitmap), GetImageHeight(bitmap)));
                    // The caption origin sits 128 units left of the right edge and 60 units above
                    // the bottom, e.g. (672, 540) on an 800 x 600 panel.
                    DrawText(context, text, new System.Windows.Point(GetActualWidth(element) - 128, GetActualHeight(element) - 60));
                }
                finally
                {
                    if (context != null)
                    {
                        DisposeObject(context);
                    }
                }

                // Rendering the overlay back into the same bitmap draws the capture under the
                // caption, so the saved frame holds both.
                RenderVisual(bitmap, visual);
                BitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add((BitmapFrame)CreateBitmapFrame(bitmap));
                SaveEncoder(encoder, stream);
                // Closing here flushes the PNG, which makes the later dispose in finally a
                // harmless second close.
                CloseStream(stream);
            }
            finally
            {
                if (stream != null)
                {
                    DisposeObject(stream);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes each pair into the chosen folder as UTF-8, with Key as the file name and Value as
        /// the content, overwriting existing files. An empty list still returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveFilesToFolder(List<KeyValuePair<string, string>> files, object description)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (!string.IsNullOrEmpty((string)SharedState.LastDirectory))
            {
                dialog.SelectedPath = (string)SharedState.LastDirectory;
            }

            dialog.ShowNewFolderButton = true;
            dialog.Description = (string)description;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The folder is remembered before any file is written, so it sticks even if a
                // write throws. Files written before a failure remain on disk.
                SharedState.LastDirectory = dialog.SelectedPath;
                string path = string.Empty;
                for (int index = 0; index < files.Count; ++index)
                {
                    path =
                        string.Format(StringTable.GetString(238), dialog.SelectedPath, files[index].Key);
                    System.IO.File.WriteAllText(path, files[index].Value, Encoding.UTF8);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// fileName is only used to build the suggested name. Null or empty falls back to a table
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveTextToFile(object fileName, List<string> lines)
        {
            Microsoft.Win32.SaveFileDialog b = new Microsoft.Win32.SaveFileDialog();
            if (!string.IsNullOrEmpty((string)SharedState.LastDirectory))
            {
                b.InitialDirectory = (string)SharedState.LastDirectory;
            }

            b.Filter = StringTable.GetString(16);
            b.AddExtension = true;
            fileName = string.IsNullOrEmpty((string)fileName) ? StringTable.GetString(264) : fileName;
            b.FileName = string.Format(StringTable.GetString(280), fileName);
            b.CheckFileExists = false;
            if (!b.ShowDialog().Value)
            {
                return false;
            }

            string directory = Path.GetDirectoryName(b.FileName);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            SharedState.LastDirectory = directory;
            // Lines are joined with Environment.NewLine and get no trailing newline, e.g. "a","b"
            // becomes "a\r\nb". Encoding.UTF8 writes a byte-order mark.
            File.WriteAllText(b.FileName, string.Join(Environment.NewLine, lines), Encoding.UTF8);
            return true;
        }

        /// <summary>
        /// The argument must be null or a string, since any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        /// <summary>
        /// The setters below take the dialog as object and cast it to Microsoft.Win32.FileDialog.
        /// Passing anything else throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogInitialDirectory(object a, object b)
        {
            ((Microsoft.Win32.FileDialog)a).InitialDirectory = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object a, object b)
        {
            ((Microsoft.Win32.FileDialog)a).Filter = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddExtension(object a, bool b)
        {
            ((Microsoft.Win32.FileDialog)a).AddExtension = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object a, object b)
        {
            ((Microsoft.Win32.FileDialog)a).FileName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckFileExists(object a, bool b)
        {
            ((Microsoft.Win32.FileDialog)a).CheckFileExists = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object a)
        {
            return ((Microsoft.Win32.FileDialog)a).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object a)
        {
            return System.IO.Path.GetDirectoryName((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object a)
        {
            return System.IO.Directory.Exists((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object a)

        {
            return System.IO.Directory.CreateDirectory((string)a);
        }

        /// <summary>
        /// ActualWidth is 0 until the element has gone through layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetActualWidth(object a)

        {
            return ((System.Windows.FrameworkElement)a).ActualWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetActualHeight(object a)

        {
            return ((System.Windows.FrameworkElement)a).ActualHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Media.PixelFormat GetPixelFormat()
        {
            return System.Windows.Media.PixelFormats.Pbgra32;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RenderVisual(object a, object b)

        {
            ((System.Windows.Media.Imaging.RenderTargetBitmap)a).Render((System.Windows.Media.Visual)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object a, object b, object i)
        {
            return string.Format((string)a, b, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCulture()
        {
            return System.Globalization.CultureInfo.CurrentCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessageFontFamily()
        {
            return System.Windows.SystemFonts.MessageFontFamily;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.FontStyle GetNormalFontStyle()
        {
            return System.Windows.FontStyles.Normal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.FontWeight GetNormalFontWeight()
        {
            return System.Windows.FontWeights.Normal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.FontStretch GetNormalFontStretch()
        {
            return System.Windows.FontStretches.Normal;
        }

        /// <summary>
        /// The arguments are alpha, red, green and blue, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Media.Color MakeColor(byte a, byte b, byte i, byte o)

        {
            return System.Windows.Media.Color.FromArgb(a, b, i, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenDrawingContext(object a)

        {
            return ((System.Windows.Media.DrawingVisual)a).RenderOpen();
        }

        /// <summary>
        /// For a 96 DPI bitmap, this width in units equals the pixel width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetImageWidth(object a)

        {
            return ((System.Windows.Media.ImageSource)a).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetImageHeight(object a)

        {
            return ((System.Windows.Media.ImageSource)a).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImage(object a, object b, System.Windows.Rect i)

        {
            ((System.Windows.Media.DrawingContext)a).DrawImage((System.Windows.Media.ImageSource)b, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawText(object a, object b, System.Windows.Point i)

        {
            ((System.Windows.Media.DrawingContext)a).DrawText((System.Windows.Media.FormattedText)b, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)

        {
            ((System.IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateBitmapFrame(object a)

        {
            return System.Windows.Media.Imaging.BitmapFrame.Create((System.Windows.Media.Imaging.BitmapSource)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveEncoder(object a, object b)
        {
            ((System.Windows.Media.Imaging.BitmapEncoder)a).Save((System.IO.Stream)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object a)

        {
            ((System.IO.Stream)a).Close();
        }
    }
}
