namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 号码在开奖号码中的位置
    /// 1为第一位，2为第二位，3为第三位，4为第四位，5为第五位
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        /// 第一位
        /// </summary>
        [AnalyPosition("1")]
        [System.ComponentModel.Description("第1位")]
        Position_1,
        /// <summary>
        /// 第二位
        /// </summary>
        [AnalyPosition("2")]
        [System.ComponentModel.Description("第2位")]
        Position_2,
        /// <summary>
        /// 第三位
        /// </summary>
        [AnalyPosition("3")]
        [System.ComponentModel.Description("第3位")]
        Position_3,
        /// <summary>
        /// 第四位
        /// </summary>
        [AnalyPosition("4")]
        [System.ComponentModel.Description("第4位")]
        Position_4,
        /// <summary>
        /// 第五位
        /// </summary>
        [AnalyPosition("5")]
        [System.ComponentModel.Description("第5位")]
        Position_5
    }
}
