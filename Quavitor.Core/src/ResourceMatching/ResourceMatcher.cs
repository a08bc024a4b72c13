/*
 * Filters every four-digit combination by counting how many active conditions each one meets.
 * RunMatching loads PortionList (digits as ints) and matrixList (digits as strings) from CpApi and
 * uses the same index i in both, so it treats them as parallel lists. It then resets tongj and the
 * per-combination count array and calls one checker per configured condition group. A checker with
 * nothing selected returns at once. Otherwise it adds one to tongj and bumps the count of each
 * combination that passes its test. At the end, the combinations whose count falls within the
 * error tolerance are copied into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Format;
using Quavitor.CpApi;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;

namespace ResourceMatching {
    class ResourceMatcher {
        /// <summary>
        /// Each combination as an int array of digits; the digit-based checkers read this list.
        /// </summary>
        List<int[]> PortionList;

        /// <summary>
        /// The same combinations as string arrays; the concatenation checkers and the final result
        /// list read this list.
        /// </summary>
        List<string[]> matrixList;

        object lockobj = new object();

        /// <summary>
        /// Number of condition groups that were active in this run; RunMatching resets it to zero
        /// first.
        /// </summary>
        int tongj = 0;
        /// <summary>
        /// Holds an int[] with one hit count per combination; every checker casts it back to int[]
        /// before incrementing.
        /// </summary>
        object errorindexarr = null;

        /// <summary>
        /// 四码缩水: 每个有选择的条件计一次 (tongj), 满足条件的号码计数加一; 满足的条件数在
        /// 总条件数减两个容错值之间的号码写入结果
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RunMatching() {
            NarrowFour narrowFour = App.NarrowFourProject;
            ICpApi cpApi = new CpApi();
            PortionList = cpApi.GetAllIntLottery(4);
            matrixList = cpApi.GetAllLottery(4);
            tongj = 0;
            // Sized from PortionList, yet the matrixList loops index it with the same i, so both
            // lists must have equal length.
            errorindexarr = new int[PortionList.Count];

            CheckAlign(narrowFour.DinWei1, 0);
            CheckAlign(narrowFour.DinWei2, 1);
            CheckAlign(narrowFour.DinWei3, 2);
            CheckAlign(narrowFour.DinWei4, 3);
            CheckStablePosition(narrowFour.DanMa1);
            CheckStablePosition(narrowFour.DanMa2);
            CheckStablePosition(narrowFour.DanMa3);
            CheckStablePosition(narrowFour.DanMa4);
            PostCheckNumber(narrowFour.DanZou1);
            PostCheckNumber(narrowFour.DanZou2);
            PostCheckNumber(narrowFour.DanZou3);
            PostCheckNumber(narrowFour.DanZou4);
            CheckOptions(narrowFour.LianHao);
            CheckOptions(narrowFour.XinTai);
            MixtureOfNumbers(narrowFour.FuShiPiPen1);
            MixtureOfNumbers(narrowFour.FuShiPiPen2);
            MixtureOfNumbers(narrowFour.FuShiPiPen3);
            MixtureOfNumbers(narrowFour.FuShiPiPen4);
            MixtureOfNumbers(narrowFour.FuShiPiPen5);
            MixtureOfNumbers(narrowFour.FuShiPiPen6);
            CheckReplaceType(narrowFour.ConnectNum2D_All);
            CheckReplaceType(narrowFour.ConnectNum2D_12);
            CheckReplaceType(narrowFour.ConnectNum2D_13);
            CheckReplaceType(narrowFour.ConnectNum2D_14);
            CheckReplaceType(narrowFour.ConnectNum2D_23);
            CheckReplaceType(narrowFour.ConnectNum2D_24);
            CheckReplaceType(narrowFour.ConnectNum2D_34);
            CheckReplaceType(narrowFour.ConnectNum3D_All);
            CheckReplaceType(narrowFour.ConnectNum3D_123);
            CheckReplaceType(narrowFour.ConnectNum3D_124);
            CheckReplaceType(narrowFour.ConnectNum3D_134);
            CheckReplaceType(narrowFour.ConnectNum3D_234);
            UseMixedChecking(narrowFour.ResourceBindBinds.DaDiHaoMa1);
            UseMixedChecking(narrowFour.ResourceBindBinds.DaDiHaoMa2);
            UseMixedChecking(narrowFour.ResourceBindBinds.DaDiHaoMa3);
            UseMixedChecking(narrowFour.ResourceBindBinds.DaDiHaoMa4);
            UseMixedChecking(narrowFour.ResourceBindBinds.DaDiHaoMa5);
            UseMixedChecking(narrowFour.ResourceBindBinds.DaDiHaoMa6);

            NarrowResults narrowResult = narrowFour.NarrowResult;
            // Example: tongj 10, ErrorIndexA 0, ErrorIndexB 2 gives {10, 8}, so counts 8 to 10 are
            // kept. Min and Max make the order of the two indexes irrelevant. With no active
            // groups and zero indexes, every combination passes.
            List<int> required = new List<int> { tongj - narrowResult.ErrorIndexA, tongj - narrowResult.ErrorIndexB };
            int[] counts = (int[])errorindexarr;
            // Cleared before filling, so entries from an earlier run do not remain.
            narrowResult.NarrowResultList.Clear();
            for (int i = 0; i < counts.Length; i++) {
                if (counts[i] >= required.Min() && counts[i] <= required.Max())
                    narrowResult.NarrowResultList.Add(matrixList[i]);
            }
            narrowResult.NarrowResultListLength = narrowResult.NarrowResultList.Count;
        }

        /// <summary>
        /// 连号/形态: 选中的任一项成立即满足. 连号个数由 GetConsecutiveCount, 升序/降序由 IsOrdered 判定;
        /// 此类中没有判定方法的形态 (凸形, 凹形, N形, И形) 不成立
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckOptions(NarrowItem4D s) {
            // Only the enum names of the selected entries are kept, and each one is tested later
            // through IsOptionMet.
            List<ENarrow4D> names = s.ValueList.Where(p => p.IsSelect == true).Select(p => p.EName).ToList();
            if (names.Count < 1)
                return;

            tongj++;
            for (int i = 0; i < PortionList.Count; i++) {
                // With IsSure true, a combination counts when at least one selected option holds
                // for it; with IsSure false, it counts when none holds.
                if (names.Any(p => IsOptionMet(p, PortionList[i])) == s.IsSure)
                    ((int[])errorindexarr)[i]++;
            }
        }

        /// <summary>
        /// Any enum value without a case falls through and returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsOptionMet(ENarrow4D name, int[] nums) {
            switch (name) {
                case ENarrow4D.LianHao_L0:
                    return GetConsecutiveCount(nums) == 0;
                case ENarrow4D.LianHao_L2:
                    return GetConsecutiveCount(nums) == 2;
                case ENarrow4D.LianHao_L3:
                    return GetConsecutiveCount(nums) == 3;
                case ENarrow4D.LianHao_L4:
                    return GetConsecutiveCount(nums) == 4;
                case ENarrow4D.XinTai_123:
                    return IsOrdered(nums, 123);
                case ENarrow4D.XinTai_321:
                    return IsOrdered(nums, 321);
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckReplaceType(NarrowResourceNumItem s) {
            if (s.NarrowValue.Count < 1)
                return;

            if (s.ConnectPositions.Count > 1
                && s.ValueList.Count(p => p.IsSelect == true) >= 1) {
                tongj++;
                // Both sides are turned into strings, so the match is an exact text comparison of
                // the joined digits.
                List<string> valueTexts = s.NarrowValue.Select(p => string.Concat(p)).ToList();
                // Int32.Parse throws FormatException if a selected entry's description is not
                // numeric.
                List<int> intList = s.ValueList.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
                // Reused for every combination; each slot is overwritten on each pass, so it needs
                // no reset.
                int[] herenum = new int[s.ConnectPositions.Count];
                for (int i = 0; i < matrixList.Count; i++) {
                    for (int j = 0; j < s.ConnectPositions.Count; j++) {
                        string INtext = string.Concat(s.ConnectPositions[j].Select(p => matrixList[i][p]));
                        herenum[j] = valueTexts.Contains(INtext) ? 1 : 0;
                    }
                    if (intList.Contains(herenum.Sum()) == s.IsSure)
                        ((int[])errorindexarr)[i]++;
                }
                return;
            }

            // Reached when there are several groups but no selected total, or no groups at all;
            // both cases return without adding to tongj.
            if (s.ConnectPositions.Count != 1)
                return;

            tongj++;
            List<string> agtexts = s.NarrowValue.Select(p => string.Concat(p)).ToList();
            int[] conpos0 = s.ConnectPositions.First();
            for (int i = 0; i < matrixList.Count; i++) {
                string agtext = string.Concat(conpos0.Select(p => matrixList[i][p]));
                if (agtexts.Contains(agtext) == s.IsSure)
                    ((int[])errorindexarr)[i]++;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UseMixedChecking(NarrowResourceNumItem s) {
            if (s.NarrowValue.Count < 1)
                return;

            tongj++;
            List<string> deferents = s.NarrowValue.Select(p => string.Concat(p)).ToList();
            for (int i = 0; i < matrixList.Count; i++) {
                if (deferents.Contains(string.Concat(matrixList[i])) == s.IsSure)
                    ((int[])errorindexarr)[i]++;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsOrdered(int[] nums, int order) {
            if (order == 123) {
                if (nums.First() >= nums.Last())
                    return false;
                for (int i = 0; i < nums.Length - 1; i++) {
                    if (nums[i] > nums[i + 1])
                        return false;
                }
                return true;
            }

            if (order == 321) {
                if (nums.First() <= nums.Last())
                    return false;
                for (int i = 0; i < nums.Length - 1; i++) {
                    if (nums[i] < nums[i + 1])
                        return false;
                }
                return true;
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetConsecutiveCount(int[] nums) {
            int[] u = nums.Distinct().ToArray();
            List<int> linked = new List<int>();

            for (int i = 0; i < u.Length; i++) {
                for (int j = 0; j < u.Length; j++) {
                    int ctt = u[i] - u[j];
                    if (ctt == 1 || ctt == -1) {
                        linked.Add(u[i]);
                        break;
                    }
                }
            }

            if (linked.Count <= 1)
                return 0;

            int middleCount = 0;
            for (int i = 0; i < linked.Count; i++) {
                int neighbours = 0;
                for (int j = 0; j < linked.Count; j++) {
                    int ctt = linked[i] - linked[j];
                    if (ctt == 1 || ctt == -1)
                        neighbours++;
                }
                if (neighbours >= 2)
                    middleCount++;
            }

            switch (middleCount) {
                case 3:
                    return 5;
                case 2:
                    return 4;
                case 1:
                    return 3;
                default:
                    return 2;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //对位纹锻
        private void CheckAlign(NarrowItem4D s, int sq) {
            List<int> nums = s.ValueList.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            if (nums.Count < 1)
                return;

            tongj++;
            ////根据选中的值，当期那对位下的锻，邦定那些值还是不选，条件满足（包含或是不包含）就打标      
            for (int i = 0; i < PortionList.Count; i++) {
                if (nums.Contains(PortionList[i][sq]) == s.IsSure)
                    ((int[])errorindexarr)[i]++;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckStablePosition(NarrowItem4D s) {
            List<int> nums = s.ValueList.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            if (nums.Count < 1)
                return;

            tongj++;
            for (int i = 0; i < PortionList.Count; i++) {
                if (nums.Count(p => PortionList[i].Contains(p)) >= 1 == s.IsSure)
                    ((int[])errorindexarr)[i]++;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //处理数字矩阵
        private void PostCheckNumber(NumbersMatcItem s) {
            // Counts how many selected NumberList digits occur in the combination, and counts the
            // combination when that total is among the selected ValueList values. Example: digits
            // {1,5} and totals {1}: combination 1,2,3,4 gives a total of 1 and counts, while
            // 1,5,0,0 gives 2 and does not.
            List<int> druidLineScore = s.NumberList.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            List<int> scoreList = s.ValueList.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();

            if (druidLineScore.Count >= 1) {
                if (scoreList.Count >= 1) {
                    tongj++;
                    for (int i = 0; i < PortionList.Count; i++) {
                        if (scoreList.Contains(druidLineScore.Count(p => PortionList[i].Contains(p))))
                            ((int[])errorindexarr)[i]++;
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MixtureOfNumbers(NumberCompoundMatcItem s) {
            List<int> f = s.NumberList1.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            List<int> s_zuhe = s.NumberList2.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            List<int> f_zuhe = s.NumberList3.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            List<int> t_zuhe = s.NumberList4.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            List<int> hs = s.ValueList.Where(p => p.IsSelect == true).Select(p => Int32.Parse(p.EName.ToDescription())).ToList();
            // Returns without adding to tongj when no position list or no total is selected; an
            // empty position list just adds 0 for that position.
            if (f.Count + s_zuhe.Count + f_zuhe.Count + t_zuhe.Count < 1) return;
            if (hs.Count < 1) return;

            tongj++;

            for (int i = 0; i < PortionList.Count; i++) {
                int print_type = 0;
                if (f.Contains(PortionList[i].First()))
                    print_type = 1;

                print_type += s_zuhe.Contains(PortionList[i].ToList()[1]) ? 1 : 0;
                print_type += f_zuhe.Contains(PortionList[i].ToList()[2]) ? 1 : 0;
                print_type += t_zuhe.Contains(PortionList[i].ToList()[3]) ? 1 : 0;

                if (hs.Contains(print_type))
                    ((int[])errorindexarr)[i]++;
            }
        }
    }
}
