/*
 * Builds groups of numbers for a plan item by testing every combination returned by the CpApi
 * against the forecast values in the item's latest NowFormulaData entry. BuildAutoGroups fetches
 * combinations sized to the item's position count and runs one filter chosen by the item's choice
 * group. It then copies that filter's rows into the item's AutoGroupResultList. The filters read
 * the shared planItem and lotteryNumbers fields and write into the shared results field. Some
 * filters add one zero-padded row per matching combination, while others collect the first number
 * of each match into a single row.
 */
namespace AutoGroups {
	using Quavitor.Core.NumberTheory;
	using Quavitor.CpApi;
	using Quavitor.Safes;
	using Quavitor.Safes.ClassTypes;
	using Quavitor.Safes.EnumTypes;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;

	internal class AutoGroupBuilder {
		/// <summary>
		/// Set by BuildAutoGroups before any filter runs; every filter reads its choice item and
		/// latest forecast values.
		/// </summary>
		private PlanItem planItem;

		/// <summary>
		/// Every candidate combination; each array's length equals the position count of the item's
		/// choice.
		/// </summary>
		private List<int[]> lotteryNumbers;

		/// <summary>
		/// Rows produced by the current filter run; each row is an array of two-character number
		/// strings.
		/// </summary>
		private List<string[]> results;

		/// <summary>
		/// Results must be reset and planItem assigned before ApplyGroupFilter, because the filters
		/// read those fields and append to results.
		/// </summary>
		internal void BuildAutoGroups(PlanItem item) {
			results = new List<string[]> { };
			planItem = item;
			int positionCount = PublicExtendedFun.ToAnalyPosition(planItem.ChoiceItemName).Count;
			ICpApi cpApi = new CpApi();
			lotteryNumbers = cpApi.GetAllIntLottery(positionCount);
			ApplyGroupFilter();
			// The list is cleared before copying, so the item holds only this run's rows; the
			// count is taken from the list after the copy.
			planItem.AutoGroupResultList.Clear();
			foreach (string[] result in results) {
				planItem.AutoGroupResultList.Add(result);
			}
			planItem.AutoGroupResultIndexsCount = planItem.AutoGroupResultList.Count;
		}

		public AutoGroupBuilder() {
		}

		/// <summary>
		/// A group with no case here leaves results empty, so the item's list ends up empty with a
		/// count of 0.
		/// </summary>
		private void ApplyGroupFilter() {
			EChoiceItemList_Group group = planItem.ChoiceItemGroupName;
			switch (group) {
			case EChoiceItemList_Group.DinWeiDan:
				AddForecastValues();
				break;
			case EChoiceItemList_Group.BuDinWeiDan:
				AddAnyMatches();
				break;
			case EChoiceItemList_Group.RenXian:
				AddChoiceCountMatches();
				break;
			case EChoiceItemList_Group.DinZouZhiXian:
				AddPositionCountMatches();
				break;
			case EChoiceItemList_Group.DaXiao:
				AddBigSmallMatches();
				break;
			case EChoiceItemList_Group.DanShuang:
				AddOddEvenMatches();
				break;
			case EChoiceItemList_Group.ZhiHe:
				AddPrimeCompositeMatches();
				break;
			case EChoiceItemList_Group.LouSou:
				AddRemainderThreeMatches();
				break;
			case EChoiceItemList_Group.RuShou:
				AddRemainderMatches();
				break;
			case EChoiceItemList_Group.HeZhi:
				AddSumValueMatches();
				break;
			case EChoiceItemList_Group.HeWei:
				AddSumTailMatches();
				break;
			case EChoiceItemList_Group.LongHu:
				AddShapeMatches();
				break;
			}
		}

		/// <summary>
		/// Uses the latest forecast values unchanged as one row, without consulting the
		/// combinations.
		/// </summary>
		private void AddForecastValues() {
			results.Add(planItem.NowFormulaData.Last().ForecastValue.ToArray());
		}

