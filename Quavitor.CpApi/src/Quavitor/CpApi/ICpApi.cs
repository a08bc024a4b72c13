using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Quavitor.CpApi
{
    /// <summary>
    /// 公共方法接口
    /// The visual-tree lookups take T : class (callers pass WPF elements) so that the class loads
    /// where WPF does not run.
    /// </summary>
    public interface ICpApi
    {
        bool SaveFrameworkElementToImage(FrameworkElement element);

        bool SaveFileToFolder(List<KeyValuePair<string, string>> files, string description);

        bool SaveTextFile(string fileName, List<string> lines);

        bool ReadTextFile(ref string content);

        List<string[]> LotteryFormat(string text, int numberCount);

        List<int[]> GetAllIntLottery(int numberCount);

        List<string[]> GetAllLottery(int numberCount);

        T FindVisualParent<T>(UIElement element) where T : class;

        T GetVisualChild<T>(Visual parent) where T : class;

        bool SetWindowState(IntPtr handle, int showCommand);
    }
}
