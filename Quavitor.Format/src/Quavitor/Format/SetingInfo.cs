using System.Collections.Generic;
using Quavitor.Safes;

namespace Quavitor.Format
{
    /// <summary>
    /// 设置文件的读写: each member hands on to its body among this part's internal classes.
    /// </summary>
    public class SetingInfo : ISetingInfo
    {
        /// <summary>
        /// Every member returns the bool of the call it forwards unchanged and adds no handling of
        /// its own.
        /// </summary>
        public bool GetApp() { return AppCoreXml.XmlBuilder.SyncAppCoreFromXml(); }

        public bool SetApp() { return AppCoreXml.XmlBuilder.BuildAppCoreXml(); }

        public bool GetMenu() { return MenuState.MenuStateLoader.TryLoadMenuState(); }

        /// <summary>
        /// Writing the menu goes to ChartXmlReportBuilder and reading it goes to MenuStateLoader.
        /// Both use _MenuFilePath and the same StringTable ids, so the two must change together.
        /// </summary>
        public bool SetMenu() { return ReportXmlBuilder.ChartXmlReportBuilder.BuildReport(); }

        public bool GetPlan(ref List<PlanItem> planItems, ref int nowPlanItemIndex)
        {
            // The ref arguments are passed on as out, so the callee always assigns them and the
            // caller's values are replaced whatever the result.
            return PlanItemImport.PlanItemReader.TryReadPlanItems(out planItems, out nowPlanItemIndex);
        }

        public bool SetPlan() { return PlanExport.PlanXmlExporter.ExportPlanXml(); }

        public bool GetPlanSearch() { return PlanSearchXml.PlanSearchXmlBuilder.ReadPlanSearchXml(); }

        public bool SetPlanSearch() { return PlanSearchXml.PlanSearchXmlBuilder.WritePlanSearchXml(); }

        public bool GetQqSendPlanBet() { return PlanBetSetup.PlanBetSetupImporter.ImportSendSetUp(); }

        public bool SetQqSendPlanBet() { return PlanReports.PlanReportBuilder.BuildPlanReport(); }

        public bool GetQqSendPlanTest() { return PlanTestSetup.PlanTestSetupLoader.TryLoadSetUp(); }

        public bool SetQqSendPlanTest() { return PlanTestXml.PlanTestXmlWriter.ExportSendPlanTestSetUp(); }

        public bool GetBonusPlanTest() { return PlanTestBonusXml.PlanTestBonusXml2.ImportBonusSetUps(); }

        public bool SetBonusPlanTest() { return PlanTestBonusXml.PlanTestBonusXml2.ExportBonusSetUps(); }

        public bool GetLotteryCalc() { return LotteryPlanXml.PlanXmlExporter.ReadPlanXml(); }

        public bool SetLotteryCalc() { return LotteryPlanXml.PlanXmlExporter.BuildPlanXml(); }

        public bool GetPlanTestBet(PlanTestItem planTestItem) { return PlanTestImport.PlanTestXmlLoader.ImportPlanTest(planTestItem); }

        public bool SetPlanTestBet(PlanTestItem planTestItem) { return PlanTestExport.PlanTestXmlBuilder.ExportPlanTest(planTestItem); }

        public bool EmptySetting() { return FolderCleanup.FolderCleaner.CleanAllFolders(); }
    }
}
