/*
 * Builds chart data for the trend item currently selected in App.IndexTrendProject.
 * BuildAnalysisResult reads the project and the stored draws through the small cast-based
 * accessors at the bottom. It cuts a window of draws, projects them to the item's positions, and
 * hands them to one Build* method chosen by the item's group. Each builder maps every draw to one
 * SChartResultData: the issue as X label, a numeric Y value, and a Y label. Problems are reported
 * in the result's Error field instead of by exceptions. Some builders read App.IndexTrendProject
 * themselves to pick a variant, so they depend on that same global selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;

namespace LotteryTrendCharts
{
	internal class LotteryTrendAnalyzer
	{
		/// <summary>
		/// Returns a default result with only Error set when it cannot proceed. On success it
		/// returns Title, StartIssue, LastIssue and ResultData, with Error null.
		/// </summary>
		internal static Quavitor.Safes.ClassTypes.SChartAnalyResult BuildAnalysisResult()
		{
			Quavitor.Safes.ClassTypes.SChartAnalyResult result = default(Quavitor.Safes.ClassTypes.SChartAnalyResult);
			// With no analysis item selected, the error text comes from resource string 0 and all
			// other fields stay at their defaults.
			if (LotteryTrendAnalyzer.GetAnalyPositionItem(LotteryTrendAnalyzer.GetIndexTrendProject()) == null)
			{
				result.Error = StringResources.ResourceStrings.GetString(0);
				return result;
			}
			// The positions to chart come from the item's name, and the projection below keeps
			// only those positions of each draw.
			List<int> list = PublicExtendedFun.ToAnalyPosition(LotteryTrendAnalyzer.GetPlanItemName(LotteryTrendAnalyzer.GetAnalyPositionItem(LotteryTrendAnalyzer.GetIndexTrendProject())));
			// The window ends DelayDataCount draws before the newest draw. For example, with 100
			// draws, SumDataCount 30 and DelayDataCount 5, start is 65 and draws 65–94 are used.
			// If the two counts add up to more than the stored draws, start goes negative and
			// only an error is returned.
			int start = LotteryTrendAnalyzer.GetLotteryDataCount(((AppCore)LotteryTrendAnalyzer.GetAppCore()).LotteryData) - (LotteryTrendAnalyzer.GetSumDataCount(LotteryTrendAnalyzer.GetIndexTrendProject()) + LotteryTrendAnalyzer.GetDelayDataCount(LotteryTrendAnalyzer.GetIndexTrendProject()));
			if (start < 0)
			{
				result.Error = "开奖数据不足，请减少统计期数或延后期数。";
				return result;
			}
			List<CLottDataItem> list2 = ((AppCore)LotteryTrendAnalyzer.GetAppCore()).LotteryData.GetRange(start, LotteryTrendAnalyzer.GetSumDataCount(LotteryTrendAnalyzer.GetIndexTrendProject()));
			// The projected list must not be empty, because First and Last below throw on an empty
			// sequence. This happens, for instance, when SumDataCount is 0.
			List<CLottDataItem> analysisData = LottoAnalysis2.LottoAnalysisExtensions.ProjectPositionsAndTrimIssue(list2, list, 7);
			string startIssue = (string)LotteryTrendAnalyzer.GetLottIssue(analysisData.First<CLottDataItem>());
			string lastIssue = (string)LotteryTrendAnalyzer.GetLottIssue(analysisData.Last<CLottDataItem>());
			List<SChartResultData> resultData = new List<SChartResultData>();
			SPlanListItemGroup spPlanListItemGroup = LotteryTrendAnalyzer.GetGroupItem(LotteryTrendAnalyzer.GetAnalyPositionItem(LotteryTrendAnalyzer.GetIndexTrendProject()));
			// A group with no matching case leaves resultData as the empty list made above, so the
			// chart gets a title and issues but no points.
			switch (spPlanListItemGroup.GroupName)
			{
			case EChoiceItemList_Group.ZongHe:
				resultData = LotteryTrendAnalyzer.BuildSumPatternData(analysisData);
				break;
			case EChoiceItemList_Group.DinWeiDan:
				resultData = LotteryTrendAnalyzer.BuildFirstNumberData(analysisData);
				break;
			case EChoiceItemList_Group.DaXiao:
				resultData = LotteryTrendAnalyzer.BuildBigSmallData(analysisData);
				break;
			case EChoiceItemList_Group.DanShuang:
				resultData = LotteryTrendAnalyzer.BuildOddEvenData(analysisData);
				break;
			case EChoiceItemList_Group.RuShou:
				resultData = LotteryTrendAnalyzer.BuildRemainderData(analysisData);
				break;
			case EChoiceItemList_Group.HeZhi:
				resultData = LotteryTrendAnalyzer.BuildSumValueData(analysisData);
				break;
			case EChoiceItemList_Group.HeWei:
				resultData = LotteryTrendAnalyzer.BuildSumTailData(analysisData);
				break;
			case EChoiceItemList_Group.LongHu:
				resultData = LotteryTrendAnalyzer.BuildDragonTigerData(analysisData);
				break;
			case EChoiceItemList_Group.ZhiHe:
				resultData = LotteryTrendAnalyzer.BuildPrimeCompositeData(analysisData);
				break;
			case EChoiceItemList_Group.LouSou:
				resultData = LotteryTrendAnalyzer.BuildRemainderThreeData(analysisData);
				break;
			}
			// The result is reset so that nothing from the early-exit paths carries over, and
			// every success field is then assigned here.
			result = default(Quavitor.Safes.ClassTypes.SChartAnalyResult);
			result.Title = (string)LotteryTrendAnalyzer.GetDescription(LotteryTrendAnalyzer.GetPlanItemName(LotteryTrendAnalyzer.GetAnalyPositionItem(LotteryTrendAnalyzer.GetIndexTrendProject())));
			result.StartIssue = startIssue;
			result.LastIssue = lastIssue;
			result.ResultData = resultData;
			result.Error = null;
			return result;
		}

		private static List<SChartResultData> BuildSumPatternData(List<CLottDataItem> lotteryData)
		{
			// Reads the item name straight from App.IndexTrendProject rather than through the
			// accessors. This picks one of three sum-based variants.
			EChoiceItemList name = App.IndexTrendProject.AnalyPositionItem.Name;
			List<SChartResultData> list = new List<SChartResultData>();
			int value;
			if (name == EChoiceItemList.ZongHe_HeDaXiao)
			{
				foreach (CLottDataItem item in lotteryData)
				{
					// Uses the sum of all projected numbers with a threshold of 29. For example, a
					// sum of 29 gives 0 and a sum of 30 gives 1.
					value = ((item.LottNumb.Sum() <= 29) ? 0 : 1);
					list.Add(new SChartResultData
					{
						XLabel = item.LottIssue,
						YValue = value,
						YLabel = ((value <= 0) ? StringResources.ResourceStrings.GetString(44) : StringResources.ResourceStrings.GetString(38))
					});
				}
			}
			else if (name == EChoiceItemList.ZongHe_HeDanShuang)
			{
				foreach (CLottDataItem item2 in lotteryData)
				{
					// An even sum gives 0 and an odd sum gives 1. The label resource pair differs
					// from the one used by the size variants.
					value = ((item2.LottNumb.Sum() % 2 == 0) ? 0 : 1);
					list.Add(new SChartResultData
					{
						XLabel = item2.LottIssue,
						YValue = value,
						YLabel = ((value <= 0) ? StringResources.ResourceStrings.GetString(56) : StringResources.ResourceStrings.GetString(50))
					});
				}
			}
			else if (name == EChoiceItemList.ZongHe_WeiDaXiao)
			{
				foreach (CLottDataItem item3 in lotteryData)
				{
					// Takes the last decimal digit of the sum and splits it at 4. For example, a
					// sum of 47 becomes "47", then '7', then 7, and gives 1.
					value = ((int.Parse(item3.LottNumb.Sum().ToString().Last<char>().ToString()) <= 4) ? 0 : 1);
					list.Add(new SChartResultData
					{
						XLabel = item3.LottIssue,
						YValue = value,
						YLabel = ((value <= 0) ? StringResources.ResourceStrings.GetString(44) : StringResources.ResourceStrings.GetString(38))
					});
				}
			}
			// A name matching none of the three variants returns an empty list.
			return list;
		}

		private static List<SChartResultData> BuildFirstNumberData(List<CLottDataItem> lotteryData)
		{
			List<CLottDataItem> items = lotteryData;
			// Charts the first projected number directly. Its Y label is the same number as text.
			return (from item in items
			select new SChartResultData
			{
				XLabel = item.LottIssue,
				YValue = item.LottNumb[0],
				YLabel = item.LottNumb[0].ToString()
			}).ToList<SChartResultData>();
		}

		private static List<SChartResultData> BuildBigSmallData(List<CLottDataItem> lotteryData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int value;
			foreach (CLottDataItem item in lotteryData)
			{
				// Only the first projected number counts, split at 5. For example, 5 gives 0 and 6
				// gives 1.
				value = ((item.LottNumb.First<int>() <= 5) ? 0 : 1);
				list.Add(new SChartResultData
				{
					XLabel = item.LottIssue,
					YValue = value,
					YLabel = ((value <= 0) ? StringResources.ResourceStrings.GetString(44) : StringResources.ResourceStrings.GetString(38))
				});
			}
			return list;
		}

		private static List<SChartResultData> BuildOddEvenData(List<CLottDataItem> lotteryData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int value;
			foreach (CLottDataItem item in lotteryData)
			{
				// Parity of the first projected number. Even gives 0 and odd gives 1.
				value = ((item.LottNumb.First<int>() % 2 == 0) ? 0 : 1);
				list.Add(new SChartResultData
				{
					XLabel = item.LottIssue,
					YValue = value,
					YLabel = ((value <= 0) ? StringResources.ResourceStrings.GetString(56) : StringResources.ResourceStrings.GetString(50))
				});
			}
			return list;
		}

		private static List<SChartResultData> BuildPrimeCompositeData(List<CLottDataItem> lotteryData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int value;
			foreach (CLottDataItem item in lotteryData)
			{
				// The polarity here is reversed from the other binary builders: a prime first
				// number gives 1 and any other gives 0.
				value = (Quavitor.Core.NumberTheory.PrimeChecker.IsPrime(item.LottNumb.First<int>()) ? 1 : 0);
				list.Add(new SChartResultData
				{
					XLabel = item.LottIssue,
					YValue = value,
					YLabel = ((value <= 0) ? StringResources.ResourceStrings.GetString(68) : StringResources.ResourceStrings.GetString(62))
				});
			}
			return list;
		}

		private static List<SChartResultData> BuildRemainderThreeData(List<CLottDataItem> lotteryData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int mod = 3;
			int YValue = 0;
			foreach (CLottDataItem item in lotteryData)
			{
				// Charts the remainder of the first number divided by 3. For example, 8 gives 2,
				// so values run from 0 to 2.
				YValue = item.LottNumb.First<int>() % mod;
				list.Add(new SChartResultData
				{
					XLabel = item.LottIssue,
					YValue = YValue,
					YLabel = YValue.ToString()
				});
			}
			return list;
		}

		private static List<SChartResultData> BuildRemainderData(List<CLottDataItem> lotteryData)
		{
			// The divisor defaults to 5 and is chosen by whether the item's enum name contains
			// resource string 74 (giving 4) or 86 (giving 5). If it contains neither, it stays 5.
			int mod = 5;
			string text = App.IndexTrendProject.AnalyPositionItem.Name.ToString();
			if (text.Contains(StringResources.ResourceStrings.GetString(74)))
			{
				mod = 4;
			}
			else if (text.Contains(StringResources.ResourceStrings.GetString(86)))
			{
				mod = 5;
			}
			List<SChartResultData> list = new List<SChartResultData>();
			int YValue = 0;
			foreach (CLottDataItem item in lotteryData)
			{
				// For example, 7 with a divisor of 4 gives 3, and with a divisor of 5 gives 2.
				YValue = item.LottNumb.First<int>() % mod;
				list.Add(new SChartResultData
				{
					XLabel = item.LottIssue,
					YValue = YValue,
					YLabel = YValue.ToString()
				});
			}
			return list;
		}

		private static List<SChartResultData> BuildSumValueData(List<CLottDataItem> lotteryData)
		{
			List<CLottDataItem> items = lotteryData;
			// Each draw is paired with the sum of its projected numbers. That sum becomes both the
			// Y value and its label.
			var querable = from item in items
			select new
			{
				Item = item,
				Value = item.LottNumb.Sum()
			};
			return (from entry in querable
			select new SChartResultData
			{
				XLabel = entry.Item.LottIssue,
				YValue = entry.Value,
				YLabel = entry.Value.ToString()
			}).ToList<SChartResultData>();
		}

		private static List<SChartResultData> BuildSumTailData(List<CLottDataItem> lotteryData)
		{
			List<CLottDataItem> items = lotteryData;
			var querable = from item in items
			select new
			{
				Item = item,
				Value = int.Parse(item.LottNumb.Sum().ToString().Last<char>().ToString())
			};
			return (from entry in querable
			select new SChartResultData
			{
				XLabel = entry.Item.LottIssue,
				YValue = entry.Value,
				YLabel = entry.Value.ToString()
			}).ToList<SChartResultData>();
		}

		private static List<SChartResultData> BuildDragonTigerData(List<CLottDataItem> lotteryData)
		{
			List<SChartResultData> list = new List<SChartResultData>();
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			string YLabel = "";
			foreach (CLottDataItem item in lotteryData)
			{
				// Compares the first two projected numbers, so each draw needs at least two
				// positions after projection.
				num = item.LottNumb[0];
				num2 = item.LottNumb[1];
				// Only a strictly larger first number gives 1 and label 104. Equal numbers fall
				// through to 0 and label 98.
				if (num > num2)
				{
					num3 = 1;
					YLabel = StringResources.ResourceStrings.GetString(104);
				}
				else
				{
					num3 = 0;
					YLabel = StringResources.ResourceStrings.GetString(98);
				}
				list.Add(new SChartResultData
				{
					XLabel = item.LottIssue,
					YValue = num3,
					YLabel = YLabel
				});
			}
			return list;
		}

		/// <summary>
		/// The accessors below return or accept object and cast on use. Passing the wrong type
		/// throws InvalidCastException instead of giving a compile error.
		/// </summary>
		internal static object GetIndexTrendProject()
		{
			return App.IndexTrendProject;
		}

		internal static object GetAnalyPositionItem(object source)
		{
			return ((MenuIndexTrend)source).AnalyPositionItem;
		}

		internal static EChoiceItemList GetPlanItemName(object source)
		{
			return ((CPlanListItem)source).Name;
		}

		internal static object GetAppCore()
		{
			return App.AppCoreProject;
		}

		internal static int GetLotteryDataCount(object source)
		{
			return ((List<CLottDataItem>)source).Count;
		}

		internal static int GetSumDataCount(object source)
		{
			return ((MenuIndexTrend)source).SumDataCount;
		}

		internal static int GetDelayDataCount(object source)
		{
			return ((MenuIndexTrend)source).DelayDataCount;
		}

		internal static object GetLottIssue(object source)
		{
			return ((CLottDataItem)source).LottIssue;
		}

		internal static SPlanListItemGroup GetGroupItem(object source)
		{
			return ((CPlanListItem)source).GroupItem;
		}

		/// <summary>
		/// Supplies the chart title from the item name's description via
		/// PublicExtendedFun.ToDescription.
		/// </summary>
		internal static object GetDescription(Enum en)
		{
			return PublicExtendedFun.ToDescription(en);
		}
	}
}
