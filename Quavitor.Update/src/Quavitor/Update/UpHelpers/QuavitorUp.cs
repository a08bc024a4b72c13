/*
 * Runs an update by fetching the file list from App._LoadValue[1] and writing each ZipFileInfo's
 * buffer into the application's base directory. The entry whose name matches the running process's
 * main module is skipped. Every target is checked for locks before anything is written, so a
 * locked file ends the update with nothing overwritten. The result reaches subscribers through
 * UpdateOK with a bool as the sender, and a failure is first reported with a FormatText string
 * through UpdateProgress. Both events must have handlers before StartUp runs, because they are
 * invoked directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Quavitor.Update.UpHelpers
{
    partial class QuavitorUp 
    {
        /// <summary>
        /// Set when StartUp begins and used to pad a successful run to at least five seconds.
        /// </summary>
        private DateTime _startTime;

        public event EventHandler UpdateProgress;

        public event EventHandler UpdateOK;

        internal void StartUp(object obj)
        {
            try
            { 
                _startTime = DateTime.Now;
                // Throws after three failed attempts, and the catch below turns that into
                // UpdateOK(false).
                var serverFileLists = FileHelper.HttpDownFile(App._LoadValue[1]);
                if (serverFileLists.Count > 0)
                {
                    var currentDir = AppDomain.CurrentDomain.BaseDirectory;
                    var currentFile = Process.GetCurrentProcess().MainModule.ModuleName;
                    // In this check pass, GetTargetPath throws for names that resolve outside the
                    // base directory and IsUsed flags locked files, so either one stops the update
                    // before the write pass.
                    foreach (ZipFileInfo o in serverFileLists)
                    {
                        if (currentFile.Equals(o.FileName))
                        {
                            continue;
                        }
                        if (IsUsed(GetTargetPath(currentDir, o.FileName)))
                        {
                            throw new IOException(FormatText(0));
                        }
                    }
                    foreach (ZipFileInfo o in serverFileLists)
                    {
                        if (currentFile.Equals(o.FileName))
                        {
                            continue;
                        }
                        using (var s = new MemoryStream(o.FileBuffer))
                        {
                            // FileMode.Create truncates an existing file or creates a new one,
                            // then the whole buffer is written.
                            using (var fs = new FileStream(GetTargetPath(currentDir, o.FileName), FileMode.Create))
                            {
                                s.WriteTo(fs);
                                s.Close();
                                fs.Close();
                            }
                        }
                    }
                }
                // Polls every 500 ms until five seconds have passed since the start; for example,
                // a run that took 1.2 s waits about 4 s more.
                while (DateTime.Now.Subtract(_startTime).TotalSeconds < 5)
                {
                    Thread.Sleep(500);
                }
                UpdateOK(true, new EventArgs());
            }
            catch (Exception)
            {
                // About two seconds pass before the failure text is raised, and two more before
                // UpdateOK(false).
                for (int a = 0; a < 4; a++)
                {
                    Thread.Sleep(500);
                }
                UpdateProgress(FormatText(28), new EventArgs());
                for (int i = 0; i < 4; i++)
                {
                    Thread.Sleep(500);
                }
                UpdateOK(false, new EventArgs());
            }
        }
        /// <summary>
        /// Resolves fileName under baseDir and throws IOException for results outside it; with base
        /// C:\App\, "..\x.dll" becomes C:\x.dll, which fails the prefix test. The trailing
        /// separator stops C:\App2\x from matching C:\App, and the comparison ignores case.
        /// </summary>
        private static string GetTargetPath(string baseDir, string fileName)
        {
            var basePath = Path.GetFullPath(baseDir);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            var fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(fileName);
            }
            return fullPath;
        }
        /// <summary>
        /// 在使用返回true
        /// </summary>
        /// <param name="fileFullName">文件路径</param>
        /// <returns></returns>
        internal bool IsUsed(string fileFullName)
        {
            // Despite its name, the flag means the file is in use; a missing file reports false.
            bool FileExists = false;
            if (File.Exists(fileFullName))
            {
                FileStream fs = null;
                try
                {
                    // ReadWrite with FileShare.None fails while another handle is open, and any
                    // exception, including access denial, counts as in use.
                    fs = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException)
                {
                    FileExists = true;
                }
                catch (Exception)
                {
                    FileExists = true;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            return FileExists;
        }
    }
}
