using System.Collections.Generic;

namespace Quavitor.Safes
{
    /// <summary>
    /// 计划搜索的一条结果
    /// </summary>
    public struct SSearchResultItem
    {
        /// <summary>
        /// This is a struct, so copies share the same ForecastValue list, because that field is a
        /// reference.
        /// </summary>
        public string Guid { get; set; }
        public int FormulaCode { get; set; }
        public string StartIssue { get; set; }
        public int CompleteCycle { get; set; }
        public double YesRate { get; set; }
        public int ExcessIssue { get; set; }
        public int MaxRightCycle { get; set; }
        public int NowRightCycle { get; set; }
        public int MaxErrorCycle { get; set; }
        public int NowErrorCycle { get; set; }
        public List<string> ForecastValue { get; set; }
        public string ForecastValueTxt { get; set; }
    }
}
