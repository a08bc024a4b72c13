using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Quavitor.Safes
{
    /// <summary>
    /// 菜单-计划决策（同 MenuPlanTest 的形状）
    /// </summary>
    public class MenuPlan
    {
        /// <summary>
        /// Raised with a null sender, so handlers cannot use sender.
        /// </summary>
        public event EventHandler FormulaComplete;

        private ObservableCollection<TabItem> _AllPlanItems;

        private List<CSendsList> _PlanBetQQSendsList;

        private SendPlanBetSetUp _QQSendPlanBetSetUp;

        /// <summary>
        /// 计划页集合
        /// </summary>
        public ObservableCollection<TabItem> AllPlanItems
        {
            get
            {
                return _AllPlanItems;
            }
            set
            {
                _AllPlanItems = value;
            }
        }

        /// <summary>
        /// 当前计划页序号
        /// </summary>
        public int NowPlanItemIndex { get; set; }

        /// <summary>
        /// 计划分组显示
        /// </summary>
        public bool PlanGroupNumb { get; set; }

        public List<CSendsList> PlanBetQQSendsList
        {
            get
            {
                return _PlanBetQQSendsList;
            }
            set
            {
                _PlanBetQQSendsList = value;
            }
        }

        public SendPlanBetSetUp QQSendPlanBetSetUp
        {
            get
            {
                return _QQSendPlanBetSetUp;
            }
            set
            {
                _QQSendPlanBetSetUp = value;
            }
        }

        /// <summary>
        /// Write-only trigger, like MenuPlanTest.IsQQSendPlanTestSetUpChanged: setting true raises
        /// FormulaComplete with a null sender once every plan tab has searched again.
        /// </summary>
        public bool FormulaUpComplete
        {
            set
            {
                // Setting false does nothing. There is no getter, so the property keeps no state.
                if (value)
                {
                    if (null != this.FormulaComplete)
                    {
                        this.FormulaComplete(null, new EventArgs());
                    }
                }
            }
        }

        //本类构造函数
        public MenuPlan()
        {
            // All three are created here, so callers can add to them without null checks. The
            // setters still allow replacing them.
            this.AllPlanItems = new ObservableCollection<TabItem>();

            this.QQSendPlanBetSetUp = new SendPlanBetSetUp();

            this.PlanBetQQSendsList = new List<CSendsList>();
        }
    }
}
