// IndexFormulaResult.cs

using System.Runtime.CompilerServices;

namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// 指标项计算结果结构
    /// </summary>
    public struct IndexFormulaResult
    {
        /// <summary>
        /// A struct with no constructor, so default(IndexFormulaResult) has every string null.
        /// Assigning the struct copies these references, not the strings' owners.
        /// </summary>
        private string guid;
        private string issueSection;

        private string indexValue;
        /// <summary>
        /// Holds both outcomes in one string. This type does not parse or validate the win and loss
        /// parts.
        /// </summary>
        private string winResult;
        private string forecastValue;

        /// <summary>
        /// 唯一标识（Session项目标题，配置项目标题）
        /// </summary>
        public string Guid { get => guid; set => guid = value; }

        /// <summary>
        /// 范围期段名称
        /// </summary>
        public string IssueSection { get => issueSection; set => issueSection = value; }

        /// <summary>
        /// 指标值（统计获得的指标值）
        /// </summary>
        public string IndexValue { get => indexValue; set => indexValue = value; }

        /// <summary>
        /// 胜率结果（第一项胜，第二项败）
        /// </summary>
        public string WinResult { get =>winResult; set => winResult = value; }

        /// <summary>
        /// 预测值
        /// </summary>
        public string ForecastValue { get => forecastValue; set => forecastValue = value; }

    }
}
