using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Quavitor.Safes.EnumTypes;

/// <summary>
/// 枚举的扩展方法（全局）：读取 Description 与 AnalyPosition 特性
/// </summary>
public static class PublicExtendedFun
{
    /// <summary>
    /// Description 特性的文字；成员没有该特性时为成员名
    /// </summary>
    public static string ToDescription(this Enum value)
    {
        // GetField returns null for a value that is not a named member, such as a cast number. In
        // that case the plain ToString is returned.
        var field = value.GetType().GetField(value.ToString());
        var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
        return attribute == null ? value.ToString() : attribute.Description;
    }

    /// <summary>
    /// AnalyPosition 特性的位置列表。特性写的是从 1 起的位置（"1,2" 为前两位），这里减 1，
    /// 以便调用方直接用作开奖号码的下标；成员没有该特性时为空列表
    /// </summary>
    public static List<int> ToAnalyPosition(this Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        var attribute = field == null ? null : (AnalyPositionAttribute)Attribute.GetCustomAttribute(field, typeof(AnalyPositionAttribute));
        if (attribute == null) return new List<int>();
        // An empty part, as in "1,,2", makes int.Parse throw. "0" gives -1.
        return attribute.AnalyPosition.Split(',').Select(p => int.Parse(p) - 1).ToList();
    }
}
