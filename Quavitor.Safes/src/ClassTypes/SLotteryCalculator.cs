namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// 计算器结果的一行（表格显示，故为公共属性）
    /// </summary>
    public struct SLotteryCalculator
    {
        /// <summary>
        /// 期数
        /// </summary>
        public string iusse { get; set; }
        /// <summary>
        /// 倍数
        /// </summary>
        public double multiple { get; set; }
        /// <summary>
        /// 本期投入
        /// </summary>
        public double investment { get; set; }
        /// <summary>
        /// 累计投入
        /// </summary>
        public double allInvestment { get; set; }
        /// <summary>
        /// 奖金
        /// </summary>
        public double profit { get; set; }
        /// <summary>
        /// 盈利
        /// </summary>
        public double getProfit { get; set; }
        /// <summary>
        /// 回报率
        /// </summary>
        public double repay { get; set; }
    }
}
