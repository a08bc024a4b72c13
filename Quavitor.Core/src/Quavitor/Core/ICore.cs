using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;

namespace Quavitor.Core
{
    /// <summary>
    /// 分析, 方案, 方案测试, 缩水工具与号码助手的入口 (CoreMeth 实现)
    /// </summary>
    public interface ICore
    {
        void RegisteredContextMenu(Visual panel);
        List<KeyValuePair<EChoiceItemList, EChoiceItemList_Group>> GetChoiceItemList();
        List<SChoiceAnalyChart> GetChoiceItemList_See();
        List<SChoicePlanTest> GetChoicePlanTest();
        void SetAnalyChart(SChoiceAnalyChart chartType);
        void ClearUserForcastChart(SChoiceAnalyChart eChoiceItem);
        void ClearAllUserForcastChart();
        SChartAnalyResult AnalyColdHeat();
        SChartAnalyResult AnalyMissing();
        SChartAnalyResult AnalyIndexTrend();
        SChartAnalyResult AnalyIndexSum();
        SAnalyTypeDefaultSetUp GetAnalyDefaultSetUp(EChoiceItemList type);
        string GetLotteryVersion(ELotteryType type);
        ELotteryType GuidToLotteryType(string guid);
        void FormulaSearch(PlanSearch planSearch);
        void DefaultSearch(PlanItem planItem);
        void IndexFormulaSearch(PlanItem planItem);
        void RefreshQQWindow(List<CSendsList> qqSendsList);
        void QQWindowStateTest(List<CSendsList> qqSendsList);
        string FormatPlanBetItemsText(List<PlanItem> planList);
        string FormatAllPlanBetSendText();
        BitmapSource FormatAllPlanBetSendImg();
        void FormatPlanTestCycle(PlanTestItem planTestItem, int cycleCount);
        void StartPlanTest(PlanTestItem planTestItem);
        string FormatPlanTestSendText(List<PlanTestItem> planTestList);
        BitmapSource FormatPlanTestSendImg(List<PlanTestItem> planTestList);
        BitmapSource FormatPlanTestTxtToSendImg(string text);
        string SendQQInfo(List<CSendsList> qqSendsList, string text, int sendSleep);
        string SendQQInfo(List<CSendsList> qqSendsList, BitmapSource img, int sendSleep);
        void PlaySound(EPlaySound playType);
        List<CLotterySplitItem> LotteryAverage(List<string[]> resourceData, int splitCount);
        List<CLotterySplitItem> LotterySplit(List<string[]> resourceData, int splitCount);
        List<SChartResultData> LotterySplitChart(List<string[]> resourceData, List<List<int>> positionList, int analyCount);
        void FormatNarrowBinding(ENarrowToolType toolType);
        void StartNarrow(ENarrowToolType toolType);
        void NarrowResourceHandle(ENarrowToolType toolType, ENarrowResourceHandleType handleType);
    }
}
