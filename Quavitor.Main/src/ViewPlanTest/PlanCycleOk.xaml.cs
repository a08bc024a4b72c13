/*
 * Lets the user set how many cycles a plan test runs, prices each cycle, and turns the result into
 * a betting record. Once the window has rendered, it clones the plan's cycle list as a backup,
 * binds the grid to the live list, and preselects a cycle count, which hands the plan to the core
 * formatter. Money edits recompute each cycle's cost and running total in place. The finish button
 * saves the number data to a cache file and fills BettingItem. On closing, a null BettingItem
 * means the test was not finished, so the live list is restored from the backup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Quavitor.Control.QuaviTordow;
using Quavitor.Core;
using Quavitor.Format;
using Quavitor.Safes;

using Quavitor.Safes.EnumTypes;

using Diagnostics;

namespace Quavitor.Main.ViewPlanTest
{
    /// <summary>
    /// PlanCycleOk.xaml 的交互逻辑
    /// </summary>
    public partial class PlanCycleOk : QuaviTordow
    {
        /// <summary>
        /// Stays null unless the finish step completes. Window_Closing reads it to decide whether
        /// to roll back, and the caller can read it after the window closes.
        /// </summary>
        internal CBettingItem BettingItem;
        /// <summary>
        /// Snapshot of the cycles taken at render time. It is put back into the plan if the window
        /// closes without finishing.
        /// </summary>
        private List<CPlanTestItem> _PlanCycleList;
        private PlanTestItem _CurPlanTestItem;
        private ICore core;

        public PlanCycleOk(PlanTestItem planTestItem)
        {
            InitializeComponent();

            _CurPlanTestItem = planTestItem;

            this.Closing += new System.ComponentModel.CancelEventHandler(Window_Closing);
            this.ContentRendered += new EventHandler(Window_ContentRendered);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (BettingItem == null)
            {
                // Swaps the edited items back for the clones, so edits made to the shared
                // PlanTestItem are discarded.
                _CurPlanTestItem.PlanTestList.Clear();

                foreach (CPlanTestItem item in _PlanCycleList)
                {
                    _CurPlanTestItem.PlanTestList.Add(item);
                }

                _PlanCycleList.Clear();
            }
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Cloning each item keeps the backup independent of edits made through the grid, which
            // is bound to the original list.
            _PlanCycleList = _CurPlanTestItem.PlanTestList.Select(a => (CPlanTestItem)a.Clone()).ToList<CPlanTestItem>();

            core = new CoreMeth();

            DG_CycleItemList.ItemsSource = _CurPlanTestItem.PlanTestList;
            this.DG_CycleItemList.LoadingRow += (s, args) => args.Row.Header = args.Row.GetIndex() + 1;

            // Offers 50 choices, and item i shows cycle number i+1.
            CB_PlanCycleList.ItemsSource = Enumerable.Range(0, 50).Select(a => string.Format("第{0}期", a + 1));
            CB_PlanCycleList.SelectionChanged += new SelectionChangedEventHandler(CB_PlanCycleList_SelectionChanged);

            // Preselects the existing cycle count: 3 items give index 2 (3 cycles), and an empty
            // list gives index 0 (1 cycle). The handler is already attached, so this selection
            // runs FormatPlanTestCycle.
            int selectIndex = _CurPlanTestItem.PlanTestList.Count;
            if (selectIndex < 1)
            {
                selectIndex = 0;
            }
            else
            {
                selectIndex = selectIndex - 1;
            }
            CB_PlanCycleList.SelectedIndex = selectIndex;
        }

        private void CB_PlanCycleList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Converts the 0-based index to a cycle count. A cleared selection gives -1+1=0 and is
            // skipped.
            int index = CB_PlanCycleList.SelectedIndex + 1;
            if (index >= 1)
            {
                core.FormatPlanTestCycle(_CurPlanTestItem, index);
            }
        }

        private void TB_Money_TextChanged(object sender, TextChangedEventArgs e)
        {
            double singleStakePrice = 0;// 每注价格

            // Unit price per stake by bonus mode. An unknown mode prices at 0, so every cycle's
            // money becomes 0.
            switch (_CurPlanTestItem.BonusType)
            {
                case EBonusType.元模式:
                    singleStakePrice = 1.0;
                    break;
                case EBonusType.角模式:
                    singleStakePrice = 0.1;
                    break;
                case EBonusType.分模式:
                    singleStakePrice = 0.01;
                    break;
                default:
                    singleStakePrice = 0;
                    break;
            }

            double moneySum = 0;

            int stakeCount = 0;

            // DinMa types count each non-empty number across rows, so rows ["1","","3"] and ["2"]
            // give 3 stakes. Other types count one stake per row.
            if (_CurPlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_DinWei || _CurPlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_BuDinWei)
            {
                stakeCount = _CurPlanTestItem.ResourceData.Select(a => a.Count(b => !string.IsNullOrEmpty(b))).Sum();
            }
            else
            {
                stakeCount = _CurPlanTestItem.ResourceData.Count;
            }

            foreach (CPlanTestItem item in _CurPlanTestItem.PlanTestList)
            {
                // For example, 5 stakes, 元 mode (1.0), 2 positions and multiple 3 give 5*1.0*2*2*3
                // = 60.
                item.Money = stakeCount * singleStakePrice * 2 * _CurPlanTestItem.TestPositionList.Count * item.PlanMultiple;

                moneySum += item.Money;

                // Running total up to this cycle: costs of 60 and 120 give sums of 60 and 180.
                item.MoneySum = moneySum;
            }
        }

        private void bt_TestStrategyFinish_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The "n" format gives 32 hex digits with no hyphens. The same id names the cache
                // file and the betting record.
                var id = Guid.NewGuid().ToString("n");

                List<string> types = new List<string>();

                int betCount = 0;

                // This type stores its position rows in one line, rows split by ";" and numbers by ",",
                // as the bet settlement and BettingDetails read it. Other types
                // keep one string per row.
                if (_CurPlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_DinWei)
                {
                    types = new List<string>();

                    types.Add(string.Join(";", this._CurPlanTestItem.ResourceData.Select(a => string.Join(",", a))));
                }
                else
                {
                    types = _CurPlanTestItem.ResourceData.Select(a => string.Join(",", a)).ToList<string>();
                }

                ICacheInfo FileHelper = new CacheInfo();

                string filePath = FileHelper.SavePlanTestCacheFile(_CurPlanTestItem.ChoiceTestItem, types, id);

                // Same stake-count rule as in TB_Money_TextChanged.
                if (_CurPlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_DinWei || _CurPlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_BuDinWei)
                {
                    betCount = _CurPlanTestItem.ResourceData.Select(a => a.Count(b => !string.IsNullOrEmpty(b))).Sum();
                }
                else
                {
                    betCount = this._CurPlanTestItem.ResourceData.Count;
                }

                // 创建投注信息
                BettingItem = new CBettingItem();

                BettingItem.Id = id;

                BettingItem.WriteDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                BettingItem.PlanTestType = _CurPlanTestItem.ChoiceTestItem;

                BettingItem.BettingPositions = _CurPlanTestItem.TestPositionList.ToArray().ToList();

                BettingItem.BettingDataFilePath = filePath;

                BettingItem.BettingDataCount = betCount;

                BettingItem.IsTestComplete = false;

                BettingItem.BonusType = _CurPlanTestItem.BonusType;

                BettingItem.WinOrLossMoney = 0;

                // Clones the cycles so the record keeps its own copies, apart from the live list.
                BettingItem.BettingTestInfo = this._CurPlanTestItem.PlanTestList.Select(a => (CPlanTestItem)a.Clone()).ToList();

                // BettingItem is now set, so Window_Closing skips the rollback.
                this.Close();
            }
            catch (Exception)
            {
                // Any exception while building the data or saving the file keeps the window open
                // and shows a tip asking the user to recheck the bet content.
                TipPopup.DisplayTip("请再次核对投注内容是否正确", this);
            }
        }
    }
}
