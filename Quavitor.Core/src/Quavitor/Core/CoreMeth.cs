/*
 * Implements ICore as a thin front that hands each request from the application to a helper type
 * in another namespace. The requests cover choice lists, analysis charts, plan search and
 * grouping, plan-test runs, message text and images, chat-window sending, sound, number splitting
 * and narrowing tools. The class holds no fields, so its methods share no state. Each call either
 * uses a static helper or builds a new helper instance, runs one method on it and returns that
 * result unchanged. Any state linking one call to the next lives in the helpers or in the objects
 * passed in. Every method carries NoInlining, so the JIT keeps each one as its own call frame
 * instead of folding it into callers.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AppFiltering;
using AnalysisChartRendering;
using AnalysisCharts;
using ChoiceCatalog;
using ContextMenuBinding;
using FormulaPlanning;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using LottoAnalysis2;
using LotteryAnalysis4;
using LotteryMatching;
using LotteryMatching2;
using LotteryTrendCharts;
using NarrowMatching;
using PlanMessageRendering;
using PlanSearchAnalysis;
using PlanSearchTasks;
using PlanTestBetting;
using PlanTestRendering;
using ResourceMatching;
using ResourceSync;
using WindowAutomation;

namespace Quavitor.Core
{
    /// <summary>
    /// Callers reach these operations through ICore, so changing a signature here means changing
    /// that interface too. With no instance data, one CoreMeth can be reused freely; whether the
    /// helpers allow concurrent use is decided by them.
    /// </summary>
    public class CoreMeth : ICore
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RegisteredContextMenu(Visual panel)
        {
            // Returns nothing; the only effect is the wiring the binder attaches to the given
            // panel.
            ToggleMenuBinder.AttachMenuWiring(panel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<KeyValuePair<EChoiceItemList, EChoiceItemList_Group>> GetChoiceItemList()
        {
            // Pairs each choice item with its group. The order and contents of the list come
            // entirely from ChoiceBuilder.
            return ChoiceBuilder.BuildChoiceItems();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<SChoiceAnalyChart> GetChoiceItemList_See()
        {
            // Chart choices and plan-test choices come from separate ChoiceBuilder methods and are
            // returned as two independent lists.
            return ChoiceBuilder.BuildAnalyCharts();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<SChoicePlanTest> GetChoicePlanTest()
        {
            return ChoiceBuilder.BuildPlanTests();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAnalyChart(SChoiceAnalyChart chartType)
        {
            // A new updater is built per call, so this class carries no chart state from one
            // update to the next.
            var updater = new AnalysisChartUpdater();
            updater.UpdateAnalysisChart(chartType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearUserForcastChart(SChoiceAnalyChart eChoiceItem)
        {
            // Clearing is carried out by calling RenderChart for this one chart item on a fresh
            // renderer. ClearAllUserForcastChart below does the same for every chart through
            // RenderAllCharts.
            var renderer = new AnalyChartRenderer();
            renderer.RenderChart(eChoiceItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearAllUserForcastChart()
        {
            var renderer = new AnalyChartRenderer();
            renderer.RenderAllCharts();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SChartAnalyResult AnalyColdHeat()
        {
            // The global:: prefix selects the ChartAnalyzer type in the global namespace.
            // AnalyMissing below uses a different type of the same name in ChartAnalysis, so
            // dropping the prefix could bind this call to the wrong class or make it ambiguous.
            return global::ChartAnalyzer.BuildAnalysis();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SChartAnalyResult AnalyMissing()
        {
            return ChartAnalysis.ChartAnalyzer.BuildAnalyResult();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SChartAnalyResult AnalyIndexTrend()
        {
            // The four Analy methods all return SChartAnalyResult, but each result comes from a
            // different builder with its own method name.
            return LotteryTrendAnalyzer.BuildAnalysisResult();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SChartAnalyResult AnalyIndexSum()
        {
            return ChartBuilder.BuildAnalysis();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SAnalyTypeDefaultSetUp GetAnalyDefaultSetUp(EChoiceItemList type)
        {
            // The enum value is passed unchanged, and the defaults for each analysis kind are
            // chosen inside LottoAnalysisExtensions.
            return LottoAnalysisExtensions.GetDefaultSetUp(type);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetLotteryVersion(ELotteryType type)
        {
            // The helper's result is cast, not converted. A null result comes back as null, and a
            // value of any other type throws InvalidCastException here.
            return (string)LottoAnalysisExtensions.GetLotteryVersion(type);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ELotteryType GuidToLotteryType(string guid)
        {
            // How an unknown or null guid string is mapped is decided inside
            // LottoAnalysisExtensions.
            return LottoAnalysisExtensions.GuidToLotteryType(guid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FormulaSearch(PlanSearch planSearch)
        {
            var analyzer = new PlanSearchAnalyzer();
            // Three search entry points use three different helpers. FormulaSearch takes a
            // PlanSearch, while DefaultSearch and IndexFormulaSearch take a single PlanItem. None
            // of them returns a value, so results reach the caller only through the objects passed
            // in or through state kept by the helpers.
            analyzer.RunSearch(planSearch);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DefaultSearch(PlanItem planItem)
        {
            var processor = new PlanSearchProcessor();
            processor.ProcessPlanItem(planItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void IndexFormulaSearch(PlanItem planItem)
        {
            var processor = new FormulaPlanProcessor();
            processor.BuildPlanResults(planItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AutoGroupNumber(PlanItem planItem)
        {
            var builder = new AutoGroups.AutoGroupBuilder();
            // As with the searches, nothing is returned; whatever AutoGroupBuilder produces stays
            // on the plan item or in state the builder updates.
            builder.BuildAutoGroups(planItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshQQWindow(List<CSendsList> qqSendsList)
        {
            // The sender adds the open chat windows missing from the list and refreshes the
            // open state of every item.
            var qqSend = new ChatWindowSender();

            // The caller's list is updated in place rather than returned, and the sender instance
            // is discarded after the call.
            qqSend.LoadSendItems(qqSendsList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void QQWindowStateTest(List<CSendsList> qqSendsList)
        {
            // SaveSendItems refreshes the open state of every item in the list.
            var qqSend = new ChatWindowSender();

            qqSend.SaveSendItems(qqSendsList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string FormatPlanBetItemsText(List<PlanItem> planList)
        {
            var h = new PlanMessageRenderer();
            // Builds text from the given plans. The two methods below take no input, so their text
            // and preview image come from whatever the renderer collects on its own.
            return h.BuildMessage(planList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string FormatAllPlanBetSendText()
        {
            var h = new PlanMessageRenderer();
            return h.CollectQQSendItems();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BitmapSource FormatAllPlanBetSendImg()
        {
            var h = new PlanMessageRenderer();
            return h.BuildPreviewImage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FormatPlanTestCycle(PlanTestItem planTestItem, int cycleCount)
        {
            var helper = new PlanTestProcessor();
            // cycleCount is forwarded unchanged, and its range is left to PlanTestProcessor.
            // StartPlanTest uses a separate processor instance, so anything prepared here must
            // live on the item or outside the processor for that call to see it.
            helper.BuildPlanTestList(planTestItem, cycleCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StartPlanTest(PlanTestItem planTestItem)
        {
            var helper = new PlanTestProcessor();
            helper.ProcessBettingTests(planTestItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string FormatPlanTestSendText(List<PlanTestItem> planTestList)
        {
            var h = new PlanTestImageBuilder();
            // Text, list image and free-text image for plan tests all go through
            // PlanTestImageBuilder. FormatPlanTestTxtToSendImg lets a caller render its own text
            // instead of the list.
            return h.BuildPlanText(planTestList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BitmapSource FormatPlanTestSendImg(List<PlanTestItem> planTestList)
        {
            var h = new PlanTestImageBuilder();
            return h.RenderPlanImage(planTestList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BitmapSource FormatPlanTestTxtToSendImg(string text)
        {
            var h = new PlanTestImageBuilder();
            return h.RenderTextToBitmap(text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SendQQInfo(List<CSendsList> qqSendsList, string text, int sendSleep)
        {
            var qqSend = new ChatWindowSender();
            // The two SendQQInfo overloads differ only in the content argument. C# chooses the
            // text or the image version from the static type of the second argument, so a bare
            // null literal there is ambiguous and will not compile. sendSleep is forwarded
            // unchanged, and the returned string is whatever the sender reports.
            return qqSend.CopyTextThenSend(qqSendsList, text, sendSleep);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SendQQInfo(List<CSendsList> qqSendsList, BitmapSource img, int sendSleep)
        {
            var qqSend = new ChatWindowSender();
            return qqSend.CopyImageThenSend(qqSendsList, img, sendSleep);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PlaySound(EPlaySound playType)
        {
            // A static call: unlike most methods here, no helper instance is created.
            Audio.SoundEffectPlayer.PlayEffect(playType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<CLotterySplitItem> LotteryAverage(List<string[]> resourceData, int splitCount)
        {
            var h = new LotteryNumbers.LotteryNumberTools();
            // LotteryAverage and LotterySplit take the same rows and splitCount and use the same
            // tool type. They differ only in which tool method runs, and each call makes a new
            // tool instance.
            return h.SplitIntoRandomGroups(resourceData, splitCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<CLotterySplitItem> LotterySplit(List<string[]> resourceData, int splitCount)
        {
            var h = new LotteryNumbers.LotteryNumberTools();
            return h.BuildComplementGroups(resourceData, splitCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<SChartResultData> LotterySplitChart(List<string[]> resourceData, List<List<int>> positionList,
            int analyCount)
        {
            var h = new LotteryNumbers.LotteryNumberTools();
            // positionList holds one list of ints per entry. It is forwarded with analyCount, and
            // both are interpreted by BuildChartResults.
            return h.BuildChartResults(resourceData, positionList, analyCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FormatNarrowBinding(ENarrowToolType toolType)
        {
            var accessors = new NarrowAccessors();
            // FormatNarrowBinding, StartNarrow and NarrowResourceHandle all take the same tool
            // type; this one passes it to NarrowAccessors to dispatch.
            accessors.DispatchToolType(toolType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StartNarrow(ENarrowToolType toolType)
        {
            // Each of the four handled tool types gets its own matcher class, created fresh per
            // call. For example, Narrow4D creates a ResourceMatcher and calls RunMatching, while
            // Narrow2D calls CalculateMatches on a LotteryMatcher instead. There is no default
            // branch, so any other ENarrowToolType value matches no case and the method returns
            // without doing anything. A new enum member needs a case here.
            switch (toolType)
            {
                case ENarrowToolType.Narrow2D:
                    var lotteryMatcher = new LotteryMatcher();
                    lotteryMatcher.CalculateMatches();
                    break;
                case ENarrowToolType.Narrow3D:
                    var narrowMatcher = new LotteryNarrowMatcher();
                    narrowMatcher.RunMatching();
                    break;
                case ENarrowToolType.Narrow4D:
                    var resourceMatcher = new ResourceMatcher();
                    resourceMatcher.RunMatching();
                    break;
                case ENarrowToolType.Narrow5D:
                    var matcher = new NarrowMatcher();
                    matcher.RunMatching();
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NarrowResourceHandle(ENarrowToolType toolType, ENarrowResourceHandleType handleType)
        {
            var merger = new NarrowResultMerger();
            // Merging takes both the tool type and the handle type. Unlike StartNarrow there is no
            // switch here, so every tool type reaches the merger.
            merger.MergeNarrowResults(toolType, handleType);
        }
    }
}
