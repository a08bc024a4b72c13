/*
 * Holds one betting record: its test setup (plan test type, betting positions, data file path and
 * count, bonus type), its list of CPlanTestItem rows, and its win-or-loss figures. Replacing the
 * row list or setting either win-or-loss amount raises PropertyChanged so listeners can refresh,
 * while all other members change without notification. The constructor gives both lists empty
 * instances, so callers can add to them at once.
 */
using System.Collections.Generic;
using Quavitor.Bases;
using Quavitor.Safes.EnumTypes;
using System.ComponentModel;
using SafesStrings;

namespace Quavitor.Safes
{
    /// <summary>
    /// 投注项
    /// </summary>
    public class CBettingItem : INotifyPropertyChanged
    {

        #region 事件定义
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string name)
        {
            // The event is null while nothing is subscribed, so this check keeps an item with no
            // listeners from throwing.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region 字段
        private List<CPlanTestItem> bettingTestInfo;
        private double winOrLossMoney;
        private double winOrLossMoneySum;
        #endregion

        #region 属性域
        public string Id { get; set; }
        public string WriteDateTime { get; set; }
        public EChoicePlanTestItem PlanTestType { get; set; }
        public List<EPlanTestPosition> BettingPositions { get; set; }
        public string BettingDataFilePath { get; set; }
        public int BettingDataCount { get; set; }
        public EBonusType BonusType { get; set; }
        /// <summary>
        /// 追号计划
        /// </summary>
        public ELotteryPlanState PlanCycleState;
        /// <summary>
        /// 追号计划
        /// </summary>
        public List<CPlanTestItem> BettingTestInfo 
        {
            // Returns the live list, so adding or removing rows through it raises no notification;
            // only assigning a new list does.
            get { return this.bettingTestInfo; }
            set { 
                this.bettingTestInfo = value;
                this.OnPropertyChanged(Lookup.GetString(2642));
            }
        }
        /// <summary>
        /// 是否测试完成
        /// </summary>
        public bool IsTestComplete { get; set; }
        /// <summary>
        /// 盈亏金额
        /// </summary>
        public double WinOrLossMoney
        {
            get { return this.winOrLossMoney; }
            set
            {
                this.winOrLossMoney = value;
                this.OnPropertyChanged(Lookup.GetString(2610));
            }
        }
        /// <summary>
        /// 盈亏总金额
        /// </summary>
        public double WinOrLossMoneySum
        {
            get { return this.winOrLossMoneySum; }
            set
            {
                this.winOrLossMoneySum = value;
                // Stores whatever total the caller assigns; nothing here sums it from the
                // BettingTestInfo rows.
                this.OnPropertyChanged(Lookup.GetString(2676));
            }
        }
        #endregion

        #region 构造函数
        public CBettingItem()
        {
            this.BettingPositions = new List<EPlanTestPosition>();
            // Goes through the setter, but no handler can be subscribed yet, so the notification
            // reaches no one.
            this.BettingTestInfo = new List<CPlanTestItem>();
        }
        #endregion

    }
}
