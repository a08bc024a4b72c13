using System.Windows.Media;

namespace Quavitor.Control
{
    /// <summary>
    /// 控件公共方法接口
    /// </summary>
    public interface IControls
    {
        SolidColorBrush BackColorDialog(SolidColorBrush brush);
    }
}
