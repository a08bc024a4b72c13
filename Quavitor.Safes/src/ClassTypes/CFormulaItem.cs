// CFormulaItem.cs

using System.Runtime.CompilerServices;

namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// 公式项　类
    /// </summary>
    public class CFormulaItem
    {
        /// <summary>
        /// Stored as a plain string, not System.Guid, and empty until a caller assigns it.
        /// </summary>
        private string guid;
        private string formulaName;
        private int formulaCode;
        private string startIssue;
        /// <summary>
        /// Kept separately from startIssue. Nothing in this class derives it from startIssue or
        /// keeps the two in step, so whoever sets StartIssue must also set this value.
        /// </summary>
        private string startIssueCache;
        private int analyIssueCount;
        private int codeCount;

        /// <summary>
        /// Like the other counters, it is 0 until assigned.
        /// </summary>
        private int planCycle;

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Guid { get => this.guid; set => this.guid = value; }

        /// <summary>
        /// 公式名称
        /// </summary>
        public string FormulaName { get => this.formulaName; set => this.formulaName = value; }

        /// <summary>
        /// 公式编码
        /// </summary>
        public int FormulaCode { get => this.formulaCode; set => this.formulaCode = value; }

        /// <summary>
        /// 起始期号
        /// </summary>
        public string StartIssue { get => this.startIssue; set => this.startIssue = value; }

        /// <summary>
        /// 起始期号（纯数字，用以使用比较）
        /// </summary>
        public string StartIssueCache { get => this.startIssueCache; set => this.startIssueCache = value; }

        /// <summary>
        /// 分析期数
        /// </summary>
        public int AnalyIssueCount { get => this.analyIssueCount; set => this.analyIssueCount = value; }

        /// <summary>
        /// 代码数
        /// </summary>
        public int CodeCount { get => this.codeCount; set => this.codeCount = value; }

        /// <summary>
        /// 计划周期
        /// </summary>
        public int PlanCycle { get => this.planCycle; set => this.planCycle = value; }

        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CFormulaItem()
        {
            // Every string member starts as string.Empty, not null, so it can be read or compared
            // straight after construction.
            this.Guid = string.Empty;
            this.FormulaName = string.Empty;
            this.FormulaCode = 0;

            this.StartIssue = string.Empty;
            this.StartIssueCache = string.Empty;

            // Int fields already default to 0; these lines only make the starting state explicit.
            this.AnalyIssueCount = 0;
            this.CodeCount = 0;
            this.PlanCycle = 0;
        }

    }
}
