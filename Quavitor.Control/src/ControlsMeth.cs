using System.Windows.Media;

namespace Quavitor.Control
{
    /// <summary>
    /// 控件公共方法
    /// </summary>
    public class ControlsMeth : IControls
    {
        /// <summary>
        /// The colour dialog seeded with the brush's colour; null when it is cancelled.
        /// </summary>
        public SolidColorBrush BackColorDialog(SolidColorBrush brush)
        {
            return Quavitor.ColorPickerExtension.PickColor(brush);
        }
    }
}
