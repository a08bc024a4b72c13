/*
 * Builds the matcher items used for narrowing by number. Each builder lists the names of
 * ENarrowNumMatc, turns each name into a cleaned pair, keeps the ones that pass a limit or a count
 * check, parses them back into enum values and maps each survivor to a child item.
 * GetDigitPositionCombinations gives the advanced matrix item every ordered choice of digit
 * positions. The remaining helpers split or parse 2D, 3D and 5D enum names and wrap a value in an
 * item whose selection flag starts false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AppFiltering
{
    partial class NarrowAccessors
    {
        public NarrowAccessors()
        {
        }

        #region 构建平面数字匹配子项
        /// <summary>
        /// 构建平面数字匹配子项
        /// </summary>
        private Quavitor.Safes.NarrowBind.NumberMatcItem BuildNumberMatcItem(int maxValue)
        {
            ///生成所有相关枚举项
            MaxNumberFilter filter = new MaxNumberFilter();
            // Where(filter.BelowLimit) binds to this instance, and the query runs only at the
            // ToList on the last step, so maxValue must already be set by then.
            filter.maxValue = maxValue;
            // Per name: clean it into a pair, keep it if it is below maxValue, then parse it back
            // into an ENarrowNumMatc. The result has at most as many values as the enum has names.
            IEnumerable<Quavitor.Safes.EnumTypes.ENarrowNumMatc> matches = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ENarrowNumMatc))
                .Select(x => ToCleanedPairThird(x))
                .Where(filter.BelowLimit)
                .Select(x => ParseNumMatcMode(x));

            ///构建平面匹配器
            Quavitor.Safes.NarrowBind.NumberMatcItem item = new Quavitor.Safes.NarrowBind.NumberMatcItem();
            // The flat item starts with repeat off and a null number list. Only ValueList gets
            // content.
            SetNumberMatchRepeat(item, false);
            SetNumberMatchNumbers(item, null);
            // One child item is built per surviving enum value. If no name passes the limit, the
            // list is empty, not null.
            item.ValueList = matches.Select(x => BuildNumMatcItem(x)).ToList();
            return item;
        }
        #endregion

        #region 构建平行数字匹配子项
        /// <summary>
        /// 构建平行数字匹配子项
        /// </summary>
        private Quavitor.Safes.NarrowBind.NumbersMatcItem BuildNumbersMatcItem(int maxItems)
        {
            ///生成所有相关枚举项
            MaxNumberFilter filter = new MaxNumberFilter();
            // Read lazily by BelowLimit when matches is enumerated at ToList below.
            filter.maxValue = maxItems;
            // Uses the same steps as BuildNumberMatcItem but with the Fourth cleaner and parser,
            // so maxItems limits ValueList only.
            IEnumerable<Quavitor.Safes.EnumTypes.ENarrowNumMatc> matches = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ENarrowNumMatc))
                .Select(x => ToCleanedPairFourth(x))
                .Where(filter.BelowLimit)
                .Select(x => ParseNumMatcModeFourth(x));

            ///构建平面匹配器
            Quavitor.Safes.NarrowBind.NumbersMatcItem item = new Quavitor.Safes.NarrowBind.NumbersMatcItem();
            // NumberList ignores maxItems. It keeps every name whose pair passes
            // IsPairCountPositive, so it does not depend on the argument.
            item.NumberList = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ENarrowNumMatc))
                .Select(x => ToCleanedPairFifth(x))
                .Where(x => IsPairCountPositive(x))
                .Select(x => ParseNumMatcItem(x))
                .ToList();
            // Enumerating matches here applies the filter, with maxItems already stored in it.
            item.ValueList = matches.Select(x => BuildNumMatcItemAlt(x)).ToList();
            return item;
        }
        #endregion

        #region 构建超长数组数字匹配子项
        /// <summary>
        /// 构建超长数组数字匹配子项
        /// </summary>
        private Quavitor.Safes.NarrowBind.NumberCompoundMatcItem BuildNumberCompoundMatcItem(int maxItems)
        {
            ///生成所有相关枚举项
            MaxNumberFilter context = new MaxNumberFilter();
            // Read lazily by BelowLimit when matches is enumerated at ToList below.
            context.maxValue = maxItems;
            // Uses the Sixth cleaner with the Second parser. Only ValueList is limited by
            // maxItems.
            IEnumerable<Quavitor.Safes.EnumTypes.ENarrowNumMatc> matches = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ENarrowNumMatc))
                .Select(x => ToCleanedPairSixth(x))
                .Where(context.BelowLimit)
                .Select(x => ParseNumMatcModeSecond(x));

            ///一个超长数字匹配器包括五个子匹配器
            Quavitor.Safes.NarrowBind.NumberCompoundMatcItem item = new Quavitor.Safes.NarrowBind.NumberCompoundMatcItem();
            // Each call runs the query again and ToList returns a new list, so the five number
            // lists are separate objects that can change on their own.
            item.NumberList1 = this.BuildEnumMatchItems();
            item.NumberList2 = this.BuildEnumMatchItems();
            item.NumberList3 = this.BuildEnumMatchItems();
            item.NumberList4 = this.BuildEnumMatchItems();
            item.NumberList5 = this.BuildEnumMatchItems();
            item.ValueList = matches.Select(x => BuildNumMatcItemFourth(x)).ToList();
            return item;
        }
        #endregion

        #region 构建通用匹配器组件
        ///<summary>
        /// 构建通用匹配器组件
        /// </summary>
        private List<Quavitor.Safes.NarrowBind.NarrowNumMatcItem> BuildEnumMatchItems()
        {
            // Shared by the five compound number lists. It keeps names that pass
            // IsPairCountPositiveAlt, with no upper limit.
            return Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ENarrowNumMatc))
                .Select(x => ToCleanedPairSeventh(x))
                .Where(x => IsPairCountPositiveAlt(x))
                .Select(x => ParseNumMatcItemAlt(x))
                .ToList();
        }
        #endregion

        #region 构建通用距阵匹配子项
        /// <summary>
        /// 构建通用距阵匹配子项
        /// </summary>
        private Quavitor.Safes.NarrowBind.NarrowResourceNumItem BuildNarrowResourceNumItem(int resourceType, bool isSure)
        {
            ///构建不向下延伸的通用距阵匹配器
            Quavitor.Safes.NarrowBind.NarrowResourceNumItem item = new Quavitor.Safes.NarrowBind.NarrowResourceNumItem();
            // Unlike BuildNarrowResourceNumItemWithPositions, this leaves ConnectPositions and
            // ValueList unassigned.
            SetResourceNumIsSure(item, isSure);
            SetResourceNumType(item, resourceType);
            // NarrowValue starts as an empty list rather than null.
            item.NarrowValue = new List<string[]>();
            return item;
        }
        #endregion

        #region 构建向下延伸的高级矩阵匹配子项
        /// <summary>
        /// 构建向下延伸的高级矩阵匹配子项
        /// </summary>
        private Quavitor.Safes.NarrowBind.NarrowResourceNumItem BuildNarrowResourceNumItemWithPositions(int resourceType, int digitSource, int pickCount, int enumMaxValue, bool isSure)
        {
            // enumMaxValue limits the child matchers only. digitSource and pickCount go to the
            // position combinations.
            MaxNumberFilter filter = new MaxNumberFilter();
            filter.maxValue = enumMaxValue;
            IEnumerable<Quavitor.Safes.EnumTypes.ENarrowNumMatc> matchs = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ENarrowNumMatc))
                .Select(x => ToCleanedPairEighth(x))
                .Where(filter.BelowLimit)
                .Select(x => ParseNumMatcModeThird(x));

            ///构建向下延伸的高级矩阵匹配器
            Quavitor.Safes.NarrowBind.NarrowResourceNumItem r1 = new Quavitor.Safes.NarrowBind.NarrowResourceNumItem();
            SetResourceNumIsSure(r1, isSure);
            // For example, digitSource 123 with pickCount 2 gives the digits at index pairs (0,1),
            // (0,2) and (1,2), three arrays in total.
            r1.ConnectPositions = GetDigitPositionCombinations(digitSource, pickCount);
            SetResourceNumType(r1, resourceType);
            r1.NarrowValue = new List<string[]>();
            r1.ValueList = matchs.Select(x => BuildNumMatcItemThird(x)).ToList();

            return r1;
        }
        #endregion

        #region 获取矩阵通道数量选择的通用匹配器值
        /// <summary>
        /// 获取矩阵通道数量选择的通用匹配器值
        /// </summary>
        private List<int[]> GetDigitPositionCombinations(int number, int size)
        {
            List<int[]> result = new List<int[]>();
            // One channel per decimal digit of number, in left-to-right order, each mapped through
            // ParseCharIndex. Combinations are taken over positions, so repeated digits such as in
            // 112 give repeated value arrays.
            var channels = number.ToString().Select(x => ParseCharIndex(x)).ToList();
            // size must be from 1 to t. A larger size makes the first pass index past the end of
            // channels.
            int t = channels.Count;
            //用以记录各分量所在channels中的位置
            int[] p = new int[size];
            // p always holds strictly increasing positions into channels. It starts at 0..size-1,
            // which is the first combination.
            for (int pos = 0; pos < size; pos++)
            {
                p[pos] = pos;
            }

            // The right-most pointer moves fastest. This gives combinations in lexicographic order
            // of positions.
            int pp = size - 1;///最右侧的“指针”
            while (true)
            {
                //临时记录一个子组合
                int[] temp = new int[size];
                // A fresh array is made for each combination because result keeps a reference to
                // every one.
                for (int pos = 0; pos < temp.Length; pos++)
                    temp[pos] = channels[p[pos]];

                result.Add(temp);///将该次寻找的子组合添加到结果序列中
                // Trace for t=3, size=2: p goes [0,1], then [0,2]. Here p[1] is at the end, so the
                // else branch runs.
                if (p[pp] < t - 1)
                {
                    //最右侧的指针所指向的位置还未达到channels的最右侧
                    ///最右侧的指针所指向的位置继续向右移一位
                    p[pp]++;
                }
                else
                {
                    //进入这里表示最右侧的指针已经指向channels的最右端
                    ///下面循环的作用是：找到在它左边的指针的位置
                    int k = pp;
                    // Moves k left while the pointers to its left sit right next to it. For [0,2],
                    // k stays 1 because 0 is not 1. For [1,2], k reaches 0.
                    for (; k > 0 && p[k - 1] == p[k] - 1; k--);

                    // k reaches 0 only when all pointers are packed against the right end, which
                    // is the last combination. For t=3, size=2 this gives C(3,2)=3 results.
                    if (k == 0)
                        //表示已经到了最后一种情形
                        return result;

                    //将该指针向右移动一位
                    p[k - 1]++;

                    //并将该指针右边的指针一次紧邻排列（升序）
                    for (int pos = k; pos < size; pos++)
                        p[pos] = p[pos - 1] + 1;
                }
            }
        }
        #endregion

        #region 构建键值对
        /// <summary>
        /// 构建键值对，第二项为去掉“|”之后内容的文字
        /// </summary>
        private static StringPair<string, string> CreateStrippedPair(object value)
        {
            // Same pattern as ToCleanedPair and its copies: the second part is the text with every
            // match of the resource pattern removed. A non-string value fails the cast, and null
            // makes Regex.Replace throw.
            return new StringPair<string, string>((string)value, Regex.Replace((string)value, StringResources.ResourceStrings.GetString(690), ""));
        }
        #endregion

        #region 解析二维枚举
        /// <summary>
        /// 解析二维枚举
        /// </summary>
        private static Quavitor.Safes.EnumTypes.ENarrow2D ParseNarrow2D(StringPair<string, string> pair)
        {
            // Parses pair.Key, the unstripped text, so that text must be an exact ENarrow2D name or
            // Enum.Parse throws ArgumentException.
            return (Quavitor.Safes.EnumTypes.ENarrow2D)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.ENarrow2D), pair.Key);
        }
        #endregion

        #region 构建二维数据匹配子项
        /// <summary>
        /// 构建二维数据匹配子项
        /// </summary>
        private static Quavitor.Safes.NarrowBind.NarrowValue2D BuildNarrowValue2D(Quavitor.Safes.EnumTypes.ENarrow2D value)
        {
            // The item starts unselected and carries the enum value as its name.
            Quavitor.Safes.NarrowBind.NarrowValue2D result = new Quavitor.Safes.NarrowBind.NarrowValue2D();
            SetValue2DSelect(result, false);
            SetValue2DName(result, value);

            return result;
        }
        #endregion

        #region 解析二维枚举
        /// <summary>
        /// 解析二维枚举
        /// </summary>
        private static Quavitor.Safes.EnumTypes.ENarrow2D ReadNarrow2D(object value)
        {
            // Parses the raw text with no stripping. A non-string value fails the cast, and null
            // or unknown text makes Enum.Parse throw. Enum.Parse also accepts numeric text and
            // comma-joined names.
            return (Quavitor.Safes.EnumTypes.ENarrow2D)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.ENarrow2D), (string)value);
        }
        #endregion

        #region 构建二维数据匹配子项
        /// <summary>
        /// 构建二维数据匹配子项
        /// </summary>
        private static Quavitor.Safes.NarrowBind.NarrowValue2D BuildNarrowValue2DFromEnum(Quavitor.Safes.EnumTypes.ENarrow2D value)
        {
            // Builds the same item as BuildNarrowValue2D: selection off and the name set from the
            // value.
            Quavitor.Safes.NarrowBind.NarrowValue2D result = new Quavitor.Safes.NarrowBind.NarrowValue2D();
            SetValue2DSelect(result, false);
            SetValue2DName(result, value);

            return result;
        }
        #endregion

        #region 解析三维枚举
        /// <summary>
        /// 解析三维枚举
        /// </summary>
        private static Quavitor.Safes.EnumTypes.ENarrow3D ReadNarrow3D(object value)
        {
            // The value must be a string naming an ENarrow3D member. Otherwise the cast or
            // Enum.Parse throws.
            return (Quavitor.Safes.EnumTypes.ENarrow3D)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.ENarrow3D), (string)value);
        }
        #endregion

        #region 构建三维数据匹配子项
        /// <summary>
        /// 构建三维数据匹配子项
        /// </summary>
        private static Quavitor.Safes.NarrowBind.NarrowValue3D BuildNarrowValue3D(Quavitor.Safes.EnumTypes.ENarrow3D value)
        {
            // The 3D item starts unselected with the parsed value as its name.
            Quavitor.Safes.NarrowBind.NarrowValue3D result = new Quavitor.Safes.NarrowBind.NarrowValue3D();
            SetValue3DSelect(result, false);
            SetValue3DName(result, value);

            return result;
        }
        #endregion

        #region 构建键值对
        /// <summary>
        /// 构建键值对，第二项为去掉“|”之后内容的文字
        /// </summary>
        private static StringPair<string, string> CreateStrippedPairAlt(object value)
        {
            // Returns the same pair as CreateStrippedPair: the original text as Key and the
            // pattern-stripped text as the second part.
            return new StringPair<string, string>((string)value, Regex.Replace((string)value, StringResources.ResourceStrings.GetString(690), ""));
        }
        #endregion

        #region 解析三维枚举
        /// <summary>
        /// 解析三维枚举
        /// </summary>
        private static Quavitor.Safes.EnumTypes.ENarrow3D ParseNarrow3D(StringPair<string, string> pair)
        {
            // Parses Key, the unstripped text, so the stripped part of the pair is not used here.
            // An unmatched name throws ArgumentException.
            return (Quavitor.Safes.EnumTypes.ENarrow3D)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.ENarrow3D), pair.Key);
        }
        #endregion

        #region 构建三维数据匹配子项
        /// <summary>
        /// 构建三维数据匹配子项
        /// </summary>
        private static Quavitor.Safes.NarrowBind.NarrowValue3D BuildNarrowValue3DFromEnumB(Quavitor.Safes.EnumTypes.ENarrow3D value)
        {
            // Builds the same item as BuildNarrowValue3D, with selection off and the value as its
            // name.
            Quavitor.Safes.NarrowBind.NarrowValue3D result = new Quavitor.Safes.NarrowBind.NarrowValue3D();
            SetValue3DSelect(result, false);
            SetValue3DName(result, value);

            return result;
        }
        #endregion

        #region 解析五维枚举
        /// <summary>
        /// 解析五维枚举
        /// </summary>
        private static Quavitor.Safes.EnumTypes.ENarrow5D ReadNarrow5D(object value)
        {
            // Reads a 5D value from the raw string. A non-string or unknown name throws instead of
            // returning a default.
            return (Quavitor.Safes.EnumTypes.ENarrow5D)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.ENarrow5D), (string)value);
        }
        #endregion
    }
}
