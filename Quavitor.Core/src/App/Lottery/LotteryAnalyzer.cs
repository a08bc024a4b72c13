/*
 * Turns the numbers in each analysis record of a lottery draw into display strings, picked by the
 * draw's choice item group. AnalyzeDraw stores the draw in currentDraw and reads maxCount from the
 * default setup for its choice item. It then switches on the group to one private method. Each of
 * those methods fills the draw's CandidateValues list and rewrites every record's
 * AnalyLottNumbTrans from its AnalyLottNumb numbers. The private methods read both fields, so they
 * only work after AnalyzeDraw has set them, and the same draw instance is returned, changed in
 * place.
 */
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;


using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AppLottery
{

    /// <summary>
    /// Each instance keeps the draw under analysis in fields, so two AnalyzeDraw calls running at
    /// once on one instance would overwrite each other's state.
    /// </summary>
    internal class LotteryAnalyzer
    {
        /// <summary>
        /// Holds the draw passed to AnalyzeDraw, typed as object, so every use casts it back to
        /// PlanAnalysis.LotteryDraw.
        /// </summary>
        private object currentDraw;
        /// <summary>
        /// Taken from the default setup of the current choice item; it sets the size of the
        /// candidate lists for the remainder and sum-tail groups and the upper bound for sums.
        /// </summary>
        private int maxCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlanAnalysis.LotteryDraw AnalyzeDraw(PlanAnalysis.LotteryDraw draw)
        {
            // Both fields must be assigned before the switch, because every Analyze method reads
            // them instead of taking parameters.
            currentDraw = draw;
            SAnalyTypeDefaultSetUp setUp = LottoAnalysis2.LottoAnalysisExtensions.GetDefaultSetUp(((PlanAnalysis.LotteryDraw)currentDraw).GetChoiceItem());
            maxCount = setUp.MaxCount;

            // Exactly one method runs per group; a group with no matching case leaves
            // CandidateValues and the records untouched, and the draw comes back unchanged.
            switch (draw.GetChoiceItemGroup())
            {
                case EChoiceItemList_Group.DinWeiDan /*0*/:
                    {
                        AnalyzeFirstNumber();
                        break;
                    }
                case EChoiceItemList_Group.BuDinWeiDan /*1*/:
                    {
                        AnalyzeNumbers();
                        break;
                    }
                case EChoiceItemList_Group.RenXian /*2*/:
                    {
                        AnalyzePeriodNumbers();
                        break;
                    }
                case EChoiceItemList_Group.DinZouZhiXian /*3*/:
                    {
                        AnalyzeStarNumbers();
                        break;
                    }
                case EChoiceItemList_Group.DaXiao /*4*/:
                    {
                        AnalyzeFirstNumberSize();
                        break;
                    }
                case EChoiceItemList_Group.DanShuang /*5*/:
                    {
                        AnalyzeFirstNumberParity();
                        break;
                    }
                case EChoiceItemList_Group.ZhiHe /*6*/:
                    {
                        AnalyzeFirstNumberPrime();
                        break;
                    }
                case EChoiceItemList_Group.LouSou /*7*/:
                    {
                        AnalyzeFirstNumberModThree();
                        break;
                    }
                case EChoiceItemList_Group.RuShou /*8*/:
                    {
                        AnalyzeFirstNumberRemainder();
                        break;
                    }
                case EChoiceItemList_Group.HeZhi /*9*/:
                    {
                        AnalyzeSum();
                        break;
                    }
                case EChoiceItemList_Group.HeWei /*10*/:
                    {
                        AnalyzeSumTail();
                        break;
                    }
                case EChoiceItemList_Group.LongHu /*11*/:
                    {
                        AnalyzeFirstLastOrder();
                        break;
                    }
                case EChoiceItemList_Group.ZongHe /*12*/:
                    {
                        AnalyzeCombination();
                        break;
                    }
            }
            // Returns the same object that was passed in, now holding the new CandidateValues and
            // translated records.
            return (PlanAnalysis.LotteryDraw)currentDraw;
        }

        /// <summary>
        /// CandidateValues becomes 100 entries alternating between two resource strings: odd
        /// indices get string 44 and even indices get string 38.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumberSize()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(44) : StringResources.ResourceStrings.GetString(38)).ToList();
            var text = string.Empty;

            foreach (CLottAnalyData item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                // First() throws on a record with no numbers. A first number of 5 or less maps to
                // string 44, and 6 or more maps to string 38.
                if (item.AnalyLottNumb.First() <= 5)
                    text = StringResources.ResourceStrings.GetString(44);
                else text = StringResources.ResourceStrings.GetString(38);

                item.AnalyLottNumbTrans = new List<string>() { text };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeCombination()
        {
            var choice = ((PlanAnalysis.LotteryDraw)currentDraw).GetChoiceItem();
            string text;

            // Only three choice items are handled; any other choice in this group leaves
            // CandidateValues and the records unchanged.
            if (choice == EChoiceItemList.ZongHe_HeDaXiao)
            {
                ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(44) : StringResources.ResourceStrings.GetString(38)).ToList();

                foreach (CLottAnalyData item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
                {
                    // Compares the total of all the record's numbers, so numbers 3, 8, 9, 2, 7
                    // (sum 29) map to string 44 and a sum of 30 maps to string 38.
                    if (item.AnalyLottNumb.Sum() <= 29)
                        text = StringResources.ResourceStrings.GetString(44);
                    else text = StringResources.ResourceStrings.GetString(38);

                    item.AnalyLottNumbTrans = new List<string>() { text };
                }
            }
            else if (choice == EChoiceItemList.ZongHe_HeDanShuang)
            {
                ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(50) : StringResources.ResourceStrings.GetString(56)).ToList();

                foreach (CLottAnalyData item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
                {
                    // Even sums, including 0 for an empty record, map to string 56; odd sums map
                    // to string 50.
                    if (item.AnalyLottNumb.Sum() % 2 == 0)
                        text = StringResources.ResourceStrings.GetString(56);
                    else text = StringResources.ResourceStrings.GetString(50);

                    item.AnalyLottNumbTrans = new List<string>() { text };
                }
            }
            else if (choice == EChoiceItemList.ZongHe_WeiDaXiao)
            {
                ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(44) : StringResources.ResourceStrings.GetString(38)).ToList();

                foreach (CLottAnalyData item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
                {
                    var sum = item.AnalyLottNumb.Sum();
                    // Takes the last character of the decimal sum, so the tail digit of 23 is 3,
                    // which is 4 or less and maps to string 44; a sum of 38 has tail 8 and maps to
                    // string 38.
                    var lastDigit = sum.ToString().Last();

                    if (int.Parse(lastDigit.ToString()) <= 4)
                        text = StringResources.ResourceStrings.GetString(44);
                    else text = StringResources.ResourceStrings.GetString(38);

                    item.AnalyLottNumbTrans = new List<string>() { text };
                }
            }
        }

        /// <summary>
        /// The candidates are "01" to "11", and every number in the record is kept in its original
        /// order, each padded to two digits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzePeriodNumbers()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(1, 11).Select(number => number.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                // PadLeft only widens, so 7 becomes "07" while 11 stays "11" and 100 would stay
                // three characters long.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// Same translation as AnalyzePeriodNumbers: the fixed candidates "01" to "11" and every
        /// record number padded to two digits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeStarNumbers()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(1, 11).Select(number => number.ToString().PadLeft(2, '0')).ToList();

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// Only the first number of each record is kept, as a one-element list; First() throws if
        /// the record is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumber()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(1, 11).Select(number => number.ToString().PadLeft(2, '0')).ToList();

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.First().ToString().PadLeft(2, '0') };
            }
        }

        /// <summary>
        /// Candidates and translation match AnalyzePeriodNumbers: all numbers of the record, each
        /// zero-padded to two digits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeNumbers()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(1, 11).Select(number => number.ToString().PadLeft(2, '0')).ToList();

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// The candidate list alternates with index parity: odd indices get string 50 and even
        /// indices get string 56, the same pair used for the first number below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumberParity()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(50) : StringResources.ResourceStrings.GetString(56)).ToList();
            var text = string.Empty;

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                // The parity of the first number decides the label, so 4 gives string 56 and 7
                // gives string 50.
                if (item.AnalyLottNumb.First() % 2 == 0)
                    text = StringResources.ResourceStrings.GetString(56);
                else text = StringResources.ResourceStrings.GetString(50);
                item.AnalyLottNumbTrans = new List<string>() { text };
            }
        }

        /// <summary>
        /// Candidates alternate by index: odd indices get string 68 and even indices get string 62.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumberPrime()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(68) : StringResources.ResourceStrings.GetString(62)).ToList();
            var text = string.Empty;

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                // A first number that PrimeChecker.IsPrime reports as prime gets string 62; every
                // other value gets string 68.
                if (Quavitor.Core.NumberTheory.PrimeChecker.IsPrime(item.AnalyLottNumb.First()))
                    text = StringResources.ResourceStrings.GetString(62);
                else text = StringResources.ResourceStrings.GetString(68);
                item.AnalyLottNumbTrans = new List<string>() { text };
            }
        }

        /// <summary>
        /// Candidates are "0" up to maxCount minus one, without padding, to match the unpadded
        /// remainder strings made below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumberModThree()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, maxCount).Select(number => number.ToString()).ToList();

            var divisor = 3;
            var text = string.Empty;

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                // For example, a first number of 8 gives remainder 2, stored as "2".
                var remainder = item.AnalyLottNumb.First() % divisor;
                text = remainder.ToString();

                item.AnalyLottNumbTrans = new List<string>() { text };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumberRemainder()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, maxCount).Select(number => number.ToString()).ToList();

            // The divisor comes from the text of the choice item's enum name rather than from the
            // enum value itself.
            var choiceName = ((PlanAnalysis.LotteryDraw)currentDraw).GetChoiceItem().ToString();
            var divisor = int.MaxValue;

            // String 74 is tested first, so a name containing both search strings gets divisor 4.
            if (choiceName.Contains(StringResources.ResourceStrings.GetString(74)))
            {
                divisor = 4;
            }
            else if (choiceName.Contains(StringResources.ResourceStrings.GetString(86)))
            {
                divisor = 5;
            }

            var text = string.Empty;

            // Each record becomes one unpadded remainder string of its first number, for example 9
            // with divisor 4 gives "1".
            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                var remainder = item.AnalyLottNumb.First() % divisor;
                text = remainder.ToString();

                item.AnalyLottNumbTrans = new List<string>() { text };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeSum()
        {
            var start = 0;

            // The start values 3, 6, 10 and 15 are 1+2, 1+2+3, 1+2+3+4 and 1+2+3+4+5, following
            // how many digits the choice item's suffix lists; unlisted choices start at 0.
            switch (((PlanAnalysis.LotteryDraw)currentDraw).GetChoiceItem())
            {
                case EChoiceItemList.HeZhi_12:
                case EChoiceItemList.HeZhi_45:
                    {
                        start = 3;
                        break;
                    }
                case EChoiceItemList.HeZhi_123:
                case EChoiceItemList.HeZhi_234:
                case EChoiceItemList.HeZhi_345:
                    {
                        start = 6;
                        break;
                    }
                case EChoiceItemList.HeZhi_1234:
                case EChoiceItemList.HeZhi_2345:
                    {
                        start = 10;
                        break;
                    }
                case EChoiceItemList.HeZhi_12345:
                    {
                        start = 15;
                        break;
                    }
                default:
                    {
                        start = 0;
                        break;
                    }
            }

            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(start, maxCount + 1).Where(number => number <= maxCount).Select(number => number.ToString().PadLeft(2, '0')).ToList();

            // Each record becomes its total, padded to two digits, so numbers 2, 5, 1 give "08".
            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }
        }


        /// <summary>
        /// Candidates are "0" up to maxCount minus one, and each record becomes the last digit of
        /// its sum, so a sum of 27 gives "7" and an empty record's sum of 0 gives "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeSumTail()
        {
            string text = null;

            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, maxCount).Select(number => number.ToString()).ToList();
            text = string.Empty;

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                var sum = item.AnalyLottNumb.Sum();
                // The assignment to text inside the list initializer only stores the same digit
                // that goes into the list; nothing reads text afterwards.
                item.AnalyLottNumbTrans = new List<string>() { (text
                = sum.ToString().Last().ToString()) };
            }
        }

        /// <summary>
        /// Candidates alternate by index: odd indices get string 98 and even indices get string
        /// 104.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnalyzeFirstLastOrder()
        {
            ((PlanAnalysis.LotteryDraw)currentDraw).CandidateValues = Enumerable.Range(0, 100).Select(number => (number % 2 != 0) ? StringResources.ResourceStrings.GetString(98) : StringResources.ResourceStrings.GetString(104)).ToList();
            var text = string.Empty;

            foreach (var item in ((PlanAnalysis.LotteryDraw)currentDraw).GetAnalysisRecords())
            {
                // Compares the first and last numbers of the record: a strictly larger first
                // number gives string 104, and equal values, including a record with a single
                // number, give string 98.
                item.AnalyLottNumbTrans = new List<string>() { (text
                = item.AnalyLottNumb.First() > item.AnalyLottNumb.Last() ? StringResources.ResourceStrings.GetString(104) : StringResources.ResourceStrings.GetString(98))
                };
            }
        }
    }
}
