/*
 * Computes the MD5 digest of a file's contents as lowercase hex text, returning an empty string
 * when the file is missing or reading fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

/// <summary>
/// 哈希计算常用可用方法
/// </summary>
namespace FileHashing
{
    internal class FileHasher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComputeFileHash(object filePath)
        {
            StringBuilder value = default(StringBuilder);
            Int32 index = default(Int32);
            String string_result = string.Empty;
            try
            {
                if (File.Exists((string)filePath))
                {
                    using (FileStream file = new FileStream((string)filePath, FileMode.Open, FileAccess.Read))
                    {
                        MD5 Hash = MD5.Create();
                        Byte[] data = Hash.ComputeHash(file);
                        Hash.Clear();
                        value = new StringBuilder();
                        for (index = 0; index < data.Length; index++)
                        {
                            // "x2" writes each byte as two lowercase hex digits, for example byte
                            // 10 becomes "0a", so the 16-byte digest yields 32 characters.
                            value.Append(data[index].ToString("x2"));
                        }
                        string_result = value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // string_result is assigned only after hashing finishes, so this path always
                // returns the empty string.
                return string_result;
            }
            return string_result;
        }
    }
}
