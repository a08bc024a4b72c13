/*
 * WPF value converters that turn lottery-plan and status values into display text for bindings.
 * Each converter casts the bound value straight to the type it expects, so a value of another type
 * throws. ConvertChartAnalyUserUse maps "是"/"否" text to a bool and back. ConvertPlanTestInfo picks
 * what to show from the binding's ConverterParameter, and both it and ConvertBettingPositions turn
 * enum values into text with PublicExtendedFun.ToDescription. The converters keep no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System.Windows;

namespace Quavitor.Core.Converters
{
    /// <summary>
    /// 转换图表用户开奖报表使用查看 是否
    /// </summary>
    public class ConvertChartAnalyUserUse : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value other than the exact string "是" gives false, including null and "否"; the
            // comparison is ordinal and case-sensitive.
            bool ok = (value != null && value.ToString().Equals("是"));
            return ok;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws if value is null or not a bool; false becomes "否" and true becomes
            // "是".
            bool ok = (bool)value;
            return ok == false ? "否" : "是";
        }

        #endregion
    }

    /// <summary>
    /// 转换QQ状态量
    /// </summary>
    public class ConvertQQStateBoolToStr : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast accepts null or a boxed bool; null falls through both checks and shows
            // "未知", false shows "在线" and true shows "不在线".
            bool? state = (bool?)value;
            if (state == false)
                return "在线";
            if (state == true)
                return "不在线";
            return "未知";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The text is passed back unchanged, not mapped back to a bool.
            return value;
        }

        #endregion
    }

    /// <summary>
    /// 转换计划状态取押注情况
    /// </summary>
    public class ConvertPlanTestInfo : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string val = string.Empty;
            // A null value makes the list null, so every action except an unknown one throws on
            // the first member access.
            List<CPlanTestItem> tests = (List<CPlanTestItem>)value;

            int lastIndex = -1;
            // parameter must not be null or ToString throws; an action not matched below leaves
            // the result empty.
            string action = parameter.ToString();
            switch (action)
            {
                case "FirstAndLast":
                    // Three items with issues A, B and C give "A-C"; one item gives just its
                    // issue, and an empty list gives an empty string.
                    if (tests.Count >= 2)
                    {
                        val = string.Format("{0}-{1}",
                            tests.First().PlanIssue, tests.Last().PlanIssue);
                    }
                    else if (tests.Count == 1)
                    {
                        val = tests.First().PlanIssue;
                    }
                    break;
                case "Count":
                    // An empty list shows "0".
                    val = tests.Count.ToString();
                    break;
                case "Multiples":
                    // Multiples are joined with "、", so items with multiples 1, 2 and 4 give
                    // "1、2、4"; an empty list gives an empty string.
                    val = string.Join("、", tests.Select(a => a.PlanMultiple));
                    break;
                case "IndexAndState":
                    // Finished when no item waits, so an empty list also shows "已完成".
                    if (tests.Count(a => a.PlanState != ELotteryPlanState.Wait) >= tests.Count)
                    {
                        val = "已完成";
                    }
                    else if ((lastIndex = tests.FindIndex(a => a.PlanState == ELotteryPlanState.Wait)) >= 0)
                    {
                        // FindIndex is zero-based, so a waiting item at index 0 shows "第1期".
                        val = string.Format("第{0}期", lastIndex + 1);
                    }
                    else
                    {
                        // Not reached: the branch above takes any waiting item. Without one,
                        // FindIndex gives -1 and the text reads "待第0期".
                        lastIndex = tests.FindIndex(a => a.PlanState == ELotteryPlanState.Wait);
                        val = string.Format("待第{0}期", lastIndex + 1);
                    }
                    break;
                case "BetState":
                    // Only the first waiting item's positions are shown; with none, the text stays
                    // empty.
                    CPlanTestItem item = tests.FirstOrDefault(a => a.PlanState == ELotteryPlanState.Wait);
                    if (item != null)
                    {
                        // Each winning position becomes its description text, and the texts are
                        // joined with commas.
                        List<string> poss = item.WinPositions.Select(a => PublicExtendedFun.ToDescription(a)).ToList();
                        val = string.Join(",", poss);
                    }
                    break;
            }
            return val;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning null makes this a one-way converter.
            return null;
        }

        #endregion
    }

    /// <summary>
    /// 押注位置
    /// </summary>
    public class ConvertBettingPositions : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value makes Select throw ArgumentNullException, while an empty list gives an
            // empty string.
            List<EPlanTestPosition> val = (List<EPlanTestPosition>)value;
            var infoVals = val.Select(a => PublicExtendedFun.ToDescription(a)).ToList();
            // Two positions give their two descriptions separated by a comma, with no space.
            return string.Join(",", infoVals);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion

    }


}
