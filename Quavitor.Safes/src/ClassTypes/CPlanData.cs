/*
 * Holds the state of a single plan: the issue numbers it covers, its slot index, the previous
 * issue's numbers before and after adjustment, a tri-state win flag, and forecast strings. The
 * constructor gives every list a fresh empty instance and the issue an empty string. Index stays 0
 * and IsWin stays null. Clone copies the object shallowly, so a clone shares its lists with the
 * original.
 */
using System.Runtime.CompilerServices;

namespace Quavitor.Safes.ClassTypes
{
    public class CPlanData : System.ICloneable
    {
        #region === 1. define (fields and properties) ― 定义(变量和属性) ===

        private System.Collections.Generic.List<string> planIssues;
        private int index;
        private string lastIssue;
        private System.Collections.Generic.List<int> lastNumb;
        private System.Collections.Generic.List<int> lastNumb_Analy;
        /// <summary>
        /// Nullable, so it has three states. The constructor leaves it null, distinct from both
        /// true and false.
        /// </summary>
        private bool? isWin;
        private System.Collections.Generic.List<string> forecastValue;
        #endregion

        #region === 2. completed (finish) ― 属性(完成) ===

        /// <summary>
        /// 连胜计划期号集合
        /// </summary>
        public System.Collections.Generic.List<string> PlanIssues { get => planIssues; set => planIssues = value; }

        /// <summary>
        /// 计划标识位（第几位计划）
        /// </summary>
        public int Index { get => index; set => index = value; }

        /// <summary>
        /// 前次期号
        /// </summary>
        public string LastIssue { get => lastIssue; set => lastIssue = value; }

        /// <summary>
        /// 前次期代码(原始)
        /// </summary>
        public System.Collections.Generic.List<int> LastNumb { get => lastNumb; set => lastNumb = value; }

        /// <summary>
        /// 前次期代码(加码减码计算后的)
        /// </summary>
        public System.Collections.Generic.List<int> LastNumb_Analy { get => lastNumb_Analy; set => lastNumb_Analy = value; }

        /// <summary>
        /// 结果为真(计划成立)
        /// </summary>
        public bool? IsWin { get => isWin; set => isWin = value; }

        /// <summary>
        /// 计划期的各项指标预测值
        /// </summary>
        public System.Collections.Generic.List<string> ForecastValue { get => forecastValue; set => forecastValue = value; }
        #endregion

        /// <summary>
        /// 实现Clone()接口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // MemberwiseClone copies the list references but not the lists. Adding items to
            // PlanIssues, LastNumb, LastNumb_Analy or ForecastValue on a clone also changes the
            // original, and the reverse.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 构造函数属性初始化函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CPlanData()
        {
            // Index is not set here, so it starts at 0.
            this.planIssues = new System.Collections.Generic.List<string>();

            this.lastIssue = string.Empty;
            this.lastNumb = new System.Collections.Generic.List<int>();
            this.lastNumb_Analy = new System.Collections.Generic.List<int>();

            this.isWin = null;

            this.forecastValue = new System.Collections.Generic.List<string>();
        }
    }
}
