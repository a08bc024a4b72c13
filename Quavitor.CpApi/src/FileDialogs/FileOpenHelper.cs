/*
 * Lets the user pick a file named AMSLable.txt and returns its text up to the first blank line. It
 * remembers the chosen folder in SharedState.LastDirectory, so the next dialog opens there. It
 * returns false, with the text left empty, when the dialog is cancelled or the chosen path does
 * not exist.
 */
using AppState;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace FileDialogs
{
    class FileOpenHelper
    {
        #region 打开文本文件
        /// <summary>
        ///     获取文件对话框并读取文本文件内容
        /// </summary>
        /// <param name="文本内容"></param>
        /// <returns></returns>
        internal static bool TryPickFile(out string 文本内容)
        {
            // The out value must be set before the early false return, so callers get an empty
            // string then.
            文本内容 = string.Empty;
            //-------------------------------打开文件------------------------------
            OpenFileDialog 文件窗口 = null;
            //设置打开文件对话框的参数
            文件窗口 = new OpenFileDialog();
            文件窗口.Title = "请选择单上标文件AMSLable.txt";
            文件窗口.Filter = "单上标文件(AMSLable.txt)|AMSLable.txt";
            // Names of files that do not exist can be typed past the dialog; the File.Exists check
            // below turns them into a false result.
            文件窗口.CheckFileExists = false;
            文件窗口.AddExtension = true;
            文件窗口.Multiselect = false;
            // Only the InitialDirectory assignment depends on this test; the dialog is shown
            // either way.
            if (!string.IsNullOrEmpty((string)SharedState.LastDirectory))
                文件窗口.InitialDirectory = (string)SharedState.LastDirectory;
                // 文件窗口.ShowDialog方法是判断是否读取了文件
                if (文件窗口.ShowDialog() == true && File.Exists(文件窗口.FileName))
                    //获取文件路径
                    SharedState.LastDirectory = Path.GetDirectoryName(文件窗口.FileName);
                else
                    return false;
                //-------------------------------读取文件------------------------------
                StringBuilder 获取文本内容 = new StringBuilder();
                // using语法糖，该语法糖的作用，是在对象使用完毕后自动释放该对象所引用的非托管资源
                using (var 文件内容 = File.OpenText(文件窗口.FileName))
                {
                    string 每行读取内容;
                    // Stops at the first blank line as well as at end of file; each line keeps its
                    // line break, so "ab" and "cd" stay two lines.
                    while (!string.IsNullOrEmpty(每行读取内容 = 文件内容.ReadLine()))
                    {
                        //-------------------------------文本内容------------------------------
                        获取文本内容.AppendLine(每行读取内容);
                    }
                    文件内容.Close();
                }
            //-------------------------------输出------------------------------
            文本内容 = 获取文本内容.ToString();
            // Clearing happens after ToString, so the returned text is unaffected.
            获取文本内容.Clear();
            return true;

        }
        #endregion
    }
}
