/*
 * Generates a run of successive draw issue numbers that follow a given issue. BuildDrawList feeds
 * each result back into GetNextIssue. GetNextIssue raises the two-digit trailing index until it
 * reaches the per-type limit from ResolveDrawInterval, then moves to index 01 on the next calendar
 * day read from the leading yyyyMMdd digits.
 */
using Quavitor.Safes.Quavitors;
using System;
using System.Collections.Generic;

namespace Lottery2
{
    internal class DrawHistoryBuilder
    {
        internal static List<string> BuildDrawList(ELotteryType lotteryType, object issue, int length, int count)
        {
            List<string> issues = new List<string>();
            // Returns an empty list when count is zero or less.
            while (issues.Count < count)
            {
                issue = GetNextIssue(lotteryType, issue, length);
                issues.Add((string)issue);
            }
            return issues;
        }

        private static string GetNextIssue(ELotteryType lotteryType, object issue, int length)
        {
            string result;
            try
            {
                string padded = ((string)issue).PadLeft(10, '0');
                int drawsPerDay = ResolveDrawInterval(lotteryType);
                int index = int.Parse(padded.Substring(padded.Length - 2, 2));
                string next;
                // For example, with a limit of 84, suffix 05 becomes 06, while suffix 84 goes to
                // the next-day branch below.
                if (index < drawsPerDay)
                {
                    index++;
                    next = padded.Substring(0, padded.Length - 2) + index.ToString().PadLeft(2, '0');
                }
                else
                {
                    // The dashes turn the leading eight digits into yyyy-MM-dd so the date can be
                    // parsed. Types whose limit is 0 always take this branch.
                    string date = padded.Insert(4, "-").Insert(7, "-").Substring(0, 10);
                    DateTime nextDay = DateTime.Parse(date).AddDays(1);
                    index = 1;
                    next = nextDay.ToString("yyyyMMdd") + index.ToString().PadLeft(2, '0');
                }

                // A positive length keeps only that many trailing characters. Otherwise the output
                // has the same length as the input issue.
                if (length > 0)
                {
                    result = next.Substring(next.Length - length, length);
                }
                else
                {
                    int issueLength = ((string)issue).Length;
                    result = next.Substring(next.Length - issueLength, issueLength);
                }
            }
            catch (Exception)
            {
                result = (string)issue;
            }
            return result;
        }

        internal static int ResolveDrawInterval(ELotteryType lotteryType)
        {
            switch (lotteryType)
            {
                case ELotteryType.gd11x5:
                    return 84;
                case ELotteryType.jx11x5:
                    return 84;
                case ELotteryType.sd11x5:
                    return 78;
                default:
                    return 0;
            }
        }
    }
}
