using System.IO;
using System.Collections;
using System;
using System.ServiceModel;
using System.Runtime.CompilerServices;

namespace Quavitor.Bases.Method

{
    internal class DownUpFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool UpDateUpFile(string downUri)
        {
            ArrayList list;
            string strBaseDir;
            try
            {
                list = DownHelper.HttpDownFile(downUri);
                if (list.Count >= 1)
                {
                    strBaseDir = AppDomain.CurrentDomain.BaseDirectory;
                    foreach (ZipFileInfo fileInfo in list)
                    {
                        if (IsUsed(ResolveInBase(strBaseDir, fileInfo.FileName)))
                        {
                            throw new IOException("更新文件出错");
                        }
                    }
                    foreach (ZipFileInfo fileInfo in list)
                    {
                        using (MemoryStream ms = new MemoryStream(fileInfo.FileBuffer))
                        {
                            using (FileStream fs = new FileStream(ResolveInBase(strBaseDir, fileInfo.FileName), FileMode.Create))
                            {
                                ms.WriteTo(fs);
                                ms.Close();
                                fs.Close();
                            }
                        }
                        }
                    return(true);
                }
                else
                {
                    return (false);
                }
            }
            catch (Exception e)
            {
                return(false);
            }
        }
        private static string ResolveInBase(string baseDir, string fileName)
        {
            string root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(baseDir + fileName);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("更新文件出错");
            }
            return full;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsUsed(string fileFullName)
        {
            bool result = false;
            if (File.Exists(fileFullName))
            {
                FileStream fileStream = null;
                try
                {
                    fileStream = File.Open(fileFullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch(IOException ioe)
                {
                    result = true;
                }
                catch (Exception e)
                {
                    result = true;
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            return result;
        }
    }
}
