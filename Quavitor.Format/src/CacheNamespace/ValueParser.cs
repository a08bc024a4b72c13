using System.Globalization;
using System.Xml.Linq;

namespace CacheNamespace
{
    /// <summary>
    /// 设置值的解析. Reads the text of an XElement or XAttribute (null when it is absent) as a
    /// nullable value in the invariant culture; text that does not parse gives null. The names
    /// after the first four are aliases.
    /// </summary>
    internal static class ValueParser
    {
        internal static string ToText(object node)
        {
            XElement element = node as XElement;
            if (element != null)
            {
                return element.Value;
            }
            XAttribute attribute = node as XAttribute;
            return attribute != null ? attribute.Value : null;
        }

        internal static bool? ToNullableBool(object node) { return ToText(node).SafeBool(); }

        internal static int? ToNullableInt(object node) { return ToText(node).SafeInt32(); }

        internal static double? ToNullableDouble(object node)
        {
            double value;
            return double.TryParse(ToText(node), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : null;
        }

        internal static bool? GetBool(object node) { return ToNullableBool(node); }
        internal static bool? ToNullableBoolean(object node) { return ToNullableBool(node); }
        internal static bool? ParseBool(object node) { return ToNullableBool(node); }

        internal static int? GetInt(object node) { return ToNullableInt(node); }
        internal static int? ParseInt(object node) { return ToNullableInt(node); }

        internal static double? ParseDouble(object node) { return ToNullableDouble(node); }

        internal static string GetString(object node) { return ToText(node); }
        internal static string ParseString(object node) { return ToText(node); }
    }
}
