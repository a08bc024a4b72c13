namespace Quavitor.Safes
{
    /// <summary>
    /// 计划结果提示
    /// </summary>
    public class PlanResultTip
    {
        /// <summary>
        /// All three are free text. PlanState is a string, not an enum.
        /// </summary>
        public string PlanMessage { get; set; }
        public string PlanState { get; set; }
        public string PlanValue { get; set; }
    }
}
