/*
 * Compares a value with a target under an EPlanSearchOption, counts runs of won or lost plans, and
 * multiplies seed parts without leaving int range.
 */
namespace PlanSearch2
{
    using Quavitor.Safes.ClassTypes;
    using Quavitor.Safes.EnumTypes;
    using System.Collections.Generic;

    /* 投注計算 Method */
    class StreakCalculator
    {
        /// <summary>
        /// SmallAndEqual holds when value is at most target, and BigAndEqual when it is at least
        /// target. Equal compares exactly, and any other option gives false.
        /// </summary>
        internal static bool MatchesSearchOption(EPlanSearchOption option, int target, double value)
        {
            switch (option)
            {
                case EPlanSearchOption.SmallAndEqual: return value <= target;
                case EPlanSearchOption.Equal: return value == target;
                case EPlanSearchOption.BigAndEqual: return value >= target;
            }

            return false;
        }

        /// <summary>
        /// Counts consecutive plans whose IsWin equals isWin, and a null IsWin never matches. The
        /// maximum is updated only when a non-matching plan ends a run. For example win, win, loss,
        /// win gives 2 for wins.
        /// </summary>
        internal static int MaxStreak(List<CPlanData> plans, bool isWin)
        {
            /* 過濾最大連勝, 或最大連輸筆數 */
            var o_MaxStreak = 0;
            var n_Streak = 0;
            for (var i = 0; i < plans.Count; i++)
            {
                if (plans[i].IsWin == isWin)
                {
                    n_Streak++;
                }
                else
                {
                    o_MaxStreak = n_Streak > o_MaxStreak ? n_Streak : o_MaxStreak;
                    n_Streak = 0;
                }
            }

            return o_MaxStreak;
        }

        /// <summary>
        /// Starts at the second-to-last plan and counts back until IsWin differs. The last entry,
        /// which in GeneratePlans' list is the open plan, is never counted. An empty or one-entry
        /// list gives 0.
        /// </summary>
        internal static int TrailingStreak(List<CPlanData> plans, bool isWin)
        {
            /* 目前連勝, 或目前連輸筆數 */
            var o_Streak = 0;
            for (var i = plans.Count - 2; i > -1; i--)
            {
                if (plans[i].IsWin != isWin)
                {
                    break;
                }

                o_Streak++;
            }

            return o_Streak;
        }

        /// <summary>
        /// Gives the same result as MatchesSearchOption for every option, with false for options
        /// not listed.
        /// </summary>
        internal static bool EvaluateSearchOption(EPlanSearchOption option, int target, double value)
        {
            switch (option)
            {
                case EPlanSearchOption.SmallAndEqual:
                    if (value <= target)
                    {
                        return true;
                    }

                    break;

                case EPlanSearchOption.Equal:
                    if (value == target)
                    {
                        return true;
                    }

                    break;

                case EPlanSearchOption.BigAndEqual:
                    if (value >= target)
                    {
                        return true;
                    }

                    break;
            }

            return false;
        }

        /* 乘法運算的溢位處理 */
        internal static int MultiplyClamped(int left, int right)
        {
            long q_Check;
            string q_Str;

            // Widening to long before multiplying keeps the product of two ints exact.
            q_Check = (long)left * right;
            // Above int.MaxValue only the last nine decimal digits are kept, and these always fit
            // in an int. For example 100000 * 30000 = 3000000000 keeps 000000000, which is 0.
            if ((q_Check > int.MaxValue))
            {
                q_Str = q_Check.ToString();
                return int.Parse(q_Str.Substring(q_Str.Length - 9, 9));
            }

            return (int)q_Check;
        }
    }
}
