/*
 * Scores every lottery entry against the filter conditions chosen in App.NarrowTwoProject, then
 * publishes the entries whose score falls in an allowed band. CalculateMatches loads the entries
 * twice, as integer arrays and as text arrays, and indexes the two lists in step. It then runs one
 * filter after another. Each filter with a usable selection raises conditionCount by one and adds
 * one to matchCounts for each row it accepts. The private Match helpers share these fields, so
 * they only make sense after CalculateMatches has reset them. Finally the two error indexes turn
 * conditionCount into a hit range, and the rows in that range replace the project's result list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Quavitor.CpApi;
using Quavitor.Core.NumberTheory;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;

namespace LotteryMatching
{
    internal class LotteryMatcher
    {
        /// <summary>
        /// Integer form of each entry; row i here and lotteryTexts[i] are treated as the same
        /// entry.
        /// </summary>
        private List<int[]> rows;

        /// <summary>
        /// Text form of each entry: copied to the result list for rows that pass, and compared
        /// whole by MatchResource.
        /// </summary>
        private List<string[]> lotteryTexts;

        private NarrowTwo project;

        /// <summary>
        /// Number of filters that had a usable selection in the current run, which is the highest
        /// score a row can reach.
        /// </summary>
        private int conditionCount;

        /// <summary>
        /// Per-row count of accepted filters, indexed like rows and lotteryTexts.
        /// </summary>
        private int[] matchCounts;

        internal void CalculateMatches()
        {
            project = App.NarrowTwoProject;
            ICpApi api = new Quavitor.CpApi.CpApi();
            rows = api.GetAllIntLottery(2);
            lotteryTexts = api.GetAllLottery(2);
            // Both counters are reset here, so a second call starts from zero instead of adding to
            // the previous run's scores.
            conditionCount = 0;
            matchCounts = new int[rows.Count];

            // The position filters test index 0 and index 1 of each row. The any-number filters
            // accept a row that holds at least one selected number. The count filters compare how
            // many selected numbers a row holds.
            MatchPosition(project.DinWei1, 0);
            MatchPosition(project.DinWei2, 1);
            MatchAnyNumber(project.DanMa1);
            MatchAnyNumber(project.DanMa2);
            MatchNumberCount(project.DanZou1);
            MatchNumberCount(project.DanZou2);

            NarrowItem2D heZhi = project.HeZhi;
            List<int> sums = SelectedNumbers(heZhi);
            if (sums.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    // Contains(...) == IsSure decides the row's score. With IsSure true, a row
                    // scores when its sum is among the selected values; with IsSure false, it
                    // scores when its sum is not. Most filters below use the same comparison.
                    if (sums.Contains(rows[row].Sum()) == heZhi.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D heWei = project.HeWei;
            // Each selected value contributes the first character of its description. A row is
            // tested on the last digit of its sum, e.g. sum 13 gives '3'.
            List<char> tails = heWei.ValueList
                .Where(v => v.IsSelect)
                .Select(v => v.EName.ToDescription().First())
                .ToList();
            if (tails.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    int sum = rows[row].Sum();
                    if (tails.Contains(sum.ToString().Last()) == heWei.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D kuaDu = project.KuaDu;
            List<int> spans = SelectedNumbers(kuaDu);
            if (spans.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    // The span is max minus min, e.g. {2, 9} gives 7.
                    if (spans.Contains(rows[row].Max() - rows[row].Min()) == kuaDu.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D lianHao = project.LianHao;
            List<ENarrow2D> lianHaoNames = SelectedNames(lianHao);
            if (lianHaoNames.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    bool matched = false;
                    // The first selected name that matches ends the loop. A name without a case in
                    // the switch leaves matched as it was.
                    foreach (ENarrow2D name in lianHaoNames)
                    {
                        switch (name)
                        {
                            case ENarrow2D.LianHao_L0:
                                // GetConsecutiveType returns 0 when fewer than two distinct values
                                // touch, e.g. {3, 5}.
                                matched = GetConsecutiveType(rows[row]) == 0;
                                break;
                            case ENarrow2D.LianHao_L2:
                                matched = GetConsecutiveType(rows[row]) == 2;
                                break;
                        }
                        if (matched)
                            break;
                    }
                    if (matched == lianHao.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D xinTai = project.XinTai;
            List<ENarrow2D> xinTaiNames = SelectedNames(xinTai);
            if (xinTaiNames.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    bool matched = false;
                    foreach (ENarrow2D name in xinTaiNames)
                    {
                        switch (name)
                        {
                            case ENarrow2D.XinTai_123:
                                // IsTrend with 123 needs a non-decreasing row whose first value is
                                // below its last; 321 is the mirror.
                                matched = IsTrend(rows[row], 123);
                                break;
                            case ENarrow2D.XinTai_321:
                                matched = IsTrend(rows[row], 321);
                                break;
                        }
                        if (matched)
                            break;
                    }
                    if (matched == xinTai.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D daXiao = project.DaXiao;
            List<string> patterns = SelectedPatterns(daXiao);
            if (patterns.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    // Each number maps to '0' below 6 and '1' otherwise, e.g. {3, 8} gives "01".
                    // The selected patterns are compared as whole strings.
                    string pattern = string.Concat(rows[row].Select(n => n < 6 ? '0' : '1'));
                    if (patterns.Contains(pattern) == daXiao.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D jiOu = project.JiOu;
            patterns = SelectedPatterns(jiOu);
            if (patterns.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    // An odd number maps to '1' and an even one to '0', e.g. {3, 8} gives "10".
                    string pattern = string.Concat(rows[row].Select(n => n % 2 != 0 ? '1' : '0'));
                    if (patterns.Contains(pattern) == jiOu.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D zhiHe = project.ZhiHe;
            patterns = SelectedPatterns(zhiHe);
            if (patterns.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    // PrimeChecker.IsPrime decides each character, e.g. {3, 4} gives "10".
                    string pattern = string.Concat(rows[row].Select(n => PrimeChecker.IsPrime(n) ? '1' : '0'));
                    if (patterns.Contains(pattern) == zhiHe.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D louSou = project.LouSou;
            patterns = SelectedPatterns(louSou);
            // Empty patterns are dropped before the second count check, so a selection that leaves
            // only empty strings adds no condition.
            if (patterns.Count >= 1)
                patterns.RemoveAll(string.IsNullOrEmpty);
            if (patterns.Count >= 1)
            {
                conditionCount++;
                for (int row = 0; row < rows.Count; row++)
                {
                    // The remainder by 3 of each number, concatenated, e.g. {4, 9} gives "10".
                    string pattern = string.Concat(rows[row].Select(n => n % 3));
                    if (patterns.Contains(pattern) == louSou.IsSure)
                        matchCounts[row]++;
                }
            }

            NarrowItem2D daZhongXiao = project.DaZhongXiao;
            patterns = SelectedPatterns(daZhongXiao);
            if (patterns.Count >= 1)
                patterns.RemoveAll(string.IsNullOrEmpty);
            if (patterns.Count >= 1)
            {
                conditionCount++;
                // One list is reused across rows and cleared for each row. A number above 11 adds
                // no character, so its pattern comes out shorter, e.g. {2, 10} gives "02".
                List<char> sizes = new List<char>();
                for (int row = 0; row < rows.Count; row++)
                {
                    sizes.Clear();
                    foreach (int number in rows[row])
                    {
                        if (number <= 3)
                            sizes.Add('0');
                        else if (number <= 8)
                            sizes.Add('1');
                        else if (number <= 11)
                            sizes.Add('2');
                    }
                    if (patterns.Contains(string.Concat(sizes)) == daZhongXiao.IsSure)
                        matchCounts[row]++;
                }
            }

            MatchCompound(project.FuShiPiPen1);
            MatchCompound(project.FuShiPiPen2);

            // Each of the six resource-bound items adds its own condition when it holds values.
            NarrowPublicResourceBind binds = project.ResourceBindBinds;
            MatchResource(binds.DaDiHaoMa1);
            MatchResource(binds.DaDiHaoMa2);
            MatchResource(binds.DaDiHaoMa3);
            MatchResource(binds.DaDiHaoMa4);
            MatchResource(binds.DaDiHaoMa5);
            MatchResource(binds.DaDiHaoMa6);

            NarrowResults results = App.NarrowTwoProject.NarrowResult;
            List<int> errorIndexes = new List<int>();
            errorIndexes.Add(results.ErrorIndexA);
            errorIndexes.Add(results.ErrorIndexB);
            // Each error index is subtracted from conditionCount. For example, 10 conditions with
            // error indexes 0 and 2 give allowed hits 10 and 8, so rows scoring 8 through 10 are
            // kept.
            List<int> allowedHits = errorIndexes.Select(e => conditionCount - e).ToList();
            int maxHits = allowedHits.Max();
            int minHits = allowedHits.Min();

            List<string[]> matchedTexts = new List<string[]>();
            for (int row = 0; row < matchCounts.Length; row++)
            {
                if (matchCounts[row] < minHits || matchCounts[row] > maxHits)
                    continue;
                matchedTexts.Add(lotteryTexts[row]);
            }

            // The existing list is cleared and refilled in place rather than replaced, and its new
            // length is copied to NarrowResultListLength.
            results.NarrowResultList.Clear();
            foreach (string[] item in matchedTexts)
                results.NarrowResultList.Add(item);
            results.NarrowResultListLength = results.NarrowResultList.Count;
        }

        private void MatchResource(NarrowResourceNumItem item)
        {
            // An item with no values adds no condition. The item's value entries and each row's
            // text are both concatenated, so the comparison is between whole joined strings.
            // lotteryTexts indexes are used against matchCounts, which is sized from rows.
            if (item.NarrowValue.Count < 1)
                return;
            conditionCount++;
            List<string> values = item.NarrowValue.Select(v => string.Concat(v)).ToList();
            for (int row = 0; row < lotteryTexts.Count; row++)
            {
                if (values.Contains(string.Concat(lotteryTexts[row])) == item.IsSure)
                    matchCounts[row]++;
            }
        }

        /// <summary>
        /// Direction 123 needs each value to be no greater than the next, and the first to be
        /// strictly below the last; 321 is the mirror. Any other code returns false. For example,
        /// {3, 5} passes 123, while {4, 4} fails both because its ends are equal.
        /// </summary>
        private bool IsTrend(int[] numbers, int direction)
        {
            if (direction == 123)
            {
                if (numbers.First() >= numbers.Last())
                    return false;
                for (int i = 0; i < numbers.Length - 1; i++)
                {
                    if (numbers[i] > numbers[i + 1])
                        return false;
                }
                return true;
            }
            if (direction == 321)
            {
                if (numbers.First() <= numbers.Last())
                    return false;
                for (int i = 0; i < numbers.Length - 1; i++)
                {
                    if (numbers[i] < numbers[i + 1])
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// First collects the distinct values that have another value differing by exactly 1; fewer
        /// than two such values returns 0. Then it counts "middles", linked values with two
        /// neighbours, and maps 1, 2 and 3 middles to 3, 4 and 5, and anything else to 2. For
        /// example, {1, 2} has no middle and gives 2, while {1, 2, 3} has one middle (2) and gives
        /// 3.
        /// </summary>
        private int GetConsecutiveType(int[] numbers)
        {
            int[] distinct = numbers.Distinct().ToArray();
            List<int> linked = new List<int>();
            for (int i = 0; i < distinct.Length; i++)
            {
                for (int j = 0; j < distinct.Length; j++)
                {
                    int difference = distinct[i] - distinct[j];
                    if (difference == 1 || difference == -1)
                    {
                        linked.Add(distinct[i]);
                        break;
                    }
                }
            }

            if (linked.Count <= 1)
                return 0;

            int middles = 0;
            for (int i = 0; i < linked.Count; i++)
            {
                int neighbours = 0;
                for (int j = 0; j < linked.Count; j++)
                {
                    int difference = linked[i] - linked[j];
                    if (difference == 1 || difference == -1)
                        neighbours++;
                }
                if (neighbours >= 2)
                    middles++;
            }

            switch (middles)
            {
                case 1:
                    return 3;
                case 2:
                    return 4;
                case 3:
                    return 5;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Reads index position of each row, so every row must be longer than position.
        /// </summary>
        private void MatchPosition(NarrowItem2D item, int position)
        {
            List<int> numbers = SelectedNumbers(item);
            if (numbers.Count < 1)
                return;
            conditionCount++;
            for (int row = 0; row < rows.Count; row++)
            {
                if (numbers.Contains(rows[row][position]) == item.IsSure)
                    matchCounts[row]++;
            }
        }

        private void MatchAnyNumber(NarrowItem2D item)
        {
            List<int> numbers = SelectedNumbers(item);
            if (numbers.Count < 1)
                return;
            conditionCount++;
            for (int row = 0; row < rows.Count; row++)
            {
                int[] current = rows[row];
                // Relational operators bind tighter than ==, so this reads (count >= 1) == IsSure.
                if (numbers.Count(n => current.Contains(n)) >= 1 == item.IsSure)
                    matchCounts[row]++;
            }
        }

        /// <summary>
        /// Both lists must be non-empty for the condition to count. A row scores when the number of
        /// selected numbers it holds is one of the selected counts, e.g. numbers {1, 5, 7} and row
        /// {5, 7} give 2.
        /// </summary>
        private void MatchNumberCount(NumbersMatcItem item)
        {
            List<int> numbers = SelectedNumbers(item.NumberList);
            List<int> counts = SelectedNumbers(item.ValueList);
            if (numbers.Count < 1)
                return;
            if (counts.Count < 1)
                return;
            conditionCount++;
            for (int row = 0; row < rows.Count; row++)
            {
                int[] current = rows[row];
                if (counts.Contains(numbers.Count(n => current.Contains(n))))
                    matchCounts[row]++;
            }
        }

        /// <summary>
        /// One number list may be empty as long as the other is not. hits runs from 0 to 2: one for
        /// the row's first value in the first list and one for its second value in the second list.
        /// For example, lists {1} and {4} with row {1, 5} give 1.
        /// </summary>
        private void MatchCompound(NumberCompoundMatcItem item)
        {
            List<int> first = SelectedNumbers(item.NumberList1);
            List<int> second = SelectedNumbers(item.NumberList2);
            List<int> counts = SelectedNumbers(item.ValueList);
            if (first.Count + second.Count < 1)
                return;
            if (counts.Count < 1)
                return;
            conditionCount++;
            for (int row = 0; row < rows.Count; row++)
            {
                int hits = first.Contains(rows[row][0]) ? 1 : 0;
                hits += second.Contains(rows[row][1]) ? 1 : 0;
                if (counts.Contains(hits))
                    matchCounts[row]++;
            }
        }

        /// <summary>
        /// Parses each selected value's description as an int, so a description that is not an
        /// integer makes int.Parse throw.
        /// </summary>
        private static List<int> SelectedNumbers(NarrowItem2D item)
        {
            return item.ValueList
                .Where(v => v.IsSelect)
                .Select(v => int.Parse(v.EName.ToDescription()))
                .ToList();
        }

        /// <summary>
        /// Same parsing as the overload above, for the number lists of the count and compound
        /// items.
        /// </summary>
        private static List<int> SelectedNumbers(List<NarrowNumMatcItem> items)
        {
            return items
                .Where(n => n.IsSelect)
                .Select(n => int.Parse(n.EName.ToDescription()))
                .ToList();
        }

        private static List<ENarrow2D> SelectedNames(NarrowItem2D item)
        {
            return item.ValueList
                .Where(v => v.IsSelect)
                .Select(v => v.EName)
                .ToList();
        }

        /// <summary>
        /// Each selected value's enum name, with every match of a pattern read from the string
        /// resources removed; the results are compared with the row patterns built in
        /// CalculateMatches.
        /// </summary>
        private static List<string> SelectedPatterns(NarrowItem2D item)
        {
            return item.ValueList
                .Where(v => v.IsSelect)
                .Select(v => Regex.Replace(v.EName.ToString(), StringResources.ResourceStrings.GetString(690), ""))
                .ToList();
        }
    }
}
