/*
 * Turns a plan-test item into an XML tree and saves it to a file named after its test item. The
 * root holds the item's name, group name and bonus type as attributes. It then nests the test
 * positions, a comma-joined list of plan multiples, and a record list. Each betting record in that
 * list holds its own positions and a data list of per-issue entries, and each entry holds its win
 * positions. The whole tree is built in memory before a single save call at the end.
 */
using System.Linq;
using System.Xml.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace PlanTestExport
{
    internal class PlanTestXmlBuilder
    {
        /// <summary>
        /// 将方案追号对象装换为Xml
        /// </summary>
        internal static bool ExportPlanTest(object item)
        {
            // The direct cast throws if item is not a PlanTestItem, and a null item fails on the
            // first property read below.
            PlanTestItem testItem = (PlanTestItem)item;

            XElement pt = new XElement("PlanTest",
                                      new XAttribute("单项名称", testItem.ChoiceTestItem),
                                      new XAttribute("检测单项分组名", testItem.ChoiceTestItemGroupName),
                                      new XAttribute("奖金类型", testItem.BonusType));

            XElement position = new XElement("位置");
            // Each enum value becomes the text of its own Item element, in list order.
            foreach (EPlanTestPosition p in testItem.TestPositionList)
                position.Add(new XElement("Item", p));

            pt.Add(position);

            // Multiples 1, 2 and 4 give the attribute value "1,2,4"; an empty PlanTestList gives
            // an empty string.
            XElement planItem1 = new XElement("倍数", new XAttribute("投注计划",
                string.Join(",", testItem.PlanTestList.Select(i => i.PlanMultiple))));

            pt.Add(planItem1);

            XElement betting = new XElement("记录列表");

            foreach (CBettingItem item1 in testItem.BettingTestList)
            {
                // XAttribute rejects a null value, so any null property here, such as a missing
                // file path, aborts the export with an exception.
                var planItem = new XElement("Item", new XAttribute("GuiID", item1.Id),
                                           new XAttribute("记录文件时间", item1.WriteDateTime),
                                           new XAttribute("记录计划类型", item1.PlanTestType),
                                           new XAttribute("记录文件路径", item1.BettingDataFilePath),
                                           new XAttribute("记录数量", item1.BettingDataCount),
                                           new XAttribute("奖金类型", item1.BonusType),
                                           new XAttribute("是否完成", item1.IsTestComplete),
                                           new XAttribute("状态", item1.PlanCycleState),
                                           new XAttribute("当前盈亏", item1.WinOrLossMoney),
                                           new XAttribute("累计盈亏", item1.WinOrLossMoneySum));

                XElement position1 = new XElement("测试位置");

                foreach (EPlanTestPosition p in item1.BettingPositions)
                {
                    XElement pi = new XElement("Item", p);
                    position1.Add(pi);
                }

                planItem.Add(position1);

                XElement planData = new XElement("数据列表");

                // An empty BettingTestInfo still yields an empty data-list element, so readers
                // always find that node.
                foreach (CPlanTestItem item2 in item1.BettingTestInfo)
                {
                    XElement pti = new XElement("Item",
                                               new XAttribute("期号", item2.PlanIssue),
                                               new XAttribute("倍数", item2.PlanMultiple),
                                               new XAttribute("金额", item2.Money),
                                               new XAttribute("累计金额", item2.MoneySum),
                                               new XAttribute("状态", item2.PlanState),
                                               new XAttribute("开奖号", item2.OpenLottery),
                                               new XAttribute("发送期号", item2.PlanSendDisIssue),
                                               new XAttribute("发送结果", item2.PlanSendDisLottery),
                                               new XAttribute("中奖注数", item2.WinLength),
                                               new XAttribute("中奖金额", item2.WinMoney),
                                               new XAttribute("当前盈亏", item2.WinOrLossMoney));
                    XElement winPosition = new XElement("位置列表");
                    foreach (EPlanTestPosition p in item2.WinPositions)
                        winPosition.Add(new XElement("Item", p));
                    pti.Add(winPosition);

                    planData.Add(pti);
                }

                planItem.Add(planData);
                betting.Add(planItem);
            }

            pt.Add(betting);

            // The same file name PlanTestXmlLoader reads: one file per test type.
            string d = string.Format("{0}\\{1}.xml", Quavitor.Safes.App.QuavitorPathProject._PlanTestItemFolderPath, testItem.ChoiceTestItem);
            // Two items with the same ChoiceTestItem map to the same path.
            AttributeWriter.ElementAppender.SaveElement(pt, d);
            // Failures surface as exceptions, so this method never returns false.
            return true;
        }
    }
}
