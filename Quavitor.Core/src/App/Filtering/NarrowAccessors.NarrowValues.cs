/*
 * Turns text into enum-tagged option objects for narrowing filters, and writes values into the
 * fields of NarrowTwo and NarrowPublicResourceBind. The ToCleanedPair helpers pair a raw string
 * with a copy that has every match of the resource-690 pattern removed. The Parse helpers read a
 * pair's Key into ENarrow4D, ENarrow5D or ENarrowNumMatc, and the Build helpers wrap such an enum
 * value in a new NarrowValue4D, NarrowValue5D or NarrowNumMatcItem. The setters and getters take
 * and return object and cast inside, so a type mismatch shows up only at run time. Every method is
 * marked NoInlining, so the JIT keeps each one as its own call.
 */
using System;
using System.Text.RegularExpressions;
using Quavitor.Safes.NarrowBind;
using Quavitor.Safes.EnumTypes;
using System.Windows;

namespace AppFiltering
{
    internal partial class NarrowAccessors
    {

        //通过枚举值创建NarrowValue5D的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowValue5D BuildValue5D(ENarrow5D name)
        {
            // Each call returns a new instance, so changing one result leaves earlier results
            // untouched.
            var _NarrowValue5D = new NarrowValue5D();
            // false is passed to SetValue5DSelect whatever the name is, so a value built here
            // starts with the flag cleared. BuildNumMatcItem is different: it derives its flag
            // from the enum value.
            SetValue5DSelect(_NarrowValue5D, false);
            // The enum value is stored unchanged; nothing here checks that it is a defined
            // ENarrow5D member.
            SetValue5DName(_NarrowValue5D, name);
            return _NarrowValue5D;
        }
        //将文本转换为ENarrow4D枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrow4D ConvertToNarrow4D(object text)
        {
            // Unlike ParseNarrow4D, this takes raw object text with no cleaning step. A non-string
            // argument throws InvalidCastException at the cast, and null makes Enum.Parse throw
            // ArgumentNullException. Enum.Parse ignores leading and trailing white space, but any
            // other extra character makes it throw.
            return (ENarrow4D)Enum.Parse(typeof(ENarrow4D), (string)text);
        }
        //通过枚举值创建NarrowValue4D的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowValue4D BuildValue4D(ENarrow4D name)
        {
            // Does the same steps as BuildValue5D, but for NarrowValue4D: a new instance per call,
            // with false passed to the select setter before the name.
            var _NarrowValue4D = new NarrowValue4D();
            SetValue4DSelect(_NarrowValue4D, false);
            SetValue4DName(_NarrowValue4D, name);
            return _NarrowValue4D;
        }
        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPair(object text)
        {
            // The first constructor argument is the input as given. The second is the input with
            // every match of the regular expression read from resource 690 replaced by the empty
            // string, so text with no match gives two equal strings. A non-string argument throws
            // InvalidCastException, and null passes the cast but then makes Regex.Replace throw
            // ArgumentNullException. The pattern is fetched again on every call, and the static
            // Regex.Replace reuses its cache of recent patterns.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }

        //从字符串对解析ENarrow4D枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrow4D ParseNarrow4D(StringPair<string, string> pair)
        {
            // Enum.Parse matches names case-sensitively and throws ArgumentException when pair.Key
            // names no member. A numeric string such as "7" also parses, even when no member has
            // that value, so the result need not be a defined member.
            return (ENarrow4D)Enum.Parse(typeof(ENarrow4D), pair.Key);
        }
        //通过枚举值创建NarrowValue4D的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowValue4D BuildValue4DAlt(ENarrow4D name)
        {
            // Same body as BuildValue4D, so for the same name both return separate new instances
            // built the same way.
            var _NarrowValue4D = new NarrowValue4D();
            SetValue4DSelect(_NarrowValue4D, false);
            SetValue4DName(_NarrowValue4D, name);
            return _NarrowValue4D;
        }
        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairAlt(object text)
        {
            // Same body as ToCleanedPair. Any change to the cleaning rule has to be repeated in
            // every ToCleanedPair variant in this file, or the pairs they return will differ.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }


        //从字符串对解析ENarrow5D枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrow5D ParseNarrow5D(StringPair<string, string> pair)
        {
            // Reads only pair.Key, so the other string in the pair has no effect here. It follows
            // the same Enum.Parse rules noted on ParseNarrow4D, including the exception for
            // unknown names.
            return (ENarrow5D)Enum.Parse(typeof(ENarrow5D), pair.Key);
        }
        //通过枚举值创建NarrowValue5D的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowValue5D BuildValue5DAlt(ENarrow5D name)
        {
            // Same steps as BuildValue5D: a new NarrowValue5D, with false given to the select
            // setter and then the name stored.
            var _NarrowValue5D = new NarrowValue5D();
            SetValue5DSelect(_NarrowValue5D, false);
            SetValue5DName(_NarrowValue5D, name);
            return _NarrowValue5D;
        }
        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairThird(object text)
        {
            // Same cleaning as ToCleanedPair, with the same cast and null behaviour.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }




        //从字符串对解析ENarrowNumMatc枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrowNumMatc ParseNumMatcMode(StringPair<string, string> pair)
        {
            // Enum.Parse also accepts a comma-separated list of member names and returns the
            // bitwise OR of their values. For example, two names joined by a comma parse to one
            // combined ENarrowNumMatc value.
            return (ENarrowNumMatc)Enum.Parse(typeof(ENarrowNumMatc), pair.Key);
        }
        //通过枚举值创建NarrowNumMatcItem的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowNumMatcItem BuildNumMatcItem(ENarrowNumMatc name)
        {
            // Each call allocates a new item, so callers do not share state through it.
            NarrowNumMatcItem _NarrowNumMatcItem = new NarrowNumMatcItem();
            // default(ENarrowNumMatc) is the enum's zero value. Only that value gets false; every
            // other value, defined member or not, gets true. For example, a member with value 0
            // builds an item with the flag cleared, and a member with value 2 builds one with it
            // set.
            SetNumMatchSelect(_NarrowNumMatcItem, name == default(ENarrowNumMatc) ? false : true);
            // The name is stored after the flag; the two setter calls are independent of each
            // other.
            SetNumMatchName(_NarrowNumMatcItem, name);
            return _NarrowNumMatcItem;
        }


        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairFourth(object text)
        {
            // Same cleaning as ToCleanedPair; the result depends only on the input text and the
            // resource-690 pattern.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }


        //从字符串对解析ENarrowNumMatc枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrowNumMatc ParseNumMatcModeFourth(StringPair<string, string> pair)
        {
            // Same body as ParseNumMatcMode: it parses pair.Key only and throws ArgumentException
            // for a name that is not a member.
            return (ENarrowNumMatc)Enum.Parse(typeof(ENarrowNumMatc), pair.Key);
        }


        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairFifth(object text)
        {
            // Same cleaning as ToCleanedPair, with the same cast and null behaviour.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }


        //判断字符串对的数值是否不小于1
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsPairCountPositive(StringPair<string, string> pair)
        {
            // Reads pair.nameSp, not Key, using int.Parse with the current culture, which allows
            // surrounding white space and a leading sign. Example: "0" and "-2" give false, while
            // "1" and " 12 " give true. An empty or non-numeric string throws FormatException,
            // null throws ArgumentNullException, and a value outside the int range throws
            // OverflowException.
            return int.Parse(pair.nameSp) >= 1;
        }
        //从字符串对创建NarrowNumMatcItem的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowNumMatcItem ParseNumMatcItem(StringPair<string, string> pair)
        {
            // IsSelect and EName are set directly by the object initializer, not through the
            // SetNumMatch helpers. IsSelect is false even for a nonzero value that
            // BuildNumMatcItem would mark true.
            return new NarrowNumMatcItem() { IsSelect = false, EName = (ENarrowNumMatc)Enum.Parse(typeof(ENarrowNumMatc), pair.Key) };
        }


        //通过枚举值创建NarrowNumMatcItem的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowNumMatcItem BuildNumMatcItemAlt(ENarrowNumMatc name)
        {
            // Same steps as BuildNumMatcItem: the flag is false only for the enum's zero value.
            NarrowNumMatcItem _NarrowNumMatcItem = new NarrowNumMatcItem();
            SetNumMatchSelect(_NarrowNumMatcItem, name == default(ENarrowNumMatc) ? false : true);
            SetNumMatchName(_NarrowNumMatcItem, name);
            return _NarrowNumMatcItem;
        }


        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairSixth(object text)
        {
            // Same cleaning as ToCleanedPair, with the same cast and null behaviour.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }


        //从字符串对解析ENarrowNumMatc枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrowNumMatc ParseNumMatcModeSecond(StringPair<string, string> pair)
        {
            // Same body as ParseNumMatcMode.
            return (ENarrowNumMatc)Enum.Parse(typeof(ENarrowNumMatc), pair.Key);
        }
        //通过枚举值创建NarrowNumMatcItem的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowNumMatcItem BuildNumMatcItemFourth(ENarrowNumMatc name)
        {
            // Same steps as BuildNumMatcItem. For example, value 0 gives a cleared flag and any
            // other value gives a set flag.
            NarrowNumMatcItem _NarrowNumMatcItem = new NarrowNumMatcItem();
            SetNumMatchSelect(_NarrowNumMatcItem, name == default(ENarrowNumMatc) ? false : true);
            SetNumMatchName(_NarrowNumMatcItem, name);
            return _NarrowNumMatcItem;
        }


        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairSeventh(object text)
        {
            // Same cleaning as ToCleanedPair, with the same cast and null behaviour.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }


        //判断字符串对的数值是否不小于1
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsPairCountPositiveAlt(StringPair<string, string> pair)
        {
            // Same integer test as IsPairCountPositive, with the same exceptions for empty, null,
            // non-numeric or out-of-range text.
            return int.Parse(pair.nameSp) >= 1;
        }
        //从字符串对创建NarrowNumMatcItem的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowNumMatcItem ParseNumMatcItemAlt(StringPair<string, string> pair)
        {
            // Same as ParseNumMatcItem: IsSelect is always false, and EName comes from pair.Key.
            return new NarrowNumMatcItem() { IsSelect = false, EName = (ENarrowNumMatc)Enum.Parse(typeof(ENarrowNumMatc), pair.Key) };
        }


        //通过枚举值创建NarrowNumMatcItem的方法
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static NarrowNumMatcItem BuildNumMatcItemThird(ENarrowNumMatc name)
        {
            // Same steps as BuildNumMatcItem.
            NarrowNumMatcItem _NarrowNumMatcItem = new NarrowNumMatcItem();
            SetNumMatchSelect(_NarrowNumMatcItem, name == default(ENarrowNumMatc) ? false : true);
            SetNumMatchName(_NarrowNumMatcItem, name);
            return _NarrowNumMatcItem;
        }


        //生成原文本与清理后文本的字符串对
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static StringPair<string, string> ToCleanedPairEighth(object text)
        {
            // Same cleaning as ToCleanedPair, with the same cast and null behaviour.
            return new StringPair<string, string>((string)text, System.Text.RegularExpressions.Regex.Replace((string)text, StringResources.ResourceStrings.GetString(690), ""));
        }


        //从字符串对解析ENarrowNumMatc枚举值
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ENarrowNumMatc ParseNumMatcModeThird(StringPair<string, string> pair)
        {
            // Same body as ParseNumMatcMode.
            return (ENarrowNumMatc)Enum.Parse(typeof(ENarrowNumMatc), pair.Key);
        }


        //将数字字符转换为从0开始的索引
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int ParseCharIndex(char character)
        {
            // Shifts a one-character digit down by one. Example: '1' gives 0, '9' gives 8 and '0'
            // gives -1. A character that int.Parse cannot read, such as a letter, throws
            // FormatException.
            return int.Parse(character.ToString()) - 1;
        }

        //读取主项目资料包
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNarrowTwoProject()
        {
            // The static member is returned as object, so callers cast it themselves. The setters
            // below expect a NarrowTwo as their target.
            return Quavitor.Safes.App.NarrowTwoProject;
        }

        //设置缩小资料包的各项
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstPosItem2D(object target, object value)
        {
            ((NarrowTwo)target).DinWei1 = (NarrowItem2D)value;
        }
        /// <summary>
        /// Each setter in this group casts target to NarrowTwo and value to the field's type. A
        /// null value passes the cast and is stored, a null target throws NullReferenceException,
        /// and an object of another type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSecondPosItem2D(object target, object value)
        {
            ((NarrowTwo)target).DinWei2 = (NarrowItem2D)value;
        }
        /// <summary>
        /// Same pattern as the two setters above, writing to the DanMa1 field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstBandItem2D(object target, object value)
        {
            ((NarrowTwo)target).DanMa1 = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSecondBandItem2D(object target, object value)
        {
            ((NarrowTwo)target).DanMa2 = (NarrowItem2D)value;
        }
        /// <summary>
        /// DanZou1 and DanZou2 take NumbersMatcItem rather than NarrowItem2D, so passing a
        /// NarrowItem2D here throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstBandNumItem(object target, object value)
        {
            ((NarrowTwo)target).DanZou1 = (NumbersMatcItem)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSecondBandNumItem(object target, object value)
        {
            ((NarrowTwo)target).DanZou2 = (NumbersMatcItem)value;
        }
        /// <summary>
        /// The fields from HeZhi through DaZhongXiao all take NarrowItem2D, so one item type serves
        /// all of these setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckItem2D(object target, object value)
        {
            ((NarrowTwo)target).HeZhi = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAltItem2D(object target, object value)
        {
            ((NarrowTwo)target).HeWei = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSpanItem2D(object target, object value)
        {
            ((NarrowTwo)target).KuaDu = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSerialItem2D(object target, object value)
        {
            ((NarrowTwo)target).LianHao = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShapeItem2D(object target, object value)
        {
            ((NarrowTwo)target).XinTai = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSizeItem2D(object target, object value)
        {
            ((NarrowTwo)target).DaXiao = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOddEvenItem2D(object target, object value)
        {
            ((NarrowTwo)target).JiOu = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValueCheckItem2D(object target, object value)
        {
            ((NarrowTwo)target).ZhiHe = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMissItem2D(object target, object value)
        {
            ((NarrowTwo)target).LouSou = (NarrowItem2D)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLargeMidSmallItem2D(object target, object value)
        {
            ((NarrowTwo)target).DaZhongXiao = (NarrowItem2D)value;
        }
        /// <summary>
        /// FuShiPiPen1 and FuShiPiPen2 take NumberCompoundMatcItem, a third value type beside
        /// NarrowItem2D and NumbersMatcItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFirstCompoundItem(object target, object value)
        {
            ((NarrowTwo)target).FuShiPiPen1 = (NumberCompoundMatcItem)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSecondCompoundItem(object target, object value)
        {
            ((NarrowTwo)target).FuShiPiPen2 = (NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Replaces the whole NarrowPublicResourceBind object. A caller still holding the earlier
        /// object and writing to it through the resource setters changes that old object, not the
        /// new one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceBinds(object target, object value)
        {
            ((NarrowTwo)target).ResourceBindBinds = (NarrowPublicResourceBind)value;
        }
        /// <summary>
        /// Returns the current ResourceBindBinds as object. It can serve as the target for the
        /// SetResource setters that follow, which cast to NarrowPublicResourceBind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceBinds(object target)
        {
            // The cast to NarrowTwo throws InvalidCastException for any other target type.
            return ((NarrowTwo)target).ResourceBindBinds;
        }

        //设置单据扩展关系绑定的各项
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumOne(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiHaoMa1 = (NarrowResourceNumItem)value;
        }
        /// <summary>
        /// These setters cast target to NarrowPublicResourceBind, not NarrowTwo. Passing the
        /// NarrowTwo itself throws InvalidCastException; pass the object returned by
        /// GetResourceBinds instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumTwo(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiHaoMa2 = (NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Same pattern, writing DaDiHaoMa3; each setter touches only its own field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumThree(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiHaoMa3 = (NarrowResourceNumItem)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumFour(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiHaoMa4 = (NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Same pattern, writing DaDiHaoMa5; a null value is stored as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumFive(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiHaoMa5 = (NarrowResourceNumItem)value;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumSix(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiHaoMa6 = (NarrowResourceNumItem)value;
        }
        /// <summary>
        /// DaDiJiHe1 and DaDiJiHe2 take the same NarrowResourceNumItem type as the six DaDiHaoMa
        /// fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceGroupOne(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiJiHe1 = (NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Same pattern, writing DaDiJiHe2 on the NarrowPublicResourceBind target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceGroupTwo(object target, object value)
        {
            ((NarrowPublicResourceBind)target).DaDiJiHe2 = (NarrowResourceNumItem)value;
        }

        //记录缩小结果
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNarrowResult(object target, object value)
        {
            ((NarrowTwo)target).NarrowResult = (NarrowResults)value;
        }


    }
}
