namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 全显分析图表：成员名为“组名_图表名”，组名是 EChoiceAnalyChart_Group 的成员；Null 为默认值
    /// </summary>
    public enum EChoiceAnalyChart
    {
        [AnalyPosition("0")]
        [System.ComponentModel.Description("")]
        Null,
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
