/*
 * Converts between WPF and WinForms color types so that a modal WinForms color dialog can pick the
 * color of a WPF brush.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Quavitor
{
   internal class ColorPickerExtension
    {
        internal static System.Windows.Media.SolidColorBrush PickColor(object obj)
        {
            System.Windows.Media.SolidColorBrush slod = null;
            System.Windows.Forms.ColorDialog cp = new System.Windows.Forms.ColorDialog();
            cp.ShowHelp = false;
            // A non-null obj is read as a SolidColorBrush, and its color is preselected in the
            // dialog.
            if (obj != null)
            {
              System.Windows.Media.Color colordat= (obj as System.Windows.Media.SolidColorBrush).Color;
                cp.Color= System.Drawing.Color.FromArgb(colordat.A, colordat.R, colordat.G, colordat.B);
            }
            // Any result other than OK, such as Cancel, returns null rather than the original
            // brush.
            if(cp.ShowDialog()== System.Windows.Forms.DialogResult.OK)
            {
                var cls = cp.Color;
                slod = new SolidColorBrush(System.Windows.Media.Color.FromArgb(cls.A,cls.R,cls.G,cls.B));
                return slod;
            }
            return null;
        }
    }
}
