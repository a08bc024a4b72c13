/*
 * Writes and deletes plan-test cache files under _PlanTestCacheFolderPath, using a subfolder per
 * test type chosen by GetSubfolderName. Paths come from StringTable format templates filled with
 * the base folder, the subfolder name and, for writes, a file id. Both operations hold
 * _QuavitorFileLock, the lock CacheFileReader also takes, so writes, deletes and reads made
 * through these classes are serialized. Errors do not escape: deleting reports false and writing
 * reports an empty string.
 */
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlanTestCache
{
    internal class PlanTestCacheFiles
    {
        internal static bool DeleteCacheFile(Quavitor.Safes.EnumTypes.EChoicePlanTestItem testType)
        {
            string folderName, filePath;
            object fileLock = default;
            bool lockTaken, result;
            try
            {
                lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(fileLock = Quavitor.Safes.App.QuavitorPathProject._QuavitorFileLock, ref lockTaken);
                    folderName = GetSubfolderName(testType);
                    // This path has no file id, unlike the one in WriteCacheFile, so the delete
                    // target depends only on the test type.
                    filePath = string.Format(StringTable.StringTable.GetString(122), Quavitor.Safes.App.QuavitorPathProject._PlanTestCacheFolderPath, folderName);
                    AttributeWriter.ElementAppender.DeleteFolder(filePath);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(fileLock);
                    }
                }
                // True is set only after DeleteFolder returns. Any exception, from formatting,
                // locking or deleting, lands in the catch and gives false.
                result = true;
            }
            catch (System.Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// fileId is formatted into the path through its string form. The returned path can be
        /// passed back to CacheFileReader.ReadCacheLines.
        /// </summary>
        internal static string WriteCacheFile(Quavitor.Safes.EnumTypes.EChoicePlanTestItem testType, System.Collections.Generic.List<string> lines, object fileId)
        {
            object fileLock = default;
            string folderName, filePath;
            bool lockTaken;
            string result;
            try
            {
                lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(fileLock = Quavitor.Safes.App.QuavitorPathProject._QuavitorFileLock, ref lockTaken);
                    folderName = GetSubfolderName(testType);
                    filePath = string.Format(StringTable.StringTable.GetString(138), Quavitor.Safes.App.QuavitorPathProject._PlanTestCacheFolderPath, folderName, fileId);
                    // WriteAllLines does not create folders, so the test type's subfolder is made on
                    // its first write.
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filePath)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath));
                    }
                    // An existing file with the same type and id is overwritten. Encoding.UTF8
                    // writes a byte order mark, which File.OpenText in the reader detects. Any
                    // empty string in lines becomes an empty line, and the reader stops there.
                    System.IO.File.WriteAllLines(filePath, (System.Collections.Generic.IEnumerable<string>)lines, System.Text.Encoding.UTF8);
                    result = filePath;
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(fileLock);
                    }
                }
            }
            catch (System.Exception)
            {
                // An empty string is the only failure signal, and callers have to check for it.
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Maps four test types to folder names from StringTable, and other types to an empty name.
        /// </summary>
        private static string GetSubfolderName(Quavitor.Safes.EnumTypes.EChoicePlanTestItem testType)
        {
            switch (testType)
            {
                case Quavitor.Safes.EnumTypes.EChoicePlanTestItem.ZhiXian_ErMin:
                    return StringTable.StringTable.GetString(238);
                case Quavitor.Safes.EnumTypes.EChoicePlanTestItem.ZhiXian_SanMin:
                    return StringTable.StringTable.GetString(190);
                case Quavitor.Safes.EnumTypes.EChoicePlanTestItem.ZhiXian_WuMin:
                    return StringTable.StringTable.GetString(170);
                case Quavitor.Safes.EnumTypes.EChoicePlanTestItem.ZhiXian_SiMin:
                    return StringTable.StringTable.GetString(212);
                // Other test types get an empty folder name, so their path is built without a
                // subfolder.
                default:
                    return string.Empty;
            }
        }
    }
}
