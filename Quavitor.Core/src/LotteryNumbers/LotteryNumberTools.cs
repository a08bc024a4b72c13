/*
 * Randomly splits a list of number combinations into groups of near-equal size, can turn each
 * group into its complement, and counts how often recent draws match a set of combinations.
 * Combinations are handled as comma-joined strings so they can be shuffled, compared and split
 * back into arrays. BuildComplementGroups builds on SplitIntoRandomGroups, and BuildChartResults
 * reads the shared draw history.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;

namespace LotteryNumbers {
    class LotteryNumberTools {

        /// <summary>
        /// 分割随机算法
        /// </summary>
        internal List<CLotterySplitItem> SplitIntoRandomGroups(List<string[]> numberList, int groupCount)
        {
            System.Random randomizer = new System.Random();
            List<string> shuffled = new List<string>();

            string[] stringArray = numberList.Select(c => string.Join(",", c)).ToArray();
            // Picks a random slot in the unpicked range, records it, then moves the last unpicked
            // entry into that slot and shrinks the range, so each entry is taken once.
            for (int count = stringArray.Length - 1; ; )
            {
                //生成随机位置
                int random = randomizer.Next(0, count + 1);
                shuffled.Add(stringArray[random]);

                //数组完成一次循环后跳出
                stringArray[random] = stringArray[count];
                count--;
                if (shuffled.Count >= stringArray.Length) break;
            }


            // Group sizes differ by at most one, and the remainder goes to the first groups: 10
            // combinations in 3 groups gives sizes 4, 3 and 3.
            int singleLength = shuffled.Count / groupCount;
            List<int> groupSizes = Enumerable.Range(0, groupCount).Select(c => singleLength).ToList();
            for (int index = 0; index < (shuffled.Count % groupCount); index++)
                groupSizes[index] = groupSizes[index] + 1;

            List<CLotterySplitItem> groups = new List<CLotterySplitItem>();
            for (int groupIndex = 0; groupIndex < groupSizes.Count; groupIndex++)
            {
                // Each group is cut from the front of the shuffled list, which is trimmed after
                // each group. The sort compares the joined strings as text.
                List<string> groupNumbers = shuffled.Take(groupSizes[groupIndex]).ToList();
                groupNumbers.Sort();
                groups.Add(new CLotterySplitItem()
                {
                    Id = Guid.NewGuid().ToString(),
                    NumberList = groupNumbers.Select(c => c.Split(',')).ToList(),
                    NumberCount = groupNumbers.Count,
                });
                shuffled.RemoveRange(0, groupSizes[groupIndex]);
            }

            return groups;
        }
        /// <summary>
        /// 补全号码分割随机算法
        /// </summary>
        internal List<CLotterySplitItem> BuildComplementGroups(List<string[]> numberList, int groupCount)
        {
            List<CLotterySplitItem> groups = this.SplitIntoRandomGroups(numberList, groupCount);
            var allNumbers = numberList.Select(c => string.Join(",", c)).ToList();
            for (int index = 0; index < groups.Count; index++)
            {
                var groupNumbers = groups[index].NumberList.Select(c => string.Join(",", c)).ToList();
                // Each group becomes every combination it lacks, in input order, so sizes 4, 3 and
                // 3 out of 10 become 6, 7 and 7. Except also drops repeated combinations.
                var complement = allNumbers.Except(groupNumbers).ToList();
                groups[index].NumberList = complement.Select(c => c.Split(',')).ToList();
                groups[index].NumberCount = groups[index].NumberList.Count;
            }
            return groups;
        }

        internal List<SChartResultData> BuildChartResults(List<string[]> numberList, List<List<int>> positionGroups, int drawCount)
        {
            List<SChartResultData> results = new List<SChartResultData>();

            // Uses only the last drawCount draws, so drawCount cannot exceed the stored history.
            var positionData = Quavitor.Safes.App.AppCoreProject.LotteryData.GetRange(Quavitor.Safes.App.AppCoreProject.LotteryData.Count - drawCount, drawCount);
            string drawNumbers = string.Empty;
            int hitCount = 0;
            List<string> joinedNumbers = numberList.Select(c => string.Join(",", c)).ToList();

            for (int drawIndex = 0; drawIndex < positionData.Count; drawIndex++)
            {
                hitCount = 0;
                foreach (List<int> positions in positionGroups)
                {
                    // Pads each selected number to two digits, so positions 0 and 2 of the draw 3,
                    // 7, 12 give "03,12".
                    drawNumbers = string.Join(",", positions.Select(c => positionData[drawIndex].LottNumb[c].ToString().PadLeft(2, '0')));
                    if (joinedNumbers.Contains(drawNumbers)) hitCount += 1;
                }
                // Adds one point per draw: the last three characters of the issue and how many
                // position groups matched.
                results.Add(new SChartResultData()
                {
                    XLabel = positionData[drawIndex].LottIssue.Substring(positionData[drawIndex].LottIssue.Length - 3, 3),
                    YValue = hitCount,
                    YLabel = hitCount + "",
                });
            }
            return results;
        }
    }
}
