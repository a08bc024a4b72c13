// CLottAnalyData.cs

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// 彩票分析数据 类。
    /// </summary>
    public class CLottAnalyData
    {
        private string lottIssue;
        /// <summary>
        /// The constructor does not initialise this field, so SourceLottIssue reads null on a new
        /// object while LottIssue reads empty.
        /// </summary>
        private string sourceIssue;
        private List<int> sourceNumb;
        private List<int> analyNumb;
        private List<string> analyNumbTrans;

        /// <summary>
        /// 原始代码期（参考期）号
        /// </summary>
        public string SourceLottIssue { get => this.sourceIssue; set => this.sourceIssue = value; }

        /// <summary>
        /// 分析后-彩期号
        /// </summary>
        public string LottIssue { get => this.lottIssue; set => this.lottIssue = value; }

        /// <summary>
        /// 原始代码
        /// </summary>
        public List<int> SourceLottNumb { get => sourceNumb; set => sourceNumb = value; }

        /// <summary>
        /// 计算后-代码
        /// </summary>
        public List<int> AnalyLottNumb { get => analyNumb; set => analyNumb = value; }

        /// <summary>
        /// 计算后-代码（转换后的）
        /// </summary>
        public List<string> AnalyLottNumbTrans { get => analyNumbTrans; set => analyNumbTrans = value; }

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CLottAnalyData()
        {
            this.LottIssue = string.Empty;

            // All three lists start empty but not null. The setters store the given reference, so
            // a caller that assigns its own list shares it with this object rather than copying
            // it.
            this.SourceLottNumb = new List<int>();
            this.AnalyLottNumb = new List<int>();
            this.AnalyLottNumbTrans = new List<string>();
        }

    }
}
