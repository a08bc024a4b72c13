/*
 * Filters every five-digit candidate from the lottery API against the narrowing conditions held in
 * App.NarrowFiveProject. RunMatching loads the candidates twice, as digit arrays and as string
 * arrays that share one index, and resets the shared counters. It then calls each Yuju method in
 * turn. A method skips a condition that has nothing selected; otherwise it scores each matching
 * candidate and counts the condition as active. Candidates whose score lies within the two
 * tolerances below the active count become the result list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Quavitor.Format;
using Quavitor.CpApi;
using Quavitor.Safes;
using Quavitor.Safes.NarrowBind;
using Quavitor.Safes.EnumTypes;
using System.Text.RegularExpressions;

namespace NarrowMatching
{
    /// <summary>
    /// 核心数据层处理对象
    /// </summary>
	class NarrowMatcher
	{
		#region 成员变量

		//记录每个栏位的筛选阶次的链表
		List<int[]> ziduanList = new List<int[]>();

		//记录每个生成的号码的链表
		List<string[]> shengchengList = new List<string[]>();

		//记录的号码集合
        object nums = App.NarrowFiveProject;

		//组合的个数
		int zuHeGeShu=0;

		//所有生成的号码个数
		object nums_Lenght = 0;

		#endregion


		#region  对连接数进行锁定 

		//对连接数进行锁定 NarrowResourceNumItem
		void YujuLianJie(NarrowResourceNumItem model)
		{
			// An empty value list leaves every counter and zuHeGeShu untouched.
			if (model.NarrowValue.Count < 1)
				return;

			// Each chosen number is flattened into one string so it compares with a candidate's
			// string array joined the same way.
			List<string> hasLists = model.NarrowValue.Select(u => string.Concat(u)).ToList();

			// Walks shengchengList but indexes counters sized from ziduanList, so both lists must
			// share length and order.
			for (int i = 0; i < shengchengList.Count(); i++)
			{
				// With IsSure true only listed numbers score; with false only unlisted ones do.
				if (hasLists.Contains(string.Concat(shengchengList[i])) != model.IsSure)  // 不同
					continue;

                ((int[])nums_Lenght)[i]++;
			}

            zuHeGeShu++;
		}

		#endregion

		#region 过滤连续数字

		//过滤连续数字
		bool IsComContinue(int[] numsIndex, int XZXX)
		{
			//顺序-123-321
			if (XZXX == 123)
			{
				// A flat run like 3,3,3,3,3 fails here even though no step goes down.
				if (numsIndex.First() >= numsIndex.Last())
					return false;

				// Equal neighbours pass, so 1,2,2,5,6 is ascending; only a drop rejects it.
				for (int i = 0; i < numsIndex.Length - 1; i++)
				{
					if (numsIndex[i] > numsIndex[i + 1])
						return false;
				}
				return true;
			}
			else if (XZXX == 321)
			{
				if (numsIndex.First() <= numsIndex.Last())
					return false;

				for (int i = 0; i < numsIndex.Length - 1; i++)
				{
					if (numsIndex[i] < numsIndex[i + 1])
						return false;
				}
				return true;
			}
			return false;
		}


		#endregion


		#region  计算相连号码 

		//计算相连号码的对数
		int GetHeZhi(int[] numsIndex)
		{
			// Duplicates are removed before sorting so repeats form no pair, e.g. 3,4,4,5,9
			// becomes 3,4,5,9.
			List<int> listA = numsIndex.Distinct().ToList();
			listA.Sort();

            int result = 0;

            for (int i = 0; i < listA.Count()-1; i++)
            {
                for (int j = i + 1; j < listA.Count(); j++)
                {
                    int jianju = listA[i] - listA[j];
                    // After sorting, -1 means consecutive values; the example yields 3-4 and 4-5,
                    // so 2.
                    if (jianju == -1)
                        result++;
                }
            }

			return result;
		}

		#endregion


		#region 对axb进行锁定

		//对axb进行锁定 -NarrowItem5D
		void YujuAXB(NarrowItem5D model,int _i)
		{
			//()选定的结果
			List<int> xuan = model.ValueList.Where(u => u.IsSelect).Select(u => int.Parse(u.EName.ToDescription())).ToList();

			if (xuan.Count < 1) return;

			//组内筛选
			int index = 0;
			foreach (int[] item in ziduanList)
			{
				// Only the digit at position _i is tested; with selection 1,3 and _i 0, a
				// candidate starting with 3 matches.
				if (xuan.Contains(item[_i]) == model.IsSure)
                    ((int[])nums_Lenght)[index]++;

				index++;
			}
            zuHeGeShu++;
		}

		#endregion

		#region 对大小单双进行锁定   - NarrowItem5D

		//对大小单双进行锁定   
		void YujuDaXiao(NarrowItem5D model)
		{
			List<int> xuan = model.ValueList.Where(u => u.IsSelect).Select(u => int.Parse(u.EName.ToDescription())).ToList();

			if (xuan.Count < 1) return;

			int index = 0;

			foreach (var item in ziduanList)
			{
				 // Any position counts here: one selected value anywhere in the candidate is
				 // enough.
				 if ((xuan.Count(u => item.Contains(u)) >= 1) == model.IsSure)
				 {
                     ((int[])nums_Lenght)[index]++;
				 }
				 index++;
			}
			zuHeGeShu++;
		}

		#endregion

		#region 对形态进行锁定   - NarrowItem5D

		//对形态进行锁定: 上山号/下山号由 IsComContinue 判定; 没有判定方法的 W形, M形 不成立
		void YujuXinTai(NarrowItem5D model)
		{
			List<ENarrow5D> xuan = model.ValueList.Where(u => u.IsSelect).Select(u => u.EName).ToList();

			if (xuan.Count < 1) return;

			int index = 0;

			foreach (var item in ziduanList)
			{
				// A shape scores only when selected and its check passes; other selected shapes
				// add nothing.
				bool shi = (xuan.Contains(ENarrow5D.XinTai_123) && IsComContinue(item, 123)) || (xuan.Contains(ENarrow5D.XinTai_321) && IsComContinue(item, 321));
				if (shi == model.IsSure)
				{
					((int[])nums_Lenght)[index]++;
				}
				index++;
			}
			zuHeGeShu++;
		}

		#endregion

		#region 对号码筛选复式进行锁定  - NumberMatcItem

		//对号码筛选复式进行锁定 NarrowNumMatcItem EName
		void YujuNumberMatcFushi(NumberMatcItem model)
		{
			if (string.IsNullOrEmpty(model.Numbers)) return;

			// Distinct characters left after removing the pattern matches become the split
			// separators.
			char[] fenGe = Regex.Replace(model.Numbers, StringTable.GetString(1050), "").Distinct().ToArray();

			// Only two-character tokens survive, so 1 or 001 is dropped, and repeats collapse.
			List<int> xuanEd2 = model.Numbers.Split(fenGe).Where(u => u.Length == 2).Select(int.Parse).Distinct().ToList();  // 可选择的号码
			xuanEd2 = xuanEd2.Where(u => u >= 1 && u <= 10).ToList();

			// The cleaned list is written back before the early returns, so the input is rewritten
			// even when nothing is filtered.
			model.Numbers = string.Join(StringTable.GetString(32), xuanEd2.Select(u => u.ToString().PadLeft(2, '0')));

			var namedObject = model.ValueList
				.Where(u => u.IsSelect)
				.Select(u => int.Parse(u.EName.ToDescription())).ToList();

			if (xuanEd2.Count < 1) return;

			if (namedObject.Count < 1) return;

			for (int i = 0; i < ziduanList.Count; i++)
			{
				// Picks 01,03,07 against a candidate holding 1 and 7 give 2 hits, which scores if
				// 2 is selected; IsSure plays no part.
				if (namedObject.Contains(xuanEd2.Count(u => ziduanList[i].Contains(u)))) // 命中个数在选定的个数中
				{
                    ((int[])nums_Lenght)[i]++;
				}
			}
            zuHeGeShu++;
		}

		#endregion

		#region 五码缩水

		/// <summary>
		/// 五码缩水: 每个有选择的条件计一次 (zuHeGeShu), 满足条件的号码计数加一; 满足的条件数在
		/// 总条件数减两个容错值之间的号码写入结果
		/// </summary>
		internal void RunMatching()
		{
			NarrowFive narrowFive = (NarrowFive)nums;
			ICpApi cpApi = new CpApi();
			ziduanList = cpApi.GetAllIntLottery(5);
			shengchengList = cpApi.GetAllLottery(5);
			zuHeGeShu = 0;
			// The Yuju methods cast this field to int[], so they only work after this line.
			nums_Lenght = new int[ziduanList.Count];

			YujuAXB(narrowFive.DinWei1, 0);
			YujuAXB(narrowFive.DinWei2, 1);
			YujuAXB(narrowFive.DinWei3, 2);
			YujuAXB(narrowFive.DinWei4, 3);
			YujuAXB(narrowFive.DinWei5, 4);
			YujuDaXiao(narrowFive.DanMa1);
			YujuDaXiao(narrowFive.DanMa2);
			YujuDaXiao(narrowFive.DanMa3);
			YujuDaXiao(narrowFive.DanMa4);
			YujuDaXiao(narrowFive.DanMa5);
			YujuXinTai(narrowFive.XinTai);
			YujuLianJie(narrowFive.ResourceBindBinds.DaDiHaoMa1);
			YujuLianJie(narrowFive.ResourceBindBinds.DaDiHaoMa2);
			YujuLianJie(narrowFive.ResourceBindBinds.DaDiHaoMa3);
			YujuLianJie(narrowFive.ResourceBindBinds.DaDiHaoMa4);
			YujuLianJie(narrowFive.ResourceBindBinds.DaDiHaoMa5);
			YujuLianJie(narrowFive.ResourceBindBinds.DaDiHaoMa6);

			NarrowResults narrowResult = narrowFive.NarrowResult;
			// Min and Max make the tolerance order irrelevant: 4 active conditions with tolerances
			// 0 and 1 keep candidates scoring 3 or 4.
			List<int> required = new List<int> { zuHeGeShu - narrowResult.ErrorIndexA, zuHeGeShu - narrowResult.ErrorIndexB };
			int[] counts = (int[])nums_Lenght;
			// Cleared first so a rerun does not append to earlier results.
			narrowResult.NarrowResultList.Clear();
			for (int i = 0; i < counts.Length; i++)
			{
				if (counts[i] >= required.Min() && counts[i] <= required.Max())
					narrowResult.NarrowResultList.Add(shengchengList[i]);
			}
			narrowResult.NarrowResultListLength = narrowResult.NarrowResultList.Count;
		}

		#endregion

		#region 构造函数

		public NarrowMatcher()
		{
		}

		#endregion
	}
}
