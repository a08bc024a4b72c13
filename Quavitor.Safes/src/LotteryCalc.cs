/*
 * Holds fourteen settable values, split into a plain set and a "Push" set, and exposes them for
 * data binding through INotifyPropertyChanged. Each property setter stores its value in a private
 * backing field and then calls OnProperChanged with the property's name, so bound listeners can
 * re-read it. The constructor writes defaults straight into the backing fields, so no change
 * events fire while the object is built. No calculation or validation happens here, and values are
 * kept exactly as assigned.
 */
using System.ComponentModel;
namespace Quavitor.Safes
{
    /// <summary>
    /// 追号计算器
    /// </summary>
    public class LotteryCalc : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性变化
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 执行属性变化
        /// </summary>
        /// <param name="propertyName">参数名</param>
        void OnProperChanged(string propertyName)
        {
            // The event field is null when no handler is subscribed, so this check avoids invoking
            // a null delegate.
            if (PropertyChanged != null)
            {
                // Passes this object as sender along with the given name, which listeners use to
                // decide which property to re-read.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 方案个数
        /// </summary>
        public int PlanCount
        {
            get { return this.plancount; }
            set
            {
                // Any value is accepted, including zero or negatives. Nothing checks ranges or
                // relations between properties.
                this.plancount = value;

                // The literal must match the property name exactly. If a property is renamed and
                // its string is not, bound listeners stop refreshing it. The event fires on every
                // assignment, even when the new value equals the old one.
                OnProperChanged("PlanCount");
            }
        }
        /// <summary>
        /// 注数
        /// </summary>
        public int NumberCount
        {
            get { return this.numbercount; }
            set
            {
                this.numbercount = value;

                OnProperChanged("NumberCount");
            }
        }
        /// <summary>
        /// 单倍成本
        /// </summary>
        public double OneCost
        {
            get { return this.onecost; }
            set
            {
                this.onecost = value;

                OnProperChanged("OneCost");
            }
        }
        /// <summary>
        /// 单倍奖金
        /// </summary>
        public double OneBonus
        {
            get { return this.onebonus; }
            set
            {
                this.onebonus = value;

                OnProperChanged("OneBonus");
            }
        }
        /// <summary>
        /// 提成
        /// </summary>
        public double ConstProfit
        {
            get { return this.constprofit; }
            set
            {
                this.constprofit = value;

                OnProperChanged("ConstProfit");
            }
        }
        /// <summary>
        /// 期数
        /// </summary>
        public int Repay
        {
            get { return this.repay; }
            set
            {
                this.repay = value;

                OnProperChanged("Repay");
            }
        }
        /// <summary>
        /// 是否保证利润
        /// </summary>
        public bool IsCheckProfit
        {
            get { return this.ischeckprofit; }
            set
            {
                this.ischeckprofit = value;

                OnProperChanged("IsCheckProfit");
            }
        }
        /// <summary>
        /// 是否可部分回报
        /// </summary>
        public bool IsCheckRepay
        {
            get { return this.ischeckrepay; }
            set
            {
                this.ischeckrepay = value;

                OnProperChanged("IsCheckRepay");
            }
        }
        /// <summary>
        /// 每投次数
        /// </summary>
        public int PushPlanCount
        {
            get { return this.pushplancount; }
            set
            {
                // The Push values are independent of the plain ones. Setting PushPlanCount changes
                // no other property and raises only its own event.
                this.pushplancount = value;

                OnProperChanged("PushPlanCount");
            }
        }
        /// <summary>
        /// 每注个数
        /// </summary>
        public int PushNumberCount
        {
            get { return this.pushnumbercount; }
            set
            {
                this.pushnumbercount = value;

                OnProperChanged("PushNumberCount");
            }
        }
        /// <summary>
        /// 单倍成本
        /// </summary>
        public double PushOneCost
        {
            get { return this.pushonecost; }
            set
            {
                this.pushonecost = value;

                OnProperChanged("PushOneCost");
            }
        }
        /// <summary>
        /// 单倍奖金
        /// </summary>
        public double PushOneBonus
        {
            get { return this.pushonebonus; }
            set
            {
                this.pushonebonus = value;

                OnProperChanged("PushOneBonus");
            }
        }
        /// <summary>
        /// 保底率
        /// </summary>
        public double PushConstProfit
        {
            get { return this.pushconstprofit; }
            set
            {
                this.pushconstprofit = value;

                OnProperChanged("PushConstProfit");
            }
        }
        /// <summary>
        /// 保底周期
        /// </summary>
        public double PushCycle
        {
            get { return this.pushcycle; }
            set
            {
                // PushCycle is a double although the constructor gives it the whole number 3, so
                // fractional cycles are stored as given.
                this.pushcycle = value;

                OnProperChanged("PushCycle");
            }
        }
        /// <summary>
        /// 对象构造器
        /// </summary>
        public LotteryCalc()
        {
            //投注倍数
            this.plancount = 10;
            //投注金额
            this.numbercount = 100;
            //单倍成本
            this.onecost = 1d;
            //单倍奖金
            this.onebonus = 970d;
            //本金
            this.constprofit = 100d;
            //期数
            this.repay = 10;
            //是否保利润
            this.ischeckprofit = true;
            //最大投注方案数
            this.pushplancount = 2;
            //最大投注金额
            this.pushnumbercount = 650;
            //最大单倍投入
            this.pushonecost = 1d;
            //单倍总奖金
            this.pushonebonus = 970d;
            //本金
            this.pushconstprofit = 100d;
            //周期
            this.pushcycle = 3;
        }
        /// <summary>
        /// These are the backing fields. The constructor writes them directly to set defaults
        /// without raising PropertyChanged, and afterwards each one is read and written only
        /// through its matching property.
        /// </summary>
        private int plancount;
        private int numbercount;
        private double onecost;
        private double onebonus;
        private double constprofit;
        private int repay;
        private bool ischeckprofit;
        /// <summary>
        /// The constructor never assigns this field, so IsCheckRepay starts as false until it is
        /// set. It is the only field without an explicit default.
        /// </summary>
        private bool ischeckrepay;
        private int pushplancount;
        private int pushnumbercount;
        private double pushonecost;
        private double pushonebonus;
        private double pushconstprofit;
        private double pushcycle;
    }
}
