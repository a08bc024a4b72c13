/*
 * Produces a list of the count issue numbers that follow a given issue, each as a zero-padded
 * string. GenerateNumbers feeds every result of NextIssue back in as the next input, so any
 * trimming to length digits carries forward into later numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
namespace IssueNumbers
{
    class IssueNumberGenerator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> GenerateNumbers(Quavitor.Safes.Quavitors.ELotteryType lotteryType, object issue, int length, int count)
        {
            var showIssues = new List<string>();
            while (showIssues.Count < count)
            {
                // With length 3, "999" becomes "000" rather than "1000", because the padded
                // "001000" is cut to its last three digits.
                issue = NextIssue(lotteryType, issue, length);
                showIssues.Add((string)issue);
            }

            return showIssues;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string NextIssue(Quavitor.Safes.Quavitors.ELotteryType lotteryType, object issue, int length)
        {
            try
            {
                var num = int.Parse((string)issue) + 1;
                issue = num.ToString().PadLeft(6, '0');

                return length > 0 ? ((string)issue).Substring(((string)issue).Length - length, length) : (string)issue;
            }
            catch (Exception)
            {
                // A non-numeric issue comes back unchanged, so the list repeats it. A length
                // longer than the padded string also ends up here, returning the padded value.
                return (string)issue;
            }
        }
    }
}
