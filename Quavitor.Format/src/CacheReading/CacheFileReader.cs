/*
 * Reads a text file into a list of trimmed, non-blank lines while holding _QuavitorFileLock.
 * PlanTestCacheFiles takes the same lock to write and delete cache files, so these operations do
 * not overlap across threads. A missing file and any exception both give an empty list, so callers
 * cannot tell an error from an empty file.
 */
using CacheReading;
using Quavitor.Safes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;

namespace CacheReading
{
    /// <summary>
    /// 工具类
    /// </summary>
    internal class CacheFileReader
    {

        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="fileFullName">文件全名（含路径）</param>
        /// <returns>数据行 for 遇到空行则停止</returns>
        internal static List<string> ReadCacheLines(object fileFullName)
        {
            List<string> lines;
            StreamReader reader;
            string line;
            bool lockTaken;
            List<string> result;
            // Keeps the object that was actually entered, so Exit releases that same object.
            object fileLock = default;
            try
            {
                lines = new List<string>();
                if (File.Exists((string)fileFullName))
                {
                    // Monitor.Enter sets lockTaken only once the lock is held, so the finally
                    // block never exits a lock it did not get.
                    lockTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(fileLock = App.QuavitorPathProject._QuavitorFileLock, ref lockTaken);
                        reader = File.OpenText((string)fileFullName);
                        try
                        {
                            // Reading stops at end of file or at the first empty line. For "a",
                            // "", "b" the result is ["a"]. For "a", "  ", "b" the whitespace line
                            // is not empty yet, so it is skipped after trimming and the result is
                            // ["a", "b"].
                            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                            {
                                if (!string.IsNullOrEmpty(line = line.Trim()))
                                {
                                    lines.Add(line);
                                }
                            }
                            reader.Close();
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                ((IDisposable)reader).Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            System.Threading.Monitor.Exit(fileLock);
                        }
                    }
                }
                result = lines;
            }
            catch (Exception)
            {
                // This also covers a fileFullName that is not a string, because the cast throws
                // inside the try.
                result = new List<string>();
            }
            return result;
        }
    }
}
