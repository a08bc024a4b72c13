/*
 * Counts how often each number from 1 to 11 appears in a window of past draws, projected through
 * the positions selected in App.ColdHeatProject, and turns the counts into chart data. The small
 * NoInlining helpers either return a shared App property or cast their object argument to one
 * concrete type. BuildAnalysis calls them for each access, so it re-reads the current menu
 * settings and draw list every time. An exception inside the analysis is not rethrown; it becomes
 * a result whose Error holds a fixed message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;

internal class ChartAnalyzer
{
	/// <summary>
	/// Each helper below either returns an App property or casts its object argument; an argument
	/// of another runtime type throws InvalidCastException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetColdHeatMenu() => Quavitor.Safes.App.ColdHeatProject;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CountPositionItems(object a) => ((List<Quavitor.Safes.EnumTypes.EChoiceItemPositionAnaly>)a).Count;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetAppCore() => Quavitor.Safes.App.AppCoreProject;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CountLotteryData(object a) => ((List<Quavitor.Safes.CLottDataItem>)a).Count;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetSumDataCount(object a) => ((Quavitor.Safes.MenuColdHeat)a).SumDataCount;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetDelayDataCount(object a) => ((Quavitor.Safes.MenuColdHeat)a).DelayDataCount;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetLottIssue(object a) => ((Quavitor.Safes.CLottDataItem)a).LottIssue;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CountNumbers(object a) => ((List<int>)a).Count;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static global::Quavitor.Safes.EnumTypes.EDataSost GetDataSort(object a) => ((Quavitor.Safes.MenuColdHeat)a).DataSort;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ReplaceText(object a, object i, object o) => ((string)a).Replace((string)i, (string)o);

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ConcatText(object a, object i) => ((string)a + (string)i);

	/// <summary>
	/// Returns early, with only Error set, when the position selection is null or empty; the draw
	/// list is not read in that case.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static global::Quavitor.Safes.ClassTypes.SChartAnalyResult BuildAnalysis()
	{
		global::Quavitor.Safes.ClassTypes.SChartAnalyResult Result;
		List<int> SumDatas;
		int StartIndex;
		List<global::Quavitor.Safes.CLottDataItem> RangeDatas;
		List<global::Quavitor.Safes.CLottDataItem> OpenDatas;
		string StartIssue;
		string LastIssue;
		List<int> AutoNosIndex;
		int i;
		int j;
		List<global::Quavitor.Safes.ClassTypes.SChartResultData> ResultDatas;
		int x;

		if (((global::Quavitor.Safes.MenuColdHeat)GetColdHeatMenu()).AnalyPositionItems == null || CountPositionItems(((global::Quavitor.Safes.MenuColdHeat)GetColdHeatMenu()).AnalyPositionItems) <= 0)
		{
			Result = new global::Quavitor.Safes.ClassTypes.SChartAnalyResult();
			Result.Error = "请选择要分析的数据行!";
			return Result;
		}
		try
		{
			// Flattens the int sequences that ToAnalyPosition gives for each selected position
			// into one list, which the projection below uses.
			SumDatas = ((global::Quavitor.Safes.MenuColdHeat)GetColdHeatMenu()).AnalyPositionItems.Select(o => PublicExtendedFun.ToAnalyPosition(o)).SelectMany(o => o).ToList();
			// The window ends DelayDataCount draws before the newest. With 100 draws, SumDataCount
			// 30 and DelayDataCount 5, StartIndex is 65 and GetRange takes indexes 65 to 94. With
			// too few draws StartIndex goes negative, GetRange throws, and the catch returns the
			// generic error.
			StartIndex = CountLotteryData(((global::Quavitor.Safes.AppCore)GetAppCore()).LotteryData) - (GetSumDataCount(GetColdHeatMenu()) + GetDelayDataCount(GetColdHeatMenu()));
			RangeDatas = ((global::Quavitor.Safes.AppCore)GetAppCore()).LotteryData.GetRange(StartIndex, GetSumDataCount(GetColdHeatMenu()));
			OpenDatas = LottoAnalysis2.LottoAnalysisExtensions.ProjectNumbersByPosition(RangeDatas, SumDatas);
			// First and Last throw on an empty projection, which also ends in the catch.
			StartIssue = (string)GetLottIssue(OpenDatas.First());
			LastIssue = (string)GetLottIssue(OpenDatas.Last());
			// Holds eleven zero counters. Number n is tallied at index n-1, so a number outside 1
			// to 11 throws and is caught.
			AutoNosIndex = Enumerable.Range(1, 11).Select((int a) => 0).ToList();
			for (i = 0; i < CountLotteryData(OpenDatas); i++)
			{
				for (j = 0; j < CountNumbers(OpenDatas[i].LottNumb); j++)
				{
					AutoNosIndex[OpenDatas[i].LottNumb[j] - 1]++;
				}
			}
			ResultDatas = new List<global::Quavitor.Safes.ClassTypes.SChartResultData>();
			// XLabel is the number itself, and YValue and YLabel hold its count.
			for (x = 0; x < CountNumbers(AutoNosIndex); x++)
			{
				ResultDatas.Add(new global::Quavitor.Safes.ClassTypes.SChartResultData
				{
					XLabel = (x + 1).ToString(),
					YValue = AutoNosIndex[x],
					YLabel = AutoNosIndex[x].ToString()
				});
			}
			// Only ColdHeat reorders the data, and OrderBy keeps ties in number order. Every
			// other value leaves the data in order 1 to 11.
			switch (GetDataSort(GetColdHeatMenu()))
			{
			case global::Quavitor.Safes.EnumTypes.EDataSost.ColdHeat:
				ResultDatas = ResultDatas.OrderBy(b => b.YValue).ToList();
				break;
			default:
				break;
			}
			Result = new global::Quavitor.Safes.ClassTypes.SChartAnalyResult();
			// Joins the position descriptions with 、, removes every 和值 from the joined text, then
			// appends a single one. For example, descriptions A和值 and B和值 give A、B和值.
			Result.Title = (string)ConcatText(ReplaceText(string.Join("、", ((global::Quavitor.Safes.MenuColdHeat)GetColdHeatMenu()).AnalyPositionItems.Select(o => (string)GetEnumDescription(o))), "和值", ""), "和值");
			Result.StartIssue = StartIssue;
			Result.LastIssue = LastIssue;
			Result.AnalyDataCount = CountLotteryData(OpenDatas);
			Result.ResultData = ResultDatas;
			Result.Error = null;
			return Result;
		}
		catch (Exception)
		{
			// The exception detail is discarded, so only the fixed message reaches the caller.
			Result = new global::Quavitor.Safes.ClassTypes.SChartAnalyResult
			{
				Error = "分析出现未知异常,请重试!"
			};
			return Result;
		}
	}

	/// <summary>
	/// Used by the Title step to get the text for each selected position.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEnumDescription(global::System.Enum en) => en.ToDescription();
}
