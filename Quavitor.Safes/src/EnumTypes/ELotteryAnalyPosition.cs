namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 开奖号码中的分析位置
    /// 定位：第N位，N从1开始，{1,2,3,4,5},
    /// 直选(前后二 前中后三 前后四 五):{1,2},{4,5},{1,2,3},{2,3,4},{3,4,5},{1,2,3,4},{2,3,4,5},{1,2,3,4,5},
    /// Null=0
    /// </summary>
    public enum ELotteryAnalyPosition
    {
        /// <summary>
        /// The placeholder with position "0" and an empty label is the default value of this enum.
        /// Real positions start at 1, so 0 marks that no position is chosen.
        /// </summary>
        [AnalyPosition("0")]
        [System.ComponentModel.Description("")]
        Null,

        /// <summary>
        /// 一定码
        /// </summary>
        [AnalyPosition("1")]
        [System.ComponentModel.Description("第一位")]
        DinMa_DinWei_1,

        /// <summary>
        /// 二定码
        /// </summary>
        [AnalyPosition("2")]
        [System.ComponentModel.Description("第二位")]
        DinMa_DinWei_2,

        /// <summary>
        /// 三定码
        /// </summary>
        [AnalyPosition("3")]
        [System.ComponentModel.Description("第三位")]
        DinMa_DinWei_3,

        /// <summary>
        /// 四定码
        /// </summary>
        [AnalyPosition("4")]
        [System.ComponentModel.Description("第四位")]
        DinMa_DinWei_4,

        /// <summary>
        /// 五定码
        /// </summary>
        [AnalyPosition("5")]
        [System.ComponentModel.Description("第五位")]
        DinMa_DinWei_5,


        /// <summary>
        /// 前二直选
        /// </summary>
        [AnalyPosition("1,2")]
        [System.ComponentModel.Description("前二")]
        ZhiXian_ErXin_12,

        /// <summary>
        /// 后二直选
        /// </summary>
        [AnalyPosition("4,5")]
        [System.ComponentModel.Description("后二")]
        ZhiXian_ErXin_45,

        /// <summary>
        /// 前三直选
        /// </summary>
        [AnalyPosition("1,2,3")]
        [System.ComponentModel.Description("前三")]
        ZhiXian_SanXin_123,

        /// <summary>
        /// 中三直选
        /// </summary>
        [AnalyPosition("2,3,4")]
        [System.ComponentModel.Description("中三")]
        ZhiXian_SanXin_234,

        /// <summary>
        /// 后三直选
        /// </summary>
        [AnalyPosition("3,4,5")]
        [System.ComponentModel.Description("后三")]
        ZhiXian_SanXin_345,

        /// <summary>
        /// 前四直选
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [System.ComponentModel.Description("前四")]
        ZhiXian_SiXin_1234,

        /// <summary>
        /// 后四直选
        /// </summary>
        [AnalyPosition("2,3,4,5")]
        [System.ComponentModel.Description("后四")]
        ZhiXian_SiXin_2345,

        /// <summary>
        /// 五位直选
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [System.ComponentModel.Description("五位")]
        ZhiXian_WuXin_12345
    }
}
