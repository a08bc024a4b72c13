/*
 * Produces ordered sequences by taking one value from each of up to five rows, using nested loops
 * that stop at the depth equal to the row count. BuildStringCombinations takes one character from
 * each non-empty position string and joins them, keeping repeats. GenerateNumberCombinations
 * builds rows of the integers 1 to 11 and keeps only sequences whose values all differ.
 * GenerateTextCombinations does the same with strings by passing its rows to CombineRows, which
 * zero-pads each value to two characters before combining and filtering. The methods share no
 * state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Combinations
{
    /// <summary>
    /// Builds every combination of up to five positions, either characters from per-position
    /// strings or numbers 1 to 11, and the number forms keep only those with no repeated value.
    /// </summary>
    class CombinationGenerator
    {
        /// <summary>
        /// Each result takes one character from each position in order, so positions "ab" and "c"
        /// give "ac" and "bc". The count is the product of the string lengths, and repeated
        /// characters are kept.
        /// </summary>
        internal static List<string> BuildStringCombinations(List<string> positions)
        {
            // items refers to the same list as positions, so the RemoveAll below also removes
            // entries from the caller's list.
            List<string> items = positions;
            // Dropping null and empty strings shifts later positions down, so ["ab", "", "c"] is
            // treated as two positions and gives "ac" and "bc".
            items.RemoveAll(a => string.IsNullOrEmpty(a));
            List<string> combinations = new List<string>();
            // No positions, or more than five, give an empty list; the nesting only goes five
            // levels deep.
            if (positions.Count > 0 && positions.Count <= 5)
            {
                // COUNT sets the depth at which a loop adds a finished string instead of nesting
                // further.
                int COUNT = positions.Count;
                foreach (var first in positions[0])
                {
                    if (COUNT == 1)
                        combinations.Add(first.ToString());
                    else
                        foreach (var second in positions[1])
                        {
                            if (COUNT == 2)
                                combinations.Add(first + second.ToString());
                            else
                                foreach (var third in positions[2])
                                {
                                    if (COUNT == 3)
                                        combinations.Add(first + second.ToString() + third.ToString());
                                    else
                                        foreach (var fourth in positions[3])
                                        {
                                            if (COUNT == 4)
                                                combinations.Add(first + second.ToString() + third.ToString() + fourth.ToString());
                                            else
                                                foreach (var fifth in positions[4])
                                                {
                                                    // Reached only with five positions, because COUNT ==
                                                    // 4 stops one level earlier.
                                                    combinations.Add(first + second.ToString() + third.ToString() + fourth.ToString() + fifth.ToString());
                                                }

                                        }
                                }
                        }
                }
            }
            return combinations;
        }

        /// <summary>
        /// lotteryCount is the sequence length. Above five the loops are skipped and the result is
        /// empty. Zero leaves digitRows empty, so reading digitRows[0] throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static List<int[]> GenerateNumberCombinations(int lotteryCount)
        {
            List<int[]> combinations;
            List<List<int>> digitRows;
            int count;
            var settings = new { LotteryCount = lotteryCount };
            combinations = new List<int[]>();
            // Every row holds the eleven numbers 1 to 11, so the loops below build 11^lotteryCount
            // sequences before filtering.
            digitRows = Enumerable.Range(0, settings.LotteryCount).Select(index => "1,2,3,4,5,6,7,8,9,10,11".Split(',').Select(digit => int.Parse(digit)).ToList()).ToList();
            if (digitRows.Count <= 5)
            {
                count = digitRows.Count;
                foreach (var first in digitRows[0])
                {
                    if (count == 1)
                    {
                        combinations.Add(new int[] { first });
                    }

                    else
                        foreach (var second in digitRows[1])
                        {
                            if (count == 2)
                            {
                                // Order is kept, so {1, 2} and {2, 1} are separate entries: the
                                // results are ordered selections, not sets.
                                combinations.Add(new int[] { first, second });
                            }
                            else
                                foreach (var third in digitRows[2])
                                {
                                    if (count == 3)
                                    {
                                        combinations.Add(new int[] { first, second, third });
                                    }

                                    else
                                        foreach (var fourth in digitRows[3])
                                        {
                                            if (count == 4)
                                            {
                                                combinations.Add(new int[] { first, second, third, fourth });
                                            }

                                            else
                                                foreach (var fifth in digitRows[4])
                                                {
                                                    combinations.Add(new int[] { first, second, third, fourth, fifth });
                                                }
                                        }
                                }
                        }
                }
            }
            // Keeps only sequences whose numbers are all different. For three numbers, 1331
            // sequences are built and 990 are kept.
            return combinations.Where(combination => combination.Distinct().Count() == settings.LotteryCount).ToList();
        }

        /// <summary>
        /// Each of the length rows holds the strings "1" to "11". The result lists every ordered
        /// selection of distinct values, padded as in CombineRows.
        /// </summary>
        internal static List<string[]> GenerateTextCombinations(int length)
        {
            // Builds length rows of "1" to "11", giving 11^length combinations before CombineRows
            // filters them.
            var digits = Enumerable.Range(0, length).Select(index => "1,2,3,4,5,6,7,8,9,10,11".Split(','));
            List<string[]> rows = digits.ToList();
            return CombineRows(rows);
        }

        /// <summary>
        /// Combines one value from each row, working on padded copies so the caller's arrays are
        /// left unchanged. An empty rows list throws when paddedRows[0] is read, and more than five
        /// rows give an empty list.
        /// </summary>
        internal static List<string[]> CombineRows(List<string[]> rows)
        {
            List<string[]> source;
            List<List<string>> paddedRows;
            List<string[]> combinations;
            int count;
            source = rows;
            // PadLeft(2, '0') turns "1" into "01" and leaves "10" as it is, so every value from
            // GenerateTextCombinations is two characters wide. Only the padded list is kept from
            // each pair.
            paddedRows = source.Select(row => new { Source = row, Padded = row.Select(value => value.PadLeft(2, '0')).ToList() }).Select(pair => pair.Padded).ToList();
            combinations = new List<string[]>();
            if (paddedRows.Count <= 5)
            {
                count = paddedRows.Count;
                foreach (var first in paddedRows[0])
                {
                    if (count == 1)
                    {
                        combinations.Add(new string[] { first });
                    }

                    else
                        foreach (var second in paddedRows[1])
                        {
                            if (count == 2)
                            {
                                combinations.Add(new string[] { first, second });
                            }
                            else
                                foreach (var third in paddedRows[2])
                                {
                                    if (count == 3)
                                    {
                                        combinations.Add(new string[] { first, second, third });
                                    }

                                    else
                                        foreach (var fourth in paddedRows[3])
                                        {
                                            if (count == 4)
                                            {
                                                combinations.Add(new string[] { first, second, third, fourth });
                                            }

                                            else
                                                foreach (var fifth in paddedRows[4])
                                                {
                                                    combinations.Add(new string[] { first, second, third, fourth, fifth });
                                                }
                                        }
                                }
                        }
                }
            }
            int valueLength = rows.Count;
            // A combination survives only if its padded values all differ, so "1" and "01" in
            // different rows count as the same value. With two rows of "1" to "11", 121 pairs are
            // built and 110 are kept.
            return combinations.Where(combination => combination.Distinct().Count() == valueLength).ToList();

        }
    }
}
