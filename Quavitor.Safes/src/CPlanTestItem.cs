/*
 * Represents one row of a plan test: issue, multiple, stake and running stake total, plan state,
 * drawn number, hit count and positions, win amount and win-or-loss. Nearly every setter stores
 * the value and then raises PropertyChanged with a name fetched from Lookup, but the two
 * PlanSendDis properties only store. The constructor makes the strings and the hit-position list
 * non-null, and Clone returns a shallow copy that owns a separate hit-position list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Quavitor.Bases;
using Quavitor.Safes.EnumTypes;
using SafesStrings;


namespace Quavitor.Safes
{
    /// <summary>
    /// 追号计划测试项
    /// </summary>
    public class CPlanTestItem : INotifyPropertyChanged, ICloneable
    {

        #region 事件定义
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, and this check guards against calling it
            // then.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region 字段
        private string planIssue;
        private int planMultiple;
        private double money;
        private double moneySum;
        private ELotteryPlanState planState;
        private string openLottery;
        private int winLength;
        private List<EPlanTestPosition> winPositions;
        private double winMoney;
        private double winOrLossMoney;
        private string planSendDisIssue;
        private string planSendDisLottery;
        #endregion

        #region 属性域
        /// <summary>
        /// 计划期号
        /// </summary>
        public string PlanIssue
        {
            get { return this.planIssue; }
            set
            {
                // The field is written before the event is raised, so a handler that reads
                // PlanIssue sees the new value; every notifying setter keeps this order.
                this.planIssue = value;
                this.OnPropertyChanged(Lookup.GetString(2408));
            }
        }
        /// <summary>
        /// 计划倍数
        /// </summary>
        public int PlanMultiple
        {
            get { return this.planMultiple; }
            set
            {
                this.planMultiple = value;
                this.OnPropertyChanged(Lookup.GetString(2430));
            }
        }
        /// <summary>
        /// 投入资金
        /// </summary>
        public double Money
        {
            get { return this.money; }
            set
            {
                this.money = value;
                this.OnPropertyChanged(Lookup.GetString(2458));
            }
        }
        /// <summary>
        /// 投入总资金
        /// </summary>
        public double MoneySum
        {
            // Holds the caller's running total; this class never derives it from Money or
            // PlanMultiple.
            get { return this.moneySum; }
            set
            {
                this.moneySum = value;
                this.OnPropertyChanged(Lookup.GetString(2472));
            }
        }
        /// <summary>
        /// 计划状态
        /// </summary>
        public ELotteryPlanState PlanState
        {
            get { return this.planState; }
            set
            {
                this.planState = value;
                this.OnPropertyChanged(Lookup.GetString(2492));
            }
        }
        /// <summary>
        /// 开奖号码
        /// </summary>
        public string OpenLottery
        {
            get { return this.openLottery; }
            set
            {
                this.openLottery = value;
                this.OnPropertyChanged(Lookup.GetString(2514));
            }
        }
        public string PlanSendDisIssue
        {
            // Unlike the surrounding properties, assigning this or PlanSendDisLottery raises no
            // PropertyChanged, so listeners see the new value only when they read it again.
            get { return this.planSendDisIssue; }
            set
            {
                this.planSendDisIssue = value;
            }
        }
        public string PlanSendDisLottery
        {
            get { return this.planSendDisLottery; }
            set
            {
                this.planSendDisLottery = value;
            }
        }
        /// <summary>
        /// 命中个位玩法
        /// </summary>
        public int WinLength
        {
            get { return this.winLength; }
            set
            {
                this.winLength = value;
                this.OnPropertyChanged(Lookup.GetString(2540));
            }
        }
        /// <summary>
        /// 命中位置
        /// </summary>
        public List<EPlanTestPosition> WinPositions
        {
            // Hands out the live list, so positions added through it raise no notification; only
            // assigning a new list does.
            get { return this.winPositions; }
            set
            {
                // Null is accepted here, and a later Clone would then throw ArgumentNullException
                // when it copies the list.
                this.winPositions = value;
                this.OnPropertyChanged(Lookup.GetString(2562));
            }
        }
        /// <summary>
        /// 计划彩金
        /// </summary>
        public double WinMoney
        {
            get { return this.winMoney; }
            set
            {
                this.winMoney = value;
                this.OnPropertyChanged(Lookup.GetString(2590));
            }
        }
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
        #endregion

        #region 构造函数
        public CPlanTestItem()
        {
            // PlanIssue and the two PlanSendDis strings start empty, and OpenLottery starts from a
            // Lookup entry, so none of them reads as null until a caller assigns null.
            this.planIssue = string.Empty;
            this.openLottery = Lookup.GetString(2402);
            this.planSendDisIssue = string.Empty;
            this.planSendDisLottery = string.Empty;
            // Set through the property, but nothing can be subscribed during construction, so the
            // event goes unheard; the list starts empty.
            this.WinPositions = new List<EPlanTestPosition>();
        }
        #endregion

        #region ICloneable 成员
        /// <summary>
        /// The clone gets its own WinPositions list, so betting records made from one template
        /// keep their own hit positions. Value fields and strings copy independently. The clone
        /// also keeps the original's PropertyChanged subscribers, because MemberwiseClone copies
        /// the event's delegate field.
        /// </summary>
        public object Clone()
        {
            CPlanTestItem clone = (CPlanTestItem)base.MemberwiseClone();
            // Without this copy both items would share one WinPositions list, and adding a hit to
            // the clone would also change the original.
            clone.winPositions = new List<EPlanTestPosition>(this.winPositions);
            return clone;
        }

        #endregion

    }
}
