/*
 * Builds a miss-count chart for the numbers 1 to 11 from the shared project state.
 * BuildAnalyResult takes the selected positions and trims the newest delay rows from the draw
 * data. It finds, for each number, how many draws back it last appeared, and packs these into a
 * titled result with an issue range. Any exception becomes an error result. The remaining static
 * helpers cast an object argument to a fixed type and return one member, or wrap a library call.
 */
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChartAnalysis
{
    // 一至十一分位置分析
    internal partial class ChartAnalyzer
    {
        /// <summary>
        /// Runs once per type, before the first static member or instance is used.
        /// </summary>
        static ChartAnalyzer()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Each new instance runs the startup helper again.
        /// </summary>
        public ChartAnalyzer()
        {
            InitializeComponents();
        }

        internal static SChartAnalyResult BuildAnalyResult()
        {
            // A null or empty position list gives an error result before any data is read.
            if (App.MissingProject.AnalyPositionItems == null || App.MissingProject.AnalyPositionItems.Count <= 0) return new SChartAnalyResult { Error = StringResources.ResourceStrings.GetString(0) };
            try
            {
                // Each position item can expand to several positions; the next line flattens them
                // into one list.
                var positionLists = App.MissingProject.AnalyPositionItems.Select(a => a.ToAnalyPosition());
                var PSelectedPositionList = positionLists.SelectMany(list => list, (list, a) => a).ToList();
                // Leaves out DelayDataCount items from the end of the data; if the count goes
                // negative, GetRange throws and the catch returns the error result.
                var times = App.AppCoreProject.LotteryData.Count - App.MissingProject.DelayDataCount;
                var source = App.AppCoreProject.LotteryData.GetRange(0, times);
                source = LottoAnalysis2.LottoAnalysisExtensions.ProjectNumbersByPosition(source, PSelectedPositionList);
                // After reversing, index 0 holds the last item of the range, so an index counts
                // draws back from it.
                source.Reverse();
                // One slot per number 1 to 11. A number that never appears keeps the number of
                // analysed draws, as it is missing for the whole range.
                var Pintegers = Enumerable.Range(0, 11).Select(a => source.Count).ToList();
                // The first index where number i + 1 appears is its miss count; for example, if 5
                // first shows up at source[3], slot 4 becomes 3.
                for (var i = 0; i < Pintegers.Count; i++)
                {
                    for (var ind = 0; ind < source.Count; ind++)
                    {
                        if (source[ind].LottNumb.Contains(i + 1))
                        {
                            Pintegers[i] = ind;
                            break;
                        }
                    }
                }
                // The start issue is the draw reached by the largest miss, clamped to the last
                // row; with no rows the index is -1 and the catch takes over.
                var first = source[Math.Min(Pintegers.Max(), source.Count - 1)].LottIssue;
                var last = source[0].LottIssue;
                var chartResult = new List<SChartResultData>();
                for (var ind = 0; ind < Pintegers.Count; ind++)
                {
                    chartResult.Add(new SChartResultData { XLabel = (ind + 1).ToString(), YValue = Pintegers[ind], YLabel = Pintegers[ind].ToString() });
                }
                var sort = App.MissingProject.DataSort;
                // ColdHeat orders bars by miss count, ascending; OrderBy is stable, so ties stay
                // in number order. Otherwise bars stay ordered 1 to 11.
                if (sort == EDataSost.ColdHeat)
                {
                    chartResult = chartResult.OrderBy(a => a.YValue).ToList();
                }
                var result = new SChartAnalyResult();
                // Joins the position descriptions, removes every occurrence of one resource
                // string, then appends that string once at the end.
                result.Title = string.Concat(string.Join(StringResources.ResourceStrings.GetString(18), App.MissingProject.AnalyPositionItems.Select(a => a.ToDescription())).Replace(StringResources.ResourceStrings.GetString(24), ""), StringResources.ResourceStrings.GetString(24));
                result.StartIssue = first;
                result.LastIssue = last;
                result.AnalyDataCount = source.Count;
                result.ResultData = chartResult;
                result.Error = null;
                return result;
            }
            catch (Exception)
            {
                return new SChartAnalyResult()
                {
                    Error = StringResources.ResourceStrings.GetString(32)
                };
            }
        }

        internal static System.Object GetMissingProject()
        {
            return Quavitor.Safes.App.MissingProject;
        }

        /// <summary>
        /// Throws InvalidCastException unless the argument is exactly that list type.
        /// </summary>
        internal static Int32 GetAnalyPositionCount(System.Object a)
        {
            return ((System.Collections.Generic.List<Quavitor.Safes.EnumTypes.EChoiceItemPositionAnaly>)a).Count;
        }

        internal static System.Object GetAppCore()
        {
            return Quavitor.Safes.App.AppCoreProject;
        }

        internal static Int32 GetLotteryDataCount(System.Object a)
        {
            return ((System.Collections.Generic.List<Quavitor.Safes.CLottDataItem>)a).Count;
        }

        internal static Int32 GetDelayDataCount(System.Object a)
        {
            return ((Quavitor.Safes.MenuMissing)a).DelayDataCount;
        }

        /// <summary>
        /// Reverses the list in place rather than returning a copy.
        /// </summary>
        internal static void ReverseLotteryData(System.Object a)
        {
            ((System.Collections.Generic.List<Quavitor.Safes.CLottDataItem>)a).Reverse();
        }

        internal static Int32 GetIndexCount(System.Object a)
        {
            return ((System.Collections.Generic.List<System.Int32>)a).Count;
        }

        internal static System.Object GetLottIssue(System.Object a)
        {
            return ((Quavitor.Safes.CLottDataItem)a).LottIssue;
        }

        internal static Quavitor.Safes.EnumTypes.EDataSost GetDataSort(System.Object a)
        {
            return ((Quavitor.Safes.MenuMissing)a).DataSort;
        }

        /// <summary>
        /// Both arguments must be strings, or the cast throws.
        /// </summary>
        internal static System.Object ReplaceText(System.Object a, System.Object i, System.Object o)
        {
            return ((System.String)a).Replace((System.String)i, (System.String)o);
        }

        internal static System.Object ConcatText(System.Object a, System.Object i)
        {
            return System.String.Concat((System.String)a, (System.String)i);
        }

        internal static System.Boolean AlwaysTrue()
        {
            return true;
        }

        internal static System.Boolean AlwaysFalse()
        {
            return false;
        }

        internal static void InitializeComponents()
        {
            Bootstrap.StartupHelper.Run();
        }

        internal static System.Object GetEnumDescription(System.Enum en)
        {
            return PublicExtendedFun.ToDescription(en);
        }

        internal static void InitializeStatics()
        {
            ModuleLoader.Bootstrapper.Run();
        }
    }
}
