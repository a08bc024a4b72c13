/*
 * Scores every three-digit lottery number against the rules selected in the current three-digit
 * narrowing project and stores the numbers that meet enough of them. RunMatching loads the
 * candidates as int digits (heZhi) and as string digits (xinTai), resets outIndex and the
 * per-candidate counter array in objIndex, then applies each rule group in a fixed order. Each
 * applied rule adds one to outIndex and one to the counter of every candidate it accepts. At the
 * end, the two error indexes set a band of accepted-rule counts, and the string form of every
 * candidate inside that band replaces the project's result list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;
using Quavitor.CpApi;
using Quavitor.Core.NumberTheory;

namespace LotteryMatching2
{
    /// <summary>
    /// Holds the state of a single run, so RunMatching must fill the fields before any Match method
    /// is called.
    /// </summary>
    internal class LotteryNarrowMatcher
    {
        /// <summary>
        /// Candidate digits as ints, one array per number. Index i here is treated as the same
        /// number as index i in xinTai and in the counter array.
        /// </summary>
        List<int[]> heZhi;
        /// <summary>
        /// The same candidates with each digit as a string, used for concatenated comparisons and
        /// for the result list.
        /// </summary>
        List<string[]> xinTai;

        object narrowThree = null;

        /// <summary>
        /// Number of rules applied in this run. Only rules that have at least one selection are
        /// counted.
        /// </summary>
        int outIndex = 0;
        /// <summary>
        /// Boxed int[] with one counter per candidate, sized from heZhi, holding how many applied
        /// rules accepted that candidate.
        /// </summary>
        object objIndex;

        #region "内部方法"

        static int DescriptionToInt(Enum value)
        {
            // The enum's description text must be a decimal integer, or int.Parse throws a
            // FormatException.
            return int.Parse(PublicExtendedFun.ToDescription(value));
        }

        static List<int> GetSelectedNumbers(IEnumerable<NarrowValue3D> values)
        {
            // Keeps the order of the selected items, for example two selected options described
            // "3" and "7" give [3, 7].
            return values.Where(c => c.IsSelect).Select(c => DescriptionToInt(c.EName)).ToList();
        }

        static List<int> GetSelectedNumbers(IEnumerable<NarrowNumMatcItem> values)
        {
            return values.Where(c => c.IsSelect).Select(c => DescriptionToInt(c.EName)).ToList();
        }

        static List<string> GetSelectedTexts(NarrowItem3D item)
        {
            // The option name with every match of resource pattern 690 removed is the text that
            // candidate pattern strings are compared with.
            return item.ValueList.Where(c => c.IsSelect)
                .Select(c => Regex.Replace(c.EName.ToString(), StringResources.ResourceStrings.GetString(690), ""))
                .ToList();
        }

        static List<ENarrow3D> GetSelectedOptions(NarrowItem3D item)
        {
            return item.ValueList.Where(c => c.IsSelect).Select(c => c.EName).ToList();
        }

        /// <summary>
        /// 选中的比例项转换为个数（第几个选项即个数）
        /// </summary>
        static List<int> GetRatioCounts(NarrowItem3D item, params ENarrow3D[] options)
        {
            var counts = new List<int>();
            // Order follows the item's selected options, not the order of the options list.
            foreach (ENarrow3D option in GetSelectedOptions(item))
            {
                // The position in the options list is the count. For DaXiaoBi_03..DaXiaoBi_30 that is
                // the number of big digits, 0 to 3. Selected options not in the list are ignored.
                int index = Array.IndexOf(options, option);
                if (index >= 0)
                    counts.Add(index);
            }
            return counts;
        }

        /// <summary>
        /// 新增一条规则，满足规则的号码计数加一
        /// </summary>
        void CountRule(Func<int[], bool> isMatch, bool isSure)
        {
            // Counted before the loop, so a rule counts toward the total even when no candidate is
            // accepted.
            outIndex++;
            int[] counts = (int[])objIndex;
            for (int i = 0; i < heZhi.Count; i++)
            {
                // When isSure is true, matching candidates score. When it is false, the rule is
                // inverted and only non-matching candidates score.
                if (isMatch(heZhi[i]) == isSure)
                    counts[i]++;
            }
        }

        /// <summary>
        /// 123 升序，321 降序
        /// </summary>
        bool IsOrdered(int[] digits, int order)
        {
            // Ascending means non-decreasing with first below last, so 1,1,2 passes but 1,1,1 and
            // 2,1,3 fail.
            if (order == 123)
            {
                if (digits.First() >= digits.Last())
                    return false;
                for (int k = 0; k < digits.Length - 1; k++)
                {
                    if (digits[k] > digits[k + 1])
                        return false;
                }
                return true;
            }
            if (order == 321)
            {
                // Descending mirrors this: non-increasing with first above last, so 5,3,3 passes.
                if (digits.First() <= digits.Last())
                    return false;
                for (int k = 0; k < digits.Length - 1; k++)
                {
                    if (digits[k] < digits[k + 1])
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 连号个数：0 无连号，2 两连号，3 三连号
        /// </summary>
        int GetConsecutiveCount(int[] digits)
        {
            // Duplicates are removed first, so 1,1,2 is checked as {1,2}.
            int[] distinct = digits.Distinct().ToArray();
            // Collects each distinct digit that has another digit one away. The break adds it only
            // once. Digits 0 and 9 are not adjacent.
            List<int> linked = new List<int>();
            for (int x = 0; x < distinct.Length; x++)
            {
                for (int y = 0; y < distinct.Length; y++)
                {
                    int diff = distinct[x] - distinct[y];
                    if (diff == 1 || diff == -1)
                    {
                        linked.Add(distinct[x]);
                        break;
                    }
                }
            }

            // No adjacent pair gives 0, for example 1,3,5.
            if (linked.Count <= 1)
                return 0;

            // Counts linked digits with neighbours on both sides. For 1,2,3 only 2 qualifies, so
            // the result is 3. For 1,2,5 none qualifies, so the result is 2. With three digits,
            // only 0, 2 or 3 can come back.
            int middleCount = 0;
            foreach (int value in linked)
            {
                int neighbours = linked.Count(other => value - other == 1 || value - other == -1);
                if (neighbours >= 2)
                    middleCount++;
            }

            switch (middleCount)
            {
                case 3:
                    return 5;
                case 2:
                    return 4;
                case 1:
                    return 3;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// 根据【两码组合】
        /// </summary>
        void MatchConnectPositions(NarrowResourceNumItem DinWei1)
        {
            // An empty list of wanted number strings means this item applies no rule.
            if (DinWei1.NarrowValue.Count < 1)
                return;

            int[] counts = (int[])objIndex;
            // Several position groups are scored by how many groups hit. If there are several
            // groups but no hit count is selected, neither branch runs and no rule is counted.
            if (DinWei1.ConnectPositions.Count > 1 && DinWei1.ValueList.Count(c => c.IsSelect) >= 1)
            {
                outIndex++;
                // Each wanted value is joined into one string, such as "12", to compare with the
                // joined candidate digits.
                List<string> values = DinWei1.NarrowValue.Select(c => string.Concat(c)).ToList();
                List<int> hitCounts = GetSelectedNumbers(DinWei1.ValueList);
                int[] hits = new int[DinWei1.ConnectPositions.Count];

                for (int i = 0; i < xinTai.Count; i++)
                {
                    for (int j = 0; j < DinWei1.ConnectPositions.Count; j++)
                    {
                        // Joins the candidate's digits at this group's positions. For candidate
                        // 1,2,3 with groups {0,1}, {0,2}, {1,2} and value "12", the parts are
                        // "12", "13", "23", giving one hit.
                        string part = string.Concat(DinWei1.ConnectPositions[j].Select(p => xinTai[i][p]));
                        hits[j] = values.Contains(part) ? 1 : 0;
                    }
                    // Candidate scores when its total hits, such as 1 above, is among the selected
                    // hit counts, or is not among them when IsSure is false.
                    if (hitCounts.Contains(hits.Sum()) == DinWei1.IsSure)
                        counts[i]++;
                }
            }
            else if (DinWei1.ConnectPositions.Count == 1)
            {
                outIndex++;
                List<string> values = DinWei1.NarrowValue.Select(c => string.Concat(c)).ToList();
                // With one group, the rule is plain membership of the joined part in the wanted
                // values.
                int[] positions = DinWei1.ConnectPositions.First();

                for (int i = 0; i < xinTai.Count; i++)
                {
                    string part = string.Concat(positions.Select(p => xinTai[i][p]));
                    if (values.Contains(part) == DinWei1.IsSure)
                        counts[i]++;
                }
            }
        }

        /// <summary>
        /// 根据【大底号码】
        /// </summary>
        void MatchResourceNumbers(NarrowResourceNumItem LianHao)
        {
            // Skipped when no numbers are listed, so an empty list adds no rule.
            if (LianHao.NarrowValue.Count < 1)
                return;

            outIndex++;
            List<string> values = LianHao.NarrowValue.Select(c => string.Concat(c)).ToList();
            int[] counts = (int[])objIndex;
            for (int i = 0; i < xinTai.Count; i++)
            {
                // Compares the whole joined candidate, for example "123", with each listed number.
                if (values.Contains(string.Concat(xinTai[i])) == LianHao.IsSure)
                    counts[i]++;
            }
        }

        /// <summary>
        /// 根据【定位】
        /// </summary>
        void MatchPosition(NarrowItem3D col1, int WeiZhi_Index)
        {
            // Selected digits allowed at this position, 0 being the first digit.
            List<int> checkKuaDu = GetSelectedNumbers(col1.ValueList);
            if (checkKuaDu.Count < 1)
                return;

            // For example, with selection {1,5} at position 0, candidate 5,0,9 matches.
            CountRule(n => checkKuaDu.Contains(n[WeiZhi_Index]), col1.IsSure);
        }

        /// <summary>
        /// 【胆码】
        /// </summary>
        void MatchDanMa(NarrowItem3D HeWei)
        {
            var valueList = GetSelectedNumbers(HeWei.ValueList);
            if (valueList.Count < 1)
                return;

            // Matches when any selected digit appears anywhere in the candidate, so selection {3}
            // matches 3,0,0.
            CountRule(n => valueList.Count(d => n.Contains(d)) >= 1, HeWei.IsSure);
        }

        /// <summary>
        /// 【胆组】
        /// </summary>
        void MatchDanZou(NumbersMatcItem ShuMa)
        {
            // Digits to look for, taken from NumberList. ValueList holds the accepted counts of
            // those digits.
            var allHasExistItems = GetSelectedNumbers(ShuMa.NumberList);
            var allcheckedItems = GetSelectedNumbers(ShuMa.ValueList);
            if (allHasExistItems.Count < 1 || allcheckedItems.Count < 1)
                return;

            // Counts how many of the listed digits occur in the candidate. With digits {1,2,3} and
            // counts {2}, 1,2,5 matches and 1,4,5 does not. This rule always uses isSure true.
            CountRule(n => allcheckedItems.Contains(allHasExistItems.Count(d => n.Contains(d))), true);
        }

        /// <summary>
        /// 【复式匹配】
        /// </summary>
        void MatchFuShiPiPen(NumberCompoundMatcItem HeWeiDaXiaoHe)
        {
            var first = GetSelectedNumbers(HeWeiDaXiaoHe.NumberList1);
            var second = GetSelectedNumbers(HeWeiDaXiaoHe.NumberList2);
            var third = GetSelectedNumbers(HeWeiDaXiaoHe.NumberList3);
            var numberMatcs = GetSelectedNumbers(HeWeiDaXiaoHe.ValueList);

            // Needs a digit choice for at least one position. A position with no choice never adds
            // to the hit count.
            if (first.Count + second.Count + third.Count < 1)
                return;
            if (numberMatcs.Count < 1)
                return;

            // Adds one for each position whose digit is in that position's list. For lists {1},
            // {2}, {9} and candidate 1,2,3 the total is 2, which must be a selected count.
            CountRule(n =>
            {
                int bMatchnum = first.Contains(n[0]) ? 1 : 0;
                bMatchnum += second.Contains(n[1]) ? 1 : 0;
                bMatchnum += third.Contains(n[2]) ? 1 : 0;
                return numberMatcs.Contains(bMatchnum);
            }, true);
        }

        #endregion

        /// <summary>
        /// Replaces the project's result list each time it runs. Rule order only affects how
        /// candidates are evaluated, not the final counts.
        /// </summary>
        internal void RunMatching()
        {
            // The project is cast to NarrowThree below, so another project type fails with
            // InvalidCastException.
            this.narrowThree = App.NarrowThreeProject;
            ICpApi cpApi = new CpApi();
            heZhi = cpApi.GetAllIntLottery(3);
            xinTai = cpApi.GetAllLottery(3);
            outIndex = 0;
            // Fresh counters for each run. They are sized from heZhi but also indexed by xinTai
            // position later.
            objIndex = new int[heZhi.Count];

            var narrowThree1 = (NarrowThree)(narrowThree);

            // Positions 0, 1 and 2 are the first, second and third digit.
            MatchPosition(narrowThree1.DinWei1, 0);
            MatchPosition(narrowThree1.DinWei2, 1);
            MatchPosition(narrowThree1.DinWei3, 2);
            MatchDanMa(narrowThree1.DanMa1);
            MatchDanMa(narrowThree1.DanMa2);
            MatchDanMa(narrowThree1.DanMa3);
            MatchDanZou(narrowThree1.DanZou1);
            MatchDanZou(narrowThree1.DanZou2);

            // 和值
            List<int> heZhiValues = GetSelectedNumbers(narrowThree1.HeZhi.ValueList);
            // Sum rule, for example 7+8+9 gives 24.
            if (heZhiValues.Count >= 1)
                CountRule(n => heZhiValues.Contains(n.Sum()), narrowThree1.HeZhi.IsSure);

            // 和尾
            List<char> heWeiValues = narrowThree1.HeWei.ValueList.Where(c => c.IsSelect)
                .Select(c => PublicExtendedFun.ToDescription(c.EName).First()).ToList();
            // Compares the first character of each selected option's description with the last
            // decimal digit of the sum, so a sum of 24 gives '4'.
            if (heWeiValues.Count >= 1)
                CountRule(n => heWeiValues.Contains(n.Sum().ToString().Last()), narrowThree1.HeWei.IsSure);

            // 跨度
            List<int> kuaDuValues = GetSelectedNumbers(narrowThree1.KuaDu.ValueList);
            // Span is largest minus smallest digit, for example 2,9,5 gives 7.
            if (kuaDuValues.Count >= 1)
                CountRule(n => kuaDuValues.Contains(n.Max() - n.Min()), narrowThree1.KuaDu.IsSure);

            // 连号
            List<ENarrow3D> lianHaoOptions = GetSelectedOptions(narrowThree1.LianHao);
            if (lianHaoOptions.Count >= 1)
            {
                // Candidate matches if any selected option's consecutive-digit count equals its
                // own. Options other than L0, L2 and L3 never match.
                CountRule(n =>
                {
                    foreach (ENarrow3D option in lianHaoOptions)
                    {
                        bool matched = false;
                        switch (option)
                        {
                            case ENarrow3D.LianHao_L0:
                                matched = GetConsecutiveCount(n) == 0;
                                break;
                            case ENarrow3D.LianHao_L2:
                                matched = GetConsecutiveCount(n) == 2;
                                break;
                            case ENarrow3D.LianHao_L3:
                                matched = GetConsecutiveCount(n) == 3;
                                break;
                        }
                        if (matched)
                            return true;
                    }
                    return false;
                }, narrowThree1.LianHao.IsSure);
            }

            // 形态
            List<ENarrow3D> xinTaiOptions = GetSelectedOptions(narrowThree1.XinTai);
            if (xinTaiOptions.Count >= 1)
            {
                CountRule(n =>
                {
                    foreach (ENarrow3D option in xinTaiOptions)
                    {
                        bool matched = false;
                        switch (option)
                        {
                            // True when the largest digit is strictly above both ends, which with
                            // three digits means a peak in the middle, such as 1,5,2.
                            case ENarrow3D.XinTai_TuXin:
                                int max = n.Max();
                                matched = max > n.First() && max > n.Last();
                                break;
                            // True when the smallest digit is strictly below both ends, such as
                            // 5,1,7.
                            case ENarrow3D.XinTai_OuXin:
                                int min = n.Min();
                                matched = min < n.First() && min < n.Last();
                                break;
                            case ENarrow3D.XinTai_123:
                                matched = IsOrdered(n, 123);
                                break;
                            case ENarrow3D.XinTai_321:
                                matched = IsOrdered(n, 321);
                                break;
                        }
                        if (matched)
                            return true;
                    }
                    return false;
                }, narrowThree1.XinTai.IsSure);
            }

            // 大小比
            List<int> daXiaoBi = GetRatioCounts(narrowThree1.DaXiaoBi,
                ENarrow3D.DaXiaoBi_03, ENarrow3D.DaXiaoBi_12, ENarrow3D.DaXiaoBi_21, ENarrow3D.DaXiaoBi_30);
            // Big digits are those of 6 or more here, so 2,6,9 has two and matches option
            // DaXiaoBi_21.
            if (daXiaoBi.Count >= 1)
                CountRule(n => daXiaoBi.Contains(n.Count(d => d >= 6)), narrowThree1.DaXiaoBi.IsSure);

            // 奇偶比
            List<int> jiOuBi = GetRatioCounts(narrowThree1.JiOuBi,
                ENarrow3D.JiOuBi_03, ENarrow3D.JiOuBi_12, ENarrow3D.JiOuBi_21, ENarrow3D.JiOuBi_30);
            if (jiOuBi.Count >= 1)
                CountRule(n => jiOuBi.Contains(n.Count(d => d % 2 == 1)), narrowThree1.JiOuBi.IsSure);

            // 质合比
            List<int> zhiHeBi = GetRatioCounts(narrowThree1.ZhiHeBi,
                ENarrow3D.ZhiHeBi_03, ENarrow3D.ZhiHeBi_12, ENarrow3D.ZhiHeBi_21, ENarrow3D.ZhiHeBi_30);
            if (zhiHeBi.Count >= 1)
                CountRule(n => zhiHeBi.Contains(n.Count(d => PrimeChecker.IsPrime(d))), narrowThree1.ZhiHeBi.IsSure);

            // 大小
            List<string> daXiao = GetSelectedTexts(narrowThree1.DaXiao);
            // Builds a per-digit 0/1 string with 1 for digits of 6 or more. For example, 2,7,9
            // gives "011", which must equal a selected text.
            if (daXiao.Count >= 1)
                CountRule(n => daXiao.Contains(string.Concat(n.Select(d => d < 6 ? '0' : '1'))), narrowThree1.DaXiao.IsSure);

            // 奇偶
            List<string> jiOu = GetSelectedTexts(narrowThree1.JiOu);
            // Odd digits give '1', so 3,4,5 gives "101".
            if (jiOu.Count >= 1)
                CountRule(n => jiOu.Contains(string.Concat(n.Select(d => d % 2 != 0 ? '1' : '0'))), narrowThree1.JiOu.IsSure);

            // 质合
            List<string> zhiHe = GetSelectedTexts(narrowThree1.ZhiHe);
            if (zhiHe.Count >= 1)
                CountRule(n => zhiHe.Contains(string.Concat(n.Select(d => PrimeChecker.IsPrime(d) ? '1' : '0'))), narrowThree1.ZhiHe.IsSure);

            // 012路
            List<string> louSou = GetSelectedTexts(narrowThree1.LouSou);
            // Drops options that leave no text after the pattern removal, so they neither add a
            // rule nor match.
            louSou.RemoveAll(string.IsNullOrEmpty);
            if (louSou.Count >= 1)
                CountRule(n => louSou.Contains(string.Concat(n.Select(d => d % 3))), narrowThree1.LouSou.IsSure);

            // The eight compound items are checked independently, and each one with selections
            // adds one rule.
            MatchFuShiPiPen(narrowThree1.FuShiPiPen1);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen2);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen3);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen4);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen5);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen6);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen7);
            MatchFuShiPiPen(narrowThree1.FuShiPiPen8);

            // Each connected-number item is handled by its own branch of MatchConnectPositions,
            // depending on how many position groups it has.
            MatchConnectPositions(narrowThree1.ConnectNum2D_All);
            MatchConnectPositions(narrowThree1.ConnectNum2D_12);
            MatchConnectPositions(narrowThree1.ConnectNum2D_13);
            MatchConnectPositions(narrowThree1.ConnectNum2D_23);

            // Each of the six resource number lists adds a rule only when it is not empty.
            MatchResourceNumbers(narrowThree1.ResourceBindBinds.DaDiHaoMa1);
            MatchResourceNumbers(narrowThree1.ResourceBindBinds.DaDiHaoMa2);
            MatchResourceNumbers(narrowThree1.ResourceBindBinds.DaDiHaoMa3);
            MatchResourceNumbers(narrowThree1.ResourceBindBinds.DaDiHaoMa4);
            MatchResourceNumbers(narrowThree1.ResourceBindBinds.DaDiHaoMa5);
            MatchResourceNumbers(narrowThree1.ResourceBindBinds.DaDiHaoMa6);

            var narrowResult = App.NarrowThreeProject.NarrowResult;

            // 容错范围：满足的规则数在 总规则数-容错 之间
            List<int> errorIndexes = new List<int>();
            errorIndexes.Add(narrowResult.ErrorIndexA);
            errorIndexes.Add(narrowResult.ErrorIndexB);
            // Turns the two error indexes into required accepted-rule counts. With 10 rules, A=0
            // and B=2, the band is 8 to 10. The order of A and B does not matter because Max and
            // Min are used.
            List<int> required = errorIndexes.Select(n => outIndex - n).ToList();
            int maxCount = required.Max();
            int minCount = required.Min();

            int[] counts = (int[])objIndex;
            List<string[]> matchers = new List<string[]>();
            for (int i = 0; i < counts.Length; i++)
            {
                // Both bounds are inclusive. When no rules were applied, both bounds are 0 minus
                // the error indexes, so any zero error index lets every candidate pass.
                if (counts[i] < minCount || counts[i] > maxCount)
                    continue;

                matchers.Add(xinTai[i]);
            }

            // Clears before adding so results from an earlier run do not remain.
            narrowResult.NarrowResultList.Clear();
            narrowResult.NarrowResultList.AddRange(matchers);

            // Stored length is taken after the list is filled so the two values agree.
            narrowResult.NarrowResultListLength = narrowResult.NarrowResultList.Count;
        }
    }
}
