namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 全显分析图表：成员名为“组名_图表名”，组名是 EChoiceAnalyChart_Group 的成员；Null 为默认值
    /// </summary>
    public enum EChoiceAnalyChart
    {
        /// <summary>
        /// "0" becomes index -1 in ToAnalyPosition, which is never a valid draw index, so callers
        /// must leave Null out.
        /// </summary>
        [AnalyPosition("0")]
        [System.ComponentModel.Description("")]
        Null,
        /// <summary>
        /// Positions start at 1 here. ToAnalyPosition subtracts 1, so "4,5" gives indexes 3 and 4.
        /// </summary>
        [AnalyPosition("1")]
        [System.ComponentModel.Description("第1位")]
        一术盘路_第1位,
        [AnalyPosition("2")]
        [System.ComponentModel.Description("第2位")]
        一术盘路_第2位,
        [AnalyPosition("3")]
        [System.ComponentModel.Description("第3位")]
        一术盘路_第3位,
        [AnalyPosition("4")]
        [System.ComponentModel.Description("第4位")]
        一术盘路_第4位,
        [AnalyPosition("5")]
        [System.ComponentModel.Description("第5位")]
        一术盘路_第5位,
        [AnalyPosition("1,2")]
        [System.ComponentModel.Description("前二")]
        二术盘路_前二,
        [AnalyPosition("4,5")]
        [System.ComponentModel.Description("后二")]
        二术盘路_后二,
        [AnalyPosition("1,2,3")]
        [System.ComponentModel.Description("前三")]
        三术盘路_前三,
        [AnalyPosition("2,3,4")]
        [System.ComponentModel.Description("中三")]
        三术盘路_中三,
        [AnalyPosition("3,4,5")]
        [System.ComponentModel.Description("后三")]
        三术盘路_后三,
        [AnalyPosition("1,2,3,4")]
        [System.ComponentModel.Description("前四")]
        四术盘路_前四,
        [AnalyPosition("2,3,4,5")]
        [System.ComponentModel.Description("后四")]
        四术盘路_后四,
        /// <summary>
        /// Two members share positions "1,2,3,4,5" and differ only in the chart name after the
        /// underscore.
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [System.ComponentModel.Description("图表")]
        五术盘路_图表,
        [AnalyPosition("1,2,3,4,5")]
        [System.ComponentModel.Description("飘红助记")]
        五术盘路_飘红助记,
    }

    /// <summary>
    /// 全显分析图表的组
    /// </summary>
    public enum EChoiceAnalyChart_Group
    {
        /// <summary>
        /// Each name here must equal the prefix before the underscore in EChoiceAnalyChart members
        /// for grouping to match.
        /// </summary>
        [System.ComponentModel.Description("一术盘路")]
        一术盘路,
        [System.ComponentModel.Description("二术盘路")]
        二术盘路,
        [System.ComponentModel.Description("三术盘路")]
        三术盘路,
        [System.ComponentModel.Description("四术盘路")]
        四术盘路,
        [System.ComponentModel.Description("五术盘路")]
        五术盘路,
    }
}
