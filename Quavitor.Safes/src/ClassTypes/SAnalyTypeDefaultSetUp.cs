namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// 选号类别的默认设置，取自 AnalyDefaultSetUp 特性 "MaxCount_CodeCount_PlanCycle"（如 "11_5_3"）
    /// </summary>
    public struct SAnalyTypeDefaultSetUp
    {
        /// <summary>
        /// For "11_5_3": MaxCount 11, CodeCount 5, PlanCycle 3.
        /// </summary>
        public int MaxCount { get; set; }
        public int CodeCount { get; set; }
        public int PlanCycle { get; set; }
    }
}
