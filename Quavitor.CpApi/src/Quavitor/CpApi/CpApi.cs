using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Combinations;
using DelimitedText;
using FileDialogs;
using FileDialogs2;
using VisualTreeTools;
using WindowInterop;

namespace Quavitor.CpApi
{
    /// <summary>
    /// 公共方法：each member hands on to its helper in this part.
    /// </summary>
    public class CpApi : ICpApi
    {
        public bool SaveFrameworkElementToImage(FrameworkElement element)
        {
            return FileExporter.SaveScreenshot(element);
        }

        public bool SaveFileToFolder(List<KeyValuePair<string, string>> files, string description)
        {
            return FileExporter.SaveFilesToFolder(files, description);
        }

        public bool SaveTextFile(string fileName, List<string> lines)
        {
            return FileExporter.SaveTextToFile(fileName, lines);
        }

        public bool ReadTextFile(ref string content)
        {
            return FileOpenHelper.TryPickFile(out content);
        }

        /// <summary>
        /// One row per line or per ';'-separated piece, with numberCount distinct numbers 01 to 11.
        /// </summary>
        public List<string[]> LotteryFormat(string text, int numberCount)
        {
            return FormatParser.ParseFormats(text, numberCount);
        }

        public List<int[]> GetAllIntLottery(int numberCount)
        {
            return CombinationGenerator.GenerateNumberCombinations(numberCount);
        }

        public List<string[]> GetAllLottery(int numberCount)
        {
            return CombinationGenerator.GenerateTextCombinations(numberCount);
        }

        public T FindVisualParent<T>(UIElement element) where T : class
        {
            return VisualTreeSearch.FindAncestor<T>(element);
        }

        public T GetVisualChild<T>(Visual parent) where T : class
        {
            return VisualTreeSearch.FindDescendant<T>(parent);
        }

        public bool SetWindowState(IntPtr handle, int showCommand)
        {
            return NativeWindowMethods.ShowWindowNonBlocking(handle, showCommand);
        }
    }
}
