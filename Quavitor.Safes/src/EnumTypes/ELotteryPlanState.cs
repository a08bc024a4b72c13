namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 计划状态
    /// </summary>
    public enum ELotteryPlanState
    {
        /// <summary>
        /// 等待开奖
        /// </summary>
        [System.ComponentModel.Description("待开奖")]
        Wait,

        /// <summary>
        /// 已中奖
        /// </summary>
        [System.ComponentModel.Description("已中奖")]
        Win,

        /// <summary>
        /// 未中奖
        /// </summary>
        [System.ComponentModel.Description("未中奖")]
        Loss,

        /// <summary>
        /// 已撤消
        /// </summary>
        [System.ComponentModel.Description("已撤消")]
        Cancel,
    }
}
