using System.Globalization;
using System.Xml.Linq;
using AttributeWriter;
using CacheNamespace;

/// <summary>
/// 设置文件的扩展方法 (plan search and bonus set-up files): text to nullable values, and a path
/// string saved to or read back through ElementAppender.
/// </summary>
internal static class XmlExtendedFun
{
    internal static int? SafeInt32(this string text)
    {
        int value;
        return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : null;
    }

    internal static bool? SafeBool(this string text)
    {
        bool value;
        return bool.TryParse(text, out value) ? value : null;
    }

    internal static bool Save(this string path, XElement root) { return ElementAppender.SaveElement(root, path); }

    internal static XElement ReadToXElement(this string path) { return ElementAppender.ReadElement(path); }

    internal static string SValue(this XAttribute attribute) { return ValueParser.ToText(attribute); }

    internal static double? DValue(this XAttribute attribute) { return ValueParser.ToNullableDouble(attribute); }
}
