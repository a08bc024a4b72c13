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
            // Passing anything other than a PlanTestItem throws InvalidCastException here, and a
            // null item fails at the first property read below.
            PlanTestItem testItem = (PlanTestItem)item;

            XElement pt = new XElement("PlanTest",
                                      new XAttribute("LotteryType", testItem.ChoiceTestItem),
                                      new XAttribute("PlanType", testItem.ChoiceTestItemGroupName),
                                      new XAttribute("BonusType", testItem.BonusType));

            XElement position = new XElement("Position");
            foreach (EPlanTestPosition p in testItem.TestPositionList)
                position.Add(new XElement("Item", p));

            pt.Add(position);

            // WayGroup joins the multipliers in PlanTestList order, for example multiples 1, 2 and
            // 4 give "1,2,4"; an empty list gives an empty attribute.
            XElement planItem1 = new XElement("PlanItem", new XAttribute("WayGroup",
                string.Join(",", testItem.PlanTestList.Select(i => i.PlanMultiple))));

            pt.Add(planItem1);

            XElement betting = new XElement("Betting");

            // Each bet repeats its own positions and per-issue data, so the file grows with bets
            // times issues.
            foreach (CBettingItem item1 in testItem.BettingTestList)
            {
                var planItem = new XElement("Item", new XAttribute("Code", item1.Id),
                                           new XAttribute("CreateTime", item1.WriteDateTime),
                                           new XAttribute("Type", item1.PlanTestType),
                                           new XAttribute("DataFile", item1.BettingDataFilePath),
                                           new XAttribute("Count", item1.BettingDataCount),
                                           new XAttribute("Bonus", item1.BonusType),
                                           new XAttribute("IsEnd", item1.IsTestComplete),
                                           new XAttribute("CycleState", item1.PlanCycleState),
                                           new XAttribute("Money", item1.WinOrLossMoney),
                                           new XAttribute("SumMoney", item1.WinOrLossMoneySum));

                XElement position1 = new XElement("Position");

                foreach (EPlanTestPosition p in item1.BettingPositions)
                {
                    XElement pi = new XElement("Item", p);
                    position1.Add(pi);
                }

                planItem.Add(position1);

                XElement planData = new XElement("PlanTestItemData");

                foreach (CPlanTestItem item2 in item1.BettingTestInfo)
                {
                    XElement pti = new XElement("Item",
                                               new XAttribute("Issues", item2.PlanIssue),
                                               new XAttribute("WayGroup", item2.PlanMultiple),
                                               new XAttribute("BetMoney", item2.Money),
                                               new XAttribute("SumMoney", item2.MoneySum),
                                               new XAttribute("State", item2.PlanState),
                                               new XAttribute("OpenLis", item2.OpenLottery),
                                               new XAttribute("SendIs", item2.PlanSendDisIssue),
                                               new XAttribute("SendLis", item2.PlanSendDisLottery),
                                               new XAttribute("WinLength", item2.WinLength),
                                               new XAttribute("WinMoney", item2.WinMoney),
                                               new XAttribute("Money", item2.WinOrLossMoney));
                    // WinPosition is written for every issue, empty when nothing won, so readers
                    // can always expect the element.
                    XElement winPosition = new XElement("WinPosition");
                    foreach (EPlanTestPosition p in item2.WinPositions)
                        winPosition.Add(new XElement("Item", p));
                    pti.Add(winPosition);

                    planData.Add(pti);
                }

                planItem.Add(planData);
                betting.Add(planItem);
            }

            pt.Add(betting);

            // The folder path and the lottery type are joined with no separator, so the folder
            // path must end with one; the same lottery type always yields the same file name.
            string d = string.Format("{0}{1}.DLL", Quavitor.Safes.App.QuavitorPathProject._PlanTestItemFolderPath, testItem.ChoiceTestItem);
            AttributeWriter.ElementAppender.EtI8YXAo7(pt, d);
            // The only return is true; any failure while building or writing surfaces as an
            // exception.
            return true;
        }
    }
}
