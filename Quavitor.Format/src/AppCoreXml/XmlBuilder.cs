/*
 * Saves three boolean application settings to an XML file and loads them back. BuildAppCoreXml
 * builds a root element with one child per setting, read from AppCoreProject's static properties,
 * and passes it to ElementAppender.SaveElement at _AppFilePath. SyncAppCoreFromXml reads that same
 * path and copies each child back into AppCoreProject through ValueParser.ToNullableBool. Element
 * names come from StringTable by index, and both methods use the same three indices, so saved
 * files stay readable only while those indices stay paired.
 */
using System.Windows;
using System.Xml.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Microsoft.Win32;
using System.Windows.Controls;
using Quavitor.Safes.Quavitors;

namespace AppCoreXml
{
    /// <summary>
    /// 程序设置的XML读写
    /// </summary>
    internal class XmlBuilder
    {
        /// <summary>
        /// 保存程序设置到配置文件
        /// </summary>
        /// <returns>是否成功</returns>
        internal static bool BuildAppCoreXml()
        {
            XElement root = new XElement(StringTable.StringTable.GetString(0));
            root.Add(new XElement(StringTable.StringTable.GetString(22), Quavitor.Safes.App.AppCoreProject.AutoUpLottery));
            root.Add(new XElement(StringTable.StringTable.GetString(52), Quavitor.Safes.App.AppCoreProject.IsSound));
            root.Add(new XElement(StringTable.StringTable.GetString(70), Quavitor.Safes.App.AppCoreProject.IsSemicolonSpiltResource));
            AttributeWriter.ElementAppender.SaveElement(root, Quavitor.Safes.App.QuavitorPathProject._AppFilePath);
            // True is returned whenever SaveElement returns without throwing.
            return true;
        }

        /// <summary>
        /// 从配置文件读取程序设置
        /// </summary>
        /// <returns>配置文件是否读取成功</returns>
        internal static bool SyncAppCoreFromXml()
        {
            XElement root = AttributeWriter.ElementAppender.ReadElement(Quavitor.Safes.App.QuavitorPathProject._AppFilePath);
            if (root == null)
            {
                // A null root leaves every setting at its current in-memory value, and false tells
                // the caller nothing was loaded.
                return false;
            }

            bool? value = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(22)));
            // With no value, the setting keeps its current value, so a file missing one element
            // still loads the other two.
            if (value.HasValue)
            {
                Quavitor.Safes.App.AppCoreProject.AutoUpLottery = value.Value;
            }

            value = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(52)));
            if (value.HasValue)
            {
                Quavitor.Safes.App.AppCoreProject.IsSound = value.Value;
            }

            value = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(70)));
            if (value.HasValue)
            {
                Quavitor.Safes.App.AppCoreProject.IsSemicolonSpiltResource = value.Value;
            }
            // True means only that the root was read, even if no element produced a value.
            return true;
        }
    }
}
