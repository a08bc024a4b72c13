using System;

namespace AppFiltering
{
    partial class NarrowAccessors
    {
        // 枚举名的筛选条件 (与 BootstrapGuard 同样: 数值项取标记名中去掉前缀后的数值, 名称项按名称片段)

        private sealed class NumberRangeFilter
        {
            public int minValue;
            public int maxValue;
            public bool IsInRange(StringPair<String, String> pair)
            {
                return pair.Key.Contains(StringResources.ResourceStrings.Get(2108)) && int.Parse(pair.nameSp) >= minValue && !(int.Parse(pair.nameSp) > maxValue);
            }
        }

        private sealed class NumberBoundsFilter
        {
            public int minValue;
            public int maxValue;
            public bool WithinBounds(StringPair<String, String> pair)
            {
                return pair.Key.Contains(StringResources.ResourceStrings.Get(2108)) && int.Parse(pair.nameSp) >= minValue && !(int.Parse(pair.nameSp) > maxValue);
            }
        }

        private sealed class ItemRangeFilter
        {
            public int minValue;
            public int maxValue;
            public bool InsideRange(StringPair<String, String> pair)
            {
                return pair.Key.Contains(StringResources.ResourceStrings.Get(2108)) && int.Parse(pair.nameSp) >= minValue && !(int.Parse(pair.nameSp) > maxValue);
            }
        }

        private sealed class NameContainsFilter
        {
            public string eName;
            public bool ContainsName(string name) { return name.Contains(eName); }
        }

        private sealed class NameFilter3D
        {
            public string eName;
            public bool MatchesName(string name) { return name.Contains(eName); }
        }

        private sealed class NameFilter4D
        {
            public string eName;
            public bool NameIncludes(string name) { return name.Contains(eName); }
        }

        private sealed class NameFilter5D
        {
            public string eName;
            public bool HasNameFragment(string name) { return name.Contains(eName); }
        }

        // 匹配数 (ENarrowNumMatc: 0 至最大值, 含最大值)

        private sealed class MaxNumberFilter
        {
            public int maxValue;
            public bool BelowLimit(StringPair<String, String> pair) { return !(int.Parse(pair.nameSp) > maxValue); }
        }

        private sealed class MaxItemFilter
        {
            public int matcItemMaxValue;
            public bool WithinMaxItems(StringPair<String, String> pair) { return !(int.Parse(pair.nameSp) > matcItemMaxValue); }
        }

        private sealed class CompoundMatchContext
        {
            public int matcItemMaxValue;
            public bool WithinItemCount(StringPair<String, String> pair) { return !(int.Parse(pair.nameSp) > matcItemMaxValue); }
        }

        private sealed class EnumMaxFilter
        {
            public int enumMaxValue;
            public bool WithinEnumMax(StringPair<String, String> pair) { return !(int.Parse(pair.nameSp) > enumMaxValue); }
        }
    }
}
