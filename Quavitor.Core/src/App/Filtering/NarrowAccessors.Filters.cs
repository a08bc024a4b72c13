using System;

namespace AppFiltering
{
    partial class NarrowAccessors
    {
        // 枚举名的筛选条件: 名称项按名称片段

        private sealed class NameContainsFilter
        {
            public string eName;
            public bool ContainsName(string name) { return name.Contains(eName); }
        }

        // 匹配数 (ENarrowNumMatc: 0 至最大值, 含最大值)

        private sealed class MaxNumberFilter
        {
            public int maxValue;
            public bool BelowLimit(StringPair<String, String> pair) { return !(int.Parse(pair.nameSp) > maxValue); }
        }
    }
}
