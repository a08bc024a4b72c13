/*
 * Reads a saved plan-test XML file into an existing PlanTestItem, overwriting its fields and lists
 * in place. ImportPlanTest builds the file path from the item's current ChoiceTestItem and loads
 * the root element. It then reads the item's selection, group and bonus type from root attributes.
 * Next come the position list and the multiple schedule, and last the betting records with their
 * per-issue rows and win positions. Each value is applied only when its attribute or element is
 * present and parses; otherwise the item keeps its prior value, and unparseable list entries are
 * skipped rather than failing the load.
 */
using System;
using System.Xml.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using AttributeWriter;
using CacheNamespace;

namespace PlanTestImport
{
    internal class PlanTestXmlLoader
    {
        /// <summary>
        /// The argument is cast to PlanTestItem, so any other type throws InvalidCastException. A
        /// null argument passes the cast and then throws NullReferenceException when the path is
        /// built.
        /// </summary>
        internal static bool ImportPlanTest(object planItem)
        {
            PlanTestItem plan = (PlanTestItem)planItem;
            // The file name comes from ChoiceTestItem as it stands before import, joined to the
            // folder with a fixed backslash. For folder F and a value named X the path is
            // "F\X.xml"; the attribute read below may then change ChoiceTestItem, but the path has
            // already been chosen.
            String path = String.Format("{0}\\{1}.xml", App.QuavitorPathProject._PlanTestItemFolderPath, plan.ChoiceTestItem);
            
            XElement root = ElementAppender.LoadXml(path);

            // When LoadXml yields no root, the item is left untouched and the method returns
            // false.
            if (root != null)
            {
                string ItemStr = ValueParser.ParseString(root.Attribute("单项名称"));

                EChoicePlanTestItem i;
                // Enum.TryParse here is case-sensitive and also accepts numeric text. "3" succeeds
                // with value 3 even when no member has that value, while an unknown name leaves
                // ChoiceTestItem unchanged.
                if (ItemStr != null && Enum.TryParse(ItemStr, out i))
                {
                    plan.ChoiceTestItem = i;
                }
                string GroupStr = ValueParser.ParseString(root.Attribute("检测单项分组名"));

                EChoicePlanTestItem_Group g;
                if (GroupStr != null && Enum.TryParse(GroupStr, out g))
                {
                    plan.ChoiceTestItemGroupName = g;
                }
                String s = ValueParser.ParseString(root.Attribute("奖金类型"));
                EBonusType t;

                if (s != null && Enum.TryParse(s, out t))
                {
                    plan.BonusType = t;

                }

                // The position list is cleared only when this element exists, so a file without it
                // keeps the item's previous positions. Child values that match no
                // EPlanTestPosition name are dropped.
                XElement p = root.Element("位置");
                if (p != null)
                {
                    plan.TestPositionList.Clear();

                    EPlanTestPosition position;
                    foreach (XElement x in p.Elements())
                    {
                        string str = x.Value;

                        if (str != null && Enum.TryParse(str, out position))
                        {
                            plan.TestPositionList.Add(position);
                        }
                    }
                }
                p = root.Element("倍数");
                if (p != null)
                {
                    // The list is cleared as soon as the element exists, even if the attribute
                    // below is missing, which leaves PlanTestList empty.
                    plan.PlanTestList.Clear();

                    string str = ValueParser.ParseString(p.Attribute("投注计划"));
                    if (str != null)
                    {
                        // Each comma-separated piece that parses as an Int32 becomes a new
                        // CPlanTestItem with only PlanMultiple set. For "1,2,,x,4" the empty and
                        // "x" pieces are dropped, giving three entries: 1, 2 and 4. The list can
                        // therefore be shorter than the piece count.
                        string[] strs = str.Split(',');
                        int multiple;
                        for (int n = 0; n < strs.Length; n++)
                        {
                            if (Int32.TryParse(strs[n], out multiple))
                            {
                                CPlanTestItem y = new CPlanTestItem();
                                y.PlanMultiple = multiple;
                                plan.PlanTestList.Add(y);
                            }
                        }
                    }

                }
                p = root.Element("记录列表");
                if (p != null)
                {
                    // Records replace the whole BettingTestList. Each child builds a fresh
                    // CBettingItem, so a field whose attribute is absent keeps that new object's
                    // default, not a value from the previous list.
                    plan.BettingTestList.Clear();

                    foreach (XElement x in p.Nodes())
                    {
                        CBettingItem bi = new CBettingItem();
                        String ss = ValueParser.ParseString(x.Attribute("GuiID"));

                        if (ss != null)
                        {
                            bi.Id = ss;
                        }
                        // The write time is stored as the raw attribute string without any date
                        // parsing.
                        ss = ValueParser.ParseString(x.Attribute("记录文件时间"));
                        if (ss != null)
                        {
                            bi.WriteDateTime = ss;
                        }
                        ss = ValueParser.ParseString(x.Attribute("记录计划类型"));

                        EChoicePlanTestItem ECPTI;

                        if (ss != null && Enum.TryParse(ss, out ECPTI))
                        {
                            bi.PlanTestType = ECPTI;
                        }
                        ss = ValueParser.ParseString(x.Attribute("记录文件路径"));
                        if (ss != null)
                        {
                            bi.BettingDataFilePath = ss;
                        }

                        // The stored count is taken as written and is not compared with the number
                        // of data rows read further down.
                        int? nn = ValueParser.ParseInt(x.Attribute("记录数量"));
                        if (nn.HasValue)
                        {
                            bi.BettingDataCount = nn.Value;
                        }
                        ss = ValueParser.ParseString(x.Attribute("奖金类型"));

                        EBonusType ebt;
                        if (ss != null && Enum.TryParse(ss, out ebt))
                        {
                            bi.BonusType = ebt;
                        }
                        bool? b = ValueParser.ParseBool(x.Attribute("是否完成"));
                        if (b.HasValue)
                        {
                            bi.IsTestComplete = b.Value;
                        }

                        ss = ValueParser.ParseString(x.Attribute("状态"));

                        ELotteryPlanState elps;

                        if (ss != null && Enum.TryParse(ss, out elps))
                        {
                            bi.PlanCycleState = elps;
                        }

                        // Current and cumulative profit are read independently; neither is
                        // recomputed from the other or from the rows.
                        double? d = ValueParser.ParseDouble(x.Attribute("当前盈亏"));
                        if (d.HasValue)
                        {
                            bi.WinOrLossMoney = d.Value;
                        }
                        d = ValueParser.ParseDouble(x.Attribute("累计盈亏"));
                        if (d.HasValue)
                        {
                            bi.WinOrLossMoneySum = d.Value;
                        }


                        // Test positions for this record follow the same rule as the root position
                        // list: the list is cleared and refilled only if the child element exists,
                        // and names that don't parse are skipped.
                        XElement xxx = x.Element("测试位置");

                        if (xxx != null)
                        {
                            bi.BettingPositions.Clear();
                            foreach (XElement xx in xxx.Elements())
                            {
                                EPlanTestPosition ETPP;

                                ss = xx.Value;
                                if (ss != null && Enum.TryParse(ss, out ETPP))
                                {
                                    bi.BettingPositions.Add(ETPP);
                                }
                            }

                        }
                        // Each child of the data list is one issue row, built as a new
                        // CPlanTestItem whose fields are all optional.
                        xxx = x.Element("数据列表");

                        if (xxx != null)
                        {
                            bi.BettingTestInfo.Clear();
                            foreach (XElement xx in xxx.Elements())
                            {
                                CPlanTestItem ecp = new CPlanTestItem();
                                ss = ValueParser.ParseString(xx.Attribute("期号"));
                                if (ss != null)
                                {
                                    ecp.PlanIssue = ss;
                                }
                                nn = ValueParser.ParseInt(xx.Attribute("倍数"));
                                if (nn.HasValue)
                                {
                                    ecp.PlanMultiple = nn.Value;
                                }
                                d = ValueParser.ParseDouble(xx.Attribute("金额"));

                                if (d.HasValue)
                                {
                                    ecp.Money = d.Value;
                                }

                                d = ValueParser.ParseDouble(xx.Attribute("累计金额"));

                                if (d.HasValue)
                                {
                                    ecp.MoneySum = d.Value;
                                }
                                ss = ValueParser.ParseString(xx.Attribute("状态"));

                                if (ss != null)
                                {
                                    // The initial default is overwritten by TryParse's out value
                                    // either way, but PlanState is assigned only when parsing
                                    // succeeds.
                                    ELotteryPlanState elpss = default(ELotteryPlanState);

                                    if (Enum.TryParse(ss, out elpss))
                                    {
                                        ecp.PlanState = elpss;
                                    }
                                }

                                ss = ValueParser.ParseString(xx.Attribute("开奖号"));

                                if (ss != null)
                                {
                                    ecp.OpenLottery = ss;
                                }

                                ss = ValueParser.ParseString(xx.Attribute("发送期号"));

                                if (ss != null)
                                {
                                    ecp.PlanSendDisIssue = ss;
                                }
                                ss = ValueParser.ParseString(xx.Attribute("发送结果"));

                                if (ss != null)
                                {
                                    ecp.PlanSendDisLottery = ss;
                                }

                                nn = ValueParser.ParseInt(xx.Attribute("中奖注数"));
                                if (nn.HasValue)
                                {
                                    ecp.WinLength = nn.Value;
                                }

                                d = ValueParser.ParseDouble(xx.Attribute("中奖金额"));
                                if (d.HasValue)
                                {
                                    ecp.WinMoney = d.Value;
                                }

                                d = ValueParser.ParseDouble(xx.Attribute("当前盈亏"));
                                if (d.HasValue)
                                {
                                    ecp.WinOrLossMoney = d.Value;
                                }
                                // Win positions for the row are read the same way as the other
                                // position lists, cleared only when the element is present.
                                XElement pos = xx.Element("位置列表");

                                if (pos != null)
                                {
                                    ecp.WinPositions.Clear();
                                    foreach (XElement xx_ in pos.Elements())
                                    {
                                        EPlanTestPosition ETPP;

                                        ss = xx_.Value; 

                                        if (ss != null && Enum.TryParse(ss, out ETPP))
                                        {
                                            ecp.WinPositions.Add(ETPP);
                                        }
                                    }
                                }
                                // A row is added even when none of its attributes parsed, so an
                                // empty child yields a row with default values. Rows keep document
                                // order.
                                bi.BettingTestInfo.Add(ecp);
                            }
                        }
                        // The record is added after all its rows are collected, whatever
                        // individual fields failed to parse.
                        plan.BettingTestList.Add(bi);

                    }

                }
                // True only means a root element was obtained; it does not mean any particular
                // field was found or parsed.
                return true;
            }
            else
                return false;
        }
    }
}
