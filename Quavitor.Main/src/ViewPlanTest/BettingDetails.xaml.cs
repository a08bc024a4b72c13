/*
 * A window that shows one CBettingItem. Once its content is rendered, it binds the item, lists the
 * item's BettingTestInfo in a grid with 1-based row numbers, and fills a text box from the item's
 * cache file. For DinMa_DinWei tests, the first cached line is split into fields, and each field
 * is labelled with a DinMa_DinWei_ position; other test types show the raw lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Control.QuaviTordow;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Format;

namespace Quavitor.Main.ViewPlanTest
{
    /// <summary>
    /// BettingDetails.xaml 的交互逻辑
    /// </summary>
    public partial class BettingDetails : QuaviTordow
    {
        CBettingItem _pCBettingItem;

        public BettingDetails(CBettingItem cBettingItem)
        {
            InitializeComponent();

            if (cBettingItem != null) _pCBettingItem = cBettingItem;

            this.ContentRendered += (sender, e) =>
                {
                    this.DataContext = _pCBettingItem;
                    DG_CycleItemList.ItemsSource = _pCBettingItem.BettingTestInfo;

                    EventHandler<DataGridRowEventArgs> eh = null;
                    eh = (object a, DataGridRowEventArgs args) =>
                    {
                        // GetIndex is zero-based, so the first row shows 1.
                        args.Row.Header = args.Row.GetIndex() + 1;
                    };

                    DG_CycleItemList.LoadingRow += eh;

                    string reString = string.Empty;
                    ICacheInfo cacheInfo = new CacheInfo();
                    List<string> lstStr = cacheInfo.ReadCacheFile(_pCBettingItem.BettingDataFilePath);

                    // Other test types, or an empty cache file, show every line joined by
                    // newlines.
                    if (_pCBettingItem.PlanTestType != EChoicePlanTestItem.DinMa_DinWei || lstStr.Count < 1)
                    {
                        TB_ResourceData.Text = string.Join(Environment.NewLine, lstStr);
                        return;
                    }

                    string[] arr = lstStr[0].Split(new char[] { ';' });
                    // Only the first cached line is used, and it needs at least five ';'-separated
                    // fields.
                    if (arr.Length < 5) return;

                    List<EPlanTestPosition> lstPositon = Enum.GetNames(typeof(EPlanTestPosition)).Where(t => t.Contains("DinMa_DinWei_")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();
                    // Field i goes with position i in Enum.GetNames order; for "a;b;c;d;e", the
                    // first position gets "a".
                    for (int i = 0; i < lstPositon.Count; i++)
                    {
                        reString += String.Format("计划测试数据:{0}{1}投注数据:{2}{3}", lstPositon[i].ToDescription(), Environment.NewLine, arr[i], Environment.NewLine);
                    }

                    TB_ResourceData.Text = reString;
                };
        }
    }
}
