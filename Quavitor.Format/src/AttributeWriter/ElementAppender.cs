using System;
using System.IO;
using System.Xml.Linq;

namespace AttributeWriter
{
    /// <summary>
    /// 设置文件的保存、读取与清空. Three operations, each known under several names (aliases):
    /// save an element to a path, creating its folder; load an element, or null when the file is
    /// missing or unreadable; empty a folder.
    /// </summary>
    internal static class ElementAppender
    {
        /// <summary>
        /// Returns true once written; a failed write throws to the caller.
        /// </summary>
        internal static bool SaveElement(object element, object path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath((string)path)));
            ((XElement)element).Save((string)path);
            return true;
        }

        internal static bool SaveToFile(XElement element, string path) { return SaveElement(element, path); }
        internal static bool Save(XElement element, string path) { return SaveElement(element, path); }
        internal static bool XMLWriteSave(XElement element, string path) { return SaveElement(element, path); }

        internal static XElement ReadElement(object path)
        {
            try
            {
                return File.Exists((string)path) ? XElement.Load((string)path) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static XElement LoadElement(string path) { return ReadElement(path); }
        internal static XElement LoadFromFile(string path) { return ReadElement(path); }
        internal static XElement Load(string path) { return ReadElement(path); }
        internal static XElement LoadXml(string path) { return ReadElement(path); }
        internal static XElement XmlReadLoad(string path) { return ReadElement(path); }

        /// <summary>
        /// Removes the folder with everything in it; the next save creates it again.
        /// </summary>
        internal static bool DeleteFolder(object folder)
        {
            return FolderCleanup.FolderCleaner.CleanFolder(folder);
        }
    }
}
