/*
 * Fills the chosen formula slot of a plan item with the first plan search result, then has
 * FormulaPlanProcessor build that item's results. The search is rerun with a lower yes-rate
 * threshold each time until it returns enough formulas. The call is also held until at least 500
 * ms have passed since it began.
 */
using System;
using System.Linq;
using System.Threading;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using PlanSearchAnalysis;
using FormulaPlanning;

namespace PlanSearchTasks {

    internal partial class PlanSearchProcessor {
		public PlanSearchProcessor()
		{
		}

		internal void ProcessPlanItem(PlanItem Item)
		{
			this.startTime = DateTime.Now;
			PlanSearch planSearch = new PlanSearch();
			planSearch.SearchResult.Clear();
			planSearch.SearchFormulaCount = 1;
			planSearch.ChoiceItemName = Item.ChoiceItemName;
			planSearch.ChoiceItemGroupName = Item.ChoiceItemGroupName;
			planSearch.IsSure = Item.IsSure;
			planSearch.AnalyIssueCount = Item.AnalyIssueCount;
			planSearch.CodeCount = Item.CodeCount;
			planSearch.PlanCycle = Item.PlanCycle;
			PlanSearchItem planSearchItem = new PlanSearchItem();
			planSearchItem.IsUse = true;
			planSearchItem.Option = EPlanSearchOption.BigAndEqual;
			planSearchItem.Values = 100;
			planSearch.YesRate = planSearchItem;
			PlanSearchAnalyzer analyzer = new PlanSearchAnalyzer();
			// The value drops by 20 before each search, so the thresholds tried are 100, 80, 60,
			// 40, 20, 0 and then -20, for at most seven passes.
			int yesRate = 120;
			do
			{
				yesRate -= 20;
				planSearch.YesRate.Values = yesRate;
				analyzer.SearchPlans(planSearch, 500);
			}
			while (planSearch.SearchResult.Count < planSearch.SearchFormulaCount && yesRate >= 0);
			Item.NowFormulaDispaly.Clear();
			// If every pass returns nothing, First throws.
			SSearchResultItem resultItem = planSearch.SearchResult.First();
			CFormulaItem formulaItem = Item.FormulaItems[Item.FormulaIndex];
			formulaItem.Guid = resultItem.Guid;
			formulaItem.FormulaCode = resultItem.FormulaCode;
			formulaItem.StartIssue = resultItem.StartIssue;
			// Polls every 10 ms until 500 ms have passed since startTime.
			while ((DateTime.Now - this.startTime).TotalMilliseconds <= 500.0)
			{
				Thread.Sleep(10);
			}
			FormulaPlanProcessor formulaPlanProcessor = new FormulaPlanProcessor();
			formulaPlanProcessor.BuildPlanResults(Item);
		}

		private DateTime startTime;
	}
}
