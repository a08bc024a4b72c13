/*
 * Serializable data classes carried in the gzip-compressed ArrayList payloads: one holds a file's
 * bytes with FileMd5 and FileVersion strings, the other an image's bytes with its FileUri.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;

/// <summary>
/// Declared outside any namespace, so FullName is just the class name, which UBinders compares
/// against.
/// </summary>
[Serializable]
internal class ZipFileInfo
{
    public string FileName { get; set; }
    public byte[] FileBuffer { get; set; }
    public string FileMd5 { get; set; }
    public string FileVersion { get; set; } //文件版本
}

[Serializable]
internal class ZipImgInfo
{
    public string FileName { get; set; }
    public string FileUri { get; set; }
    public byte[] FileBuffer { get; set; }
}
