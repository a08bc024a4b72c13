/*
 * Reads and writes line-based text files: reading returns trimmed non-empty lines, writing creates
 * the parent folder when needed and overwrites the file in UTF-8. Failures come back as an empty
 * list or false, never as exceptions.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace TextFiles
{
    class TextFileStore
    {
        internal static List<string> ReadNonEmptyLines(object filePath)
        {
            try
            {
                List<string> list = new List<string>();
                if (File.Exists((string)filePath))
                {
                    using (StreamReader sr = File.OpenText((string)filePath))
                    {
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // The trimmed line is what gets stored, so "  a  " becomes "a" and
                            // whitespace-only lines are dropped.
                            if (string.IsNullOrEmpty(line = line.Trim()) == false)
                            {
                                list.Add(line);
                            }
                        }
                        sr.Close();
                    }
                }
                return list;
            }
            catch (Exception)
            {
                // An error partway through discards the lines already read, so a caller cannot
                // tell it from a missing file.
                return new List<string>();
            }
        }

        internal static bool WriteLines(List<string> lines, object filePath)
        {
            try
            {
                // A bare file name has no directory part, so it is written to the current
                // directory without creating anything.
                if (!string.IsNullOrEmpty(Path.GetDirectoryName((string)filePath)) && !Directory.Exists(Path.GetDirectoryName((string)filePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName((string)filePath));
                }
                // An existing file is replaced, and a null list throws and ends as false.
                File.WriteAllLines((string)filePath, lines, Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