		/// <summary>
		/// Keeps each combination that holds at least one forecast number. For example, forecast
		/// {"03","07"} and combination [3,5,9] give one hit, which adds the row "03","05","09". The
		/// forecast strings must parse as integers, or int.Parse throws.
		/// </summary>
		private void AddAnyMatches() {
			List<int> numbList = planItem.NowFormulaData.Last().ForecastValue.Select((string value) => {
				return int.Parse(value);
			}).ToList();
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				// Hits are counted per position, so a value repeated inside a combination counts
				// once for each position that holds it.
				if (lotteryNumbers[i].Count((int number) => {
					return numbList.Contains(number);
				}) < 1) {
					continue;
				}
				results.Add(lotteryNumbers[i].Select((int number) => {
					return number.ToString().PadLeft(2, '0');
				}).ToArray());
			}
		}

		/// <summary>
		/// The threshold comes from the RenXian_1 to RenXian_5 choice, and the hit counting matches
		/// AddAnyMatches.
		/// </summary>
		private void AddChoiceCountMatches() {
			int minCount = -1;
			switch (planItem.ChoiceItemName) {
			case EChoiceItemList.RenXian_1:
				minCount = 1;
				break;
			case EChoiceItemList.RenXian_2:
				minCount = 2;
				break;
			case EChoiceItemList.RenXian_3:
				minCount = 3;
				break;
			case EChoiceItemList.RenXian_4:
				minCount = 4;
				break;
			case EChoiceItemList.RenXian_5:
				minCount = 5;
				break;
			}
			List<int> numbList = planItem.NowFormulaData.Last().ForecastValue.Select((string value) => {
				return int.Parse(value);
			}).ToList();
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				int[] numbers = lotteryNumbers[i];
				if (numbers.Count((int number) => {
					return numbList.Contains(number);
				}) < minCount) {
					continue;
				}
				results.Add(lotteryNumbers[i].Select((int number) => {
					return number.ToString().PadLeft(2, '0');
				}).ToArray());
			}
		}

		/// <summary>
		/// The threshold equals the position count, so a combination is kept only when every
		/// position holds a forecast number.
		/// </summary>
		private void AddPositionCountMatches() {
			List<int> numbList = planItem.NowFormulaData.Last().ForecastValue.Select((string value) => {
				return int.Parse(value);
			}).ToList();
			int minCount = PublicExtendedFun.ToAnalyPosition(planItem.ChoiceItemName).Count;
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				int[] numbers = lotteryNumbers[i];
				if (numbers.Count((int number) => {
					return numbList.Contains(number);
				}) < minCount) {
					continue;
				}
				results.Add(lotteryNumbers[i].Select((int number) => {
					return number.ToString().PadLeft(2, '0');
				}).ToArray());
			}
		}

		/// <summary>
		/// Codes each combination "1" when its first number is not greater than its last, and "2"
		/// otherwise. For example, [4,0,4] is coded "1".
		/// </summary>
		private void AddShapeMatches() {
			string shape = string.Empty;
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				if (lotteryNumbers[i].First() <= lotteryNumbers[i].Last()) {
					shape = "1";
				} else {
					shape = "2";
				}
				if (!planItem.NowFormulaData.Last().ForecastValue.Contains(shape)) {
					continue;
				}
				results.Add(lotteryNumbers[i].Select((int number) => {
					return number.ToString().PadLeft(2, '0');
				}).ToArray());
			}
		}

		/// <summary>
		/// Only the first number of each match goes into one shared row, so a value can appear
		/// several times when many combinations share it. A first number of 6 or more is coded "0",
		/// so 7 becomes "07" when the forecast contains "0".
		/// </summary>
		private void AddBigSmallMatches() {
			string size = string.Empty;
			List<string> numbers = new List<string> { };
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				if (lotteryNumbers[i].First() >= 6) {
					size = "0";
				} else {
					size = "1";
				}
				if (planItem.NowFormulaData.Last().ForecastValue.Contains(size)) {
					numbers.Add(lotteryNumbers[i].First().ToString().PadLeft(2, '0'));
				}
			}
			results.Add(numbers.ToArray());
		}

		/// <summary>
		/// Even first numbers are coded "1" and odd ones "0".
		/// </summary>
		private void AddOddEvenMatches() {
			string parity = string.Empty;
			List<string> numbers = new List<string> { };
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				if (lotteryNumbers[i].First() % 2 == 0) {
					parity = "1";
				} else {
					parity = "0";
				}
				if (planItem.NowFormulaData.Last().ForecastValue.Contains(parity)) {
					numbers.Add(lotteryNumbers[i].First().ToString().PadLeft(2, '0'));
				}
			}
			results.Add(numbers.ToArray());
		}

		/// <summary>
		/// Prime first numbers, as decided by PrimeChecker.IsPrime, are coded "0"; all others are
		/// coded "1".
		/// </summary>
		private void AddPrimeCompositeMatches() {
			string kind = string.Empty;
			List<string> numbers = new List<string> { };
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				if (PrimeChecker.IsPrime(lotteryNumbers[i].First())) {
					kind = "0";
				} else {
					kind = "1";
				}
				if (planItem.NowFormulaData.Last().ForecastValue.Contains(kind)) {
					numbers.Add(lotteryNumbers[i].First().ToString().PadLeft(2, '0'));
				}
			}
			results.Add(numbers.ToArray());
		}

		/// <summary>
		/// The sum is padded to two digits so that it compares with forecast strings; for example,
		/// [1,2,4] sums to 7, giving "07".
		/// </summary>
		private void AddSumValueMatches() {
			string text = string.Empty;
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				int sum = lotteryNumbers[i].Sum();
				text = sum.ToString().PadLeft(2, '0');
				if (!planItem.NowFormulaData.Last().ForecastValue.Contains(text)) {
					continue;
				}
				results.Add(lotteryNumbers[i].Select((int number) => {
					return number.ToString().PadLeft(2, '0');
				}).ToArray());
			}
		}

		/// <summary>
		/// Only the last digit of the sum is compared, with no padding; for example, [5,9,8] sums
		/// to 22, giving "2".
		/// </summary>
		private void AddSumTailMatches() {
			string text = string.Empty;
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				int sum = lotteryNumbers[i].Sum();
				char tail = sum.ToString().Last();
				text = tail.ToString();
				if (!planItem.NowFormulaData.Last().ForecastValue.Contains(text)) {
					continue;
				}
				results.Add(lotteryNumbers[i].Select((int number) => {
					return number.ToString().PadLeft(2, '0');
				}).ToArray());
			}
		}

		/// <summary>
		/// The remainder is compared as unpadded text; for example, a first number of 8 gives "2".
		/// </summary>
		private void AddRemainderThreeMatches() {
			int divisor = 3;
			string remainderText = string.Empty;
			List<string> numbers = new List<string> { };
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				int remainder = lotteryNumbers[i].First() % divisor;
				remainderText = remainder.ToString();
				if (planItem.NowFormulaData.Last().ForecastValue.Contains(remainderText)) {
					numbers.Add(lotteryNumbers[i].First().ToString().PadLeft(2, '0'));
				}
			}
			results.Add(numbers.ToArray());
		}

		/// <summary>
		/// The divisor is 4 or 5, depending on whether the choice name's text contains one of two
		/// resource strings. If neither matches, the divisor stays at int.MaxValue, and a
		/// non-negative first number is then its own remainder.
		/// </summary>
		private void AddRemainderMatches() {
			int divisor = int.MaxValue;
			if (planItem.ChoiceItemName.ToString().Contains(StringResources.ResourceStrings.GetString(74))) {
				divisor = 4;
			} else if (planItem.ChoiceItemName.ToString().Contains(StringResources.ResourceStrings.GetString(86))) {
				divisor = 5;
			}
			List<string> numbers = new List<string> { };
			string remainderText = string.Empty;
			for (int i = 0; i < lotteryNumbers.Count; i++) {
				int remainder = lotteryNumbers[i].First() % divisor;
				remainderText = remainder.ToString();
				if (planItem.NowFormulaData.Last().ForecastValue.Contains(remainderText)) {
					numbers.Add(lotteryNumbers[i].First().ToString().PadLeft(2, '0'));
				}
			}
			results.Add(numbers.ToArray());
		}
	}
}
