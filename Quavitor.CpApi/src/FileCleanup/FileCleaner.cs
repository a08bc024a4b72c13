/*
 * Deletes files from disk: one routine empties only the top level of a directory, the other
 * removes a whole tree recursively and reports success. Both take the path as object and cast it
 * to string.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace FileCleanup
{
    class FileCleaner
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFilesIn(object directoryPath)
        {
            string filePath;
            Int32 index;
            // This cast is outside the try, so a non-string argument throws here, whereas
            // DeleteDirectoryTree catches the same cast failure and returns false.
            if (Directory.Exists((string)directoryPath))
            {
                // One try wraps the whole loop, so the first file that fails to delete silently
                // stops the remaining deletions.
                try
                {
                    string[] fileList = Directory.GetFiles((string)directoryPath);
                    for (index = 0; index < fileList.Length; index++)
                    {
                        filePath = fileList[index];
                        File.Delete(filePath);
                    }
                }
                catch (Exception)
                { }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteDirectoryTree(object path)
        {
            try
            {
                if (Directory.Exists((string)path))
                {
                    DirectoryInfo directory = new DirectoryInfo((string)path);
                    FileInfo[] files = directory.GetFiles();
                    foreach (FileInfo file in files)
                    {
                        // Each file has its own try, so a locked file does not stop the others,
                        // but it leaves the folder non-empty and the later Directory.Delete then
                        // fails.
                        try
                        {
                            File.Delete(file.FullName);
                        }
                        catch (Exception)
                        { }
                    }
                    if (directory.GetDirectories().Length != 0)
                    {
                        foreach (DirectoryInfo d in directory.GetDirectories())
                        {
                            // The recursive result is ignored; a subtree that fails surfaces as an
                            // exception from Directory.Delete below.
                            DeleteDirectoryTree(d.FullName);
                        }
                    }
                    Directory.Delete((string)path);
                }
                // A path that does not exist also counts as success.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
