/*
 * Serializable entry of the update list; StartUp reads only FileName and FileBuffer.
 */
using System;

[Serializable]
class ZipFileInfo
{
    public string FileName { get; set; }
    public byte[] FileBuffer { get; set; }
    public string FileMd5 { get; set; }
    public string FileVersion { get; set; }
}
