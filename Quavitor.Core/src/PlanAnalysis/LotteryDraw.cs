using System.Collections.Generic;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;

namespace PlanAnalysis
{
    /// <summary>
    /// 一次方案分析的输入: 彩种, 分析项, 分析记录与公式参数; LotteryAnalyzer 写入表头, PlanSimulator 读取
    /// </summary>
    internal class LotteryDraw
    {
        private ELotteryType lotteryType;
        private EChoiceItemList_Group choiceItemGroup;
        private EChoiceItemList choiceItem;
        private List<CLottAnalyData> analysisRecords;
        private int formulaCode;
        private int codeCount;
        private int planCycle;
        private bool isSure;

        /// <summary>
        /// 表头 (可选的预测值)
        /// </summary>
        internal List<string> CandidateValues;

        internal void SetLotteryType(ELotteryType type) { lotteryType = type; }
        internal void SetChoiceItemGroup(EChoiceItemList_Group group) { choiceItemGroup = group; }
        internal void AddChoiceItem(EChoiceItemList item) { choiceItem = item; }
        internal void SetAnalysisRecords(List<CLottAnalyData> records) { analysisRecords = records; }
        internal void AddFormulaCode(int code) { formulaCode = code; }
        internal void AddCodeCount(int count) { codeCount = count; }
        internal void AddPlanCycle(int cycle) { planCycle = cycle; }
        internal void SetIsSure(bool isSure) { this.isSure = isSure; }

        //彩种
        internal ELotteryType GetLotteryType() { return lotteryType; }
        //分析组
        internal EChoiceItemList_Group GetChoiceItemGroup() { return choiceItemGroup; }
        //分析项
        internal EChoiceItemList GetChoiceItem() { return choiceItem; }
        //分析记录
        internal List<CLottAnalyData> GetAnalysisRecords() { return analysisRecords; }
        //公式码
        internal int GetFormulaCode() { return formulaCode; }
        //码数
        internal int GetCodeCount() { return codeCount; }
        //计划周期
        internal int GetPlanCycle() { return planCycle; }
        //定码 (true) 或杀码 (false)
        internal bool GetIsSure() { return isSure; }
    }
}
