/*
 * Builds a frequency chart of lottery draws for the analysis option currently selected in
 * App.IndexSumProject. BuildAnalysis first checks the selection and the amount of data, then cuts
 * a window of draws and passes it through ProjectPositionsAndTrimIssue. It then sends the
 * projected list to one private counting method, chosen by the option's group. Each counting
 * method tallies the draws into fixed buckets and returns one SChartResultData per bucket, with
 * the count as YValue and its text as YLabel. BuildAnalysis may sort the buckets by count and
 * wraps them with a title and the window's first and last issue. HaoMaFenBu and getZhi read
 * App.IndexSumProject.AnalyPositionItem again, so they only run once BuildAnalysis has checked
 * that it is set.
 */
namespace AnalysisCharts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Quavitor.Core.NumberTheory;
    using Quavitor.Safes;
    using Quavitor.Safes.ClassTypes;
    using Quavitor.Safes.EnumTypes;
    using LottoAnalysis2;

    /// <summary>
    /// 走势分析核心类
    /// </summary>
    internal class ChartBuilder
    {
        /// <summary>
        /// 执行
        /// </summary>
        /// <returns>SChartAnalyResult</returns>
        internal static SChartAnalyResult BuildAnalysis()
        {
            // The same result object is returned on every path. On the two early exits only Error
            // is set, and on success Error is cleared to null, so a null Error marks a completed
            // analysis.
            var m = new SChartAnalyResult();
            // The missing selection is checked before any data is read, because later steps and
            // the HaoMaFenBu and getZhi helpers all dereference AnalyPositionItem.
            if (App.IndexSumProject.AnalyPositionItem == null)
            {
                m.Error = "没有在走势分析中选择分析条件。";
                return m;
            }

            var item = App.IndexSumProject.AnalyPositionItem;
            // The position parsed from the option name only feeds the projection below; the same
            // item also picks the group method and the title.
            var pos = item.Name.ToAnalyPosition();

            // The window ends DelayDataCount draws before the newest. Example: 100 draws,
            // SumDataCount 30, DelayDataCount 5 gives start 65, so draws 65 to 94 are taken and
            // the last 5 are skipped. If SumDataCount plus DelayDataCount exceeds the total, the
            // start is negative and only an error is returned.
            var count = App.AppCoreProject.LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);
            if (count < 0)
            {
                m.Error = "开奖数据不足，请减少统计期数或延后期数。";
                return m;
            }
            // GetRange takes SumDataCount consecutive draws from the computed start and keeps
            // their order, so First and Last below give the window's first and last issue in
            // LotteryData order.
            var cur = App.AppCoreProject.LotteryData.GetRange(count, App.IndexSumProject.SumDataCount);
            // Every counting method reads only this projected list, not the raw draws, so its
            // LottNumb values decide what each chart counts.
            var lotteryData = LottoAnalysisExtensions.ProjectPositionsAndTrimIssue(cur, pos, 7);
            // The issue range is read from the projected list before counting and sorting, so it
            // describes the whole window whatever order the buckets end up in.
            var firstIssue = lotteryData.First().LottIssue;
            var lastIssue = lotteryData.Last().LottIssue;

            // If the group matches no case, this empty list is kept and the result still comes
            // back with a null Error and no buckets.
            var resultData = new List<SChartResultData>();
            var @group = item.GroupItem.GroupName;

            //生成数据
            switch (@group)
            {
                // Most group methods look only at the first number of each projected draw. HeZhi,
                // YuShu and HaoMaFenBu use the sum of all numbers, and ShuangMian compares the
                // first two.
                case EChoiceItemList_Group.DinWeiDan:
                    resultData = ZhiDingWeiZhi(lotteryData);
                    break;
                // The DaXiao group goes to ZhiDingFanwei, a two-way split at 5, not to the method
                // named DaXiao.
                case EChoiceItemList_Group.DaXiao:
                    resultData = ZhiDingFanwei(lotteryData);
                    break;
                case EChoiceItemList_Group.DanShuang:
                    resultData = ToJiOu(lotteryData);
                    break;
                case EChoiceItemList_Group.ZhiHe:
                    resultData = ZhiHe(lotteryData);
                    break;
                // LouSou is served by the method named DaXiao, which buckets by the remainder
                // after division by 3.
                case EChoiceItemList_Group.LouSou:
                    resultData = DaXiao(lotteryData);
                    break;
                case EChoiceItemList_Group.RuShou:
                    resultData = getZhi(lotteryData);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    resultData = HeZhi(lotteryData);
                    break;
                case EChoiceItemList_Group.HeWei:
                    resultData = YuShu(lotteryData);
                    break;
                case EChoiceItemList_Group.LongHu:
                    resultData = ShuangMian(lotteryData);
                    break;
                case EChoiceItemList_Group.ZongHe:
                    resultData = HaoMaFenBu(lotteryData);
                    break;
            }

            // OrderBy is stable, so buckets with equal counts keep their generated order. Number
            // leaves the list exactly as the group method built it.
            var dataSost = App.IndexSumProject.DataSort;
            switch (dataSost)
            {
                case EDataSost.ColdHeat:
                    // Ascending order puts the least frequent bucket first. For example, counts 4,
                    // 1, 3 under labels a, b, c come out as b (1), c (3), a (4).
                    resultData = resultData.OrderBy(e => e.YValue).ToList();
                    break;
                case EDataSost.Number:
                    break;
            }

            // The chart title is the description of the option name. The issue range is stored as
            // StartIssue for the first projected draw and LastIssue for the last.
            m.Title = item.Name.ToDescription();
            m.ResultData = resultData;
            m.Error = null;
            m.LastIssue = lastIssue;
            m.StartIssue = firstIssue;
            return m;
        }

        /// <summary>
        /// Picks one of three two-bucket splits of each draw's number sum, based on the selected
        /// option name; any other name returns an empty list. Bucket 0 is always added before
        /// bucket 1.
        /// </summary>
        private static List<SChartResultData> HaoMaFenBu(List<CLottDataItem> list)
        {
            var names = App.IndexSumProject.AnalyPositionItem.Name;

            var result = new List<SChartResultData>();

            switch (names)
            {
                case EChoiceItemList.ZongHe_HeDaXiao:
                    {
                        var arr = Enumerable.Range(0, 2).Select(e => 0).ToList();
                        foreach (var item in list)
                        {
                            var sum = item.LottNumb.Sum();
                            // Sums up to and including 29 go to bucket 0 and larger sums to bucket
                            // 1. For example, 29 counts under 29前 and 30 under 29后.
                            var pos = sum > 29 ? 1 : 0;
                            arr[pos] += 1;
                        }

                        for (int i = 0; i < arr.Count; i++)
                        {
                            result.Add(new SChartResultData()
                            {
                                XLabel = i > 0 ? "29后" : "29前",
                                YValue = arr[i],
                                YLabel = arr[i].ToString()
                            });
                        }
                    }
                    break;
                case EChoiceItemList.ZongHe_HeDanShuang:
                    {
                        var arr = Enumerable.Range(0, 2).Select(e => 0).ToList();
                        foreach (var item in list)
                        {
                            var sum = item.LottNumb.Sum();
                            // Even sums go to index 0 and odd sums to index 1, matching the labels
                            // 偶数 then 奇数 used below.
                            var pos = sum % 2 == 0 ? 0 : 1;
                            arr[pos] += 1;
                        }

                        for (int i = 0; i < arr.Count; i++)
                        {
                            result.Add(new SChartResultData()
                            {
                                XLabel = i > 0 ? "奇数" : "偶数",
                                YValue = arr[i],
                                YLabel = arr[i].ToString()
                            });
                        }
                    }
                    break;
                case EChoiceItemList.ZongHe_WeiDaXiao:
                    {
                        var arr = Enumerable.Range(0, 2).Select(e => 0).ToList();
                        foreach (var item in list)
                        {
                            // The tail digit is read from the decimal text of the sum. A sum of 37
                            // gives '7', which is above 4 and goes to bucket 1. A sum of 40 gives
                            // '0' and goes to bucket 0.
                            var sum = item.LottNumb.Sum().ToString();
                            var tailNumber = sum.Last();
                            var pos = int.Parse(tailNumber.ToString()) > 4 ? 1 : 0;
                            arr[pos] += 1;
                        }

                        for (int i = 0; i < arr.Count; i++)
                        {
                            result.Add(new SChartResultData()
                            {
                                XLabel = i > 0 ? "9尾" : "4尾",
                                YValue = arr[i],
                                YLabel = arr[i].ToString()
                            });
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Counts each draw under the last decimal digit of its number sum, giving ten buckets
        /// labeled 0 to 9 in digit order. For example, a sum of 23 adds one to bucket 3.
        /// </summary>
        private static List<SChartResultData> YuShu(List<CLottDataItem> lotteryData)
        {
            var arr = Enumerable.Range(0, 10).Select(e => 0).ToList();
            foreach (var item in lotteryData)
            {
                var index = item.LottNumb.Sum().ToString().Last();
                var value = int.Parse(index.ToString());            // 和值的尾数
                arr[value] += 1;
            }

            var list = new List<SChartResultData>();

            for (int i = 0; i < arr.Count; i++)
            {
                list.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = arr[i],
                    YLabel = arr[i].ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// 求和值
        /// </summary>
        /// <param name="lotteryData"></param>
        /// <returns></returns>
        private static List<SChartResultData> HeZhi(List<CLottDataItem> lotteryData)
        {
            // Each sum is used directly as the array index, with one slot per sum up to the largest
            // that n different numbers of 1 to 11 can give (21, 30, 38, 45 for 2 to 5 numbers).
            // Only the first draw's number count is checked.
            var n = lotteryData.First().LottNumb.Count;
            // The size is the largest sum plus one. For n = 5 it is 55 - 10 + 1 = 46 slots,
            // indices 0 to 45, where 45 = 7+8+9+10+11.
            var arr = new int[n * 11 - n * (n - 1) / 2 + 1];
            foreach (var item in lotteryData)
            {
                var first = item.LottNumb.Sum();        // 和值
                arr[first] += 1;
            }

            var list = new List<SChartResultData>();

            // Every slot from 0 upward is emitted, including sums that cannot occur or never
            // appeared, so the chart gets a zero bar for each of them.
            for (int i = 0; i < arr.Length; i++)
            {
                list.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = arr[i],
                    YLabel = arr[i].ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// 双面长龙
        /// </summary>
        /// <param name="lotteryData"></param>
        /// <returns></returns>
        private static List<SChartResultData> ShuangMian(List<CLottDataItem> lotteryData)
        {
            var result = new List<SChartResultData>();

            var arr = Enumerable.Range(0, 2).Select(e => 0).ToList();

            foreach (var item in lotteryData)
            {
                // Each projected draw needs at least two numbers here; A is the first and B the
                // second.
                int first = item.LottNumb[0];
                int second = item.LottNumb[1];
                // Only a strictly larger first number goes to index 1. Ties fall into index 0 with
                // the A<B label, so a draw of 4 and 4 counts as A<B.
                var key = first > second ? 1 : 0;
                arr[key] += 1;
            }

            var names = new[] { "A<B", "A>B" };

            for (int i = 0; i < arr.Count; i++)
            {
                result.Add(new SChartResultData()
                {
                    XLabel = names[i],
                    YValue = arr[i],
                    YLabel = arr[i].ToString()
                });
            }
            return result;
        }

        /// <summary>
        /// 第一位号码的分布
        /// </summary>
        /// <param name="list">彩票数据</param>
        /// <returns></returns>
        private static List<SChartResultData> ZhiDingWeiZhi(List<CLottDataItem> list)
        {
            // Eleven slots cover first numbers 1 to 11. A value v is stored at v - 1 and labeled
            // back as i + 1, so a first number of 1 lands in slot 0 labeled "1".
            var listData = Enumerable.Range(0, 11).Select(e => 0).ToList();

            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                var realIndex = item.LottNumb[0] - 1;
                listData[realIndex] += 1;
            }

            var listResult = new List<SChartResultData>();
            for (int i = 0; i < listData.Count; i++)
            {
                listResult.Add(new SChartResultData()
                {
                    XLabel = (i + 1).ToString(),
                    YValue = listData[i],
                    YLabel = listData[i].ToString()
                });
            }

            return listResult;
        }

        private static List<SChartResultData> ZhiDingFanwei(List<CLottDataItem> list)
        {
            var listCount = Enumerable.Range(0, 2)
                .Select(e => 0).ToList();

            for (int i = 0; i < list.Count; i++)
            {
                // First numbers of 5 and below go to bucket 0, and 6 and above go to bucket 1.
                // Bucket 1 is labeled with resource string 38 and bucket 0 with resource string
                // 44.
                var index = list[i].LottNumb.First() <= 5 ? 0 : 1;
                listCount[index] += 1;
            }

            var dataList = new List<SChartResultData>();
            for (int i = 0; i < listCount.Count; i++)
            {
                dataList.Add(new SChartResultData()
                {
                    XLabel = i > 0 ? StringResources.ResourceStrings.GetString(38) : StringResources.ResourceStrings.GetString(44),
                    YValue = listCount[i],
                    YLabel = listCount[i].ToString()
                });
            }
            return dataList;
        }

        /// <summary>
        /// 某位上的奇偶
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static List<SChartResultData> ToJiOu(List<CLottDataItem> list)
        {
            var data = new List<SChartResultData>();
            var curTime = Enumerable.Range(0, 2).Select(e => 0).ToList();
            foreach (var item in list)
            {
                // Even first numbers go to index 0 and odd ones to index 1. The two entries are
                // then added in that fixed order, even first.
                var intSum = item.LottNumb.First() % 2 == 0 ? 0 : 1;
                curTime[intSum] += 1;
            }

            data.Add(new SChartResultData()
            {
                XLabel = "偶数",
                YValue = curTime[0],
                YLabel = curTime[0].ToString()
            });

            data.Add(new SChartResultData()
            {
                XLabel = "奇数",
                YValue = curTime[1],
                YLabel = curTime[1].ToString()
            });
            return data;
        }

        /// <summary>
        /// 某位上除以三的余数
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static List<SChartResultData> DaXiao(List<CLottDataItem> list)
        {
            var curTime = Enumerable.Range(0, 3).Select(e => 0).ToList();
            var divisor = 3;
            for (int i = 0; i < list.Count; i++)
            {
                // The remainder of the first number divided by 3 picks one of three buckets
                // labeled 0, 1 and 2. For example, 7 gives 1 and 9 gives 0.
                var key = list[i].LottNumb.First() % divisor;
                curTime[key] += 1;
            }

            var dataList = new List<SChartResultData>();
            for (int i = 0; i < curTime.Count; i++)
            {
                dataList.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = curTime[i],
                    YLabel = curTime[i].ToString()
                });
            }
            return dataList;
        }

        //质合走势
        private static List<SChartResultData> ZhiHe(List<CLottDataItem> list)
        {
            var curTime = Enumerable.Range(0, 2).Select(e => 0).ToList();
            foreach (var item in list)
            {
                // PrimeChecker alone decides the bucket. A true result counts at index 1 (质数), and
                // any value it reports as not prime counts at index 0 (合数).
                var first = PrimeChecker.IsPrime(item.LottNumb.First());
                var key = first ? 1 : 0;
                curTime[key] += 1;
            }

            var dataList = new List<SChartResultData>();
            for (int i = 0; i < curTime.Count; i++)
            {
                // Index 0 is emitted first, so 合数 comes before 质数 unless ColdHeat sorting reorders
                // them.
                if (i <= 0)
                {
                    dataList.Add(new SChartResultData() { XLabel = "合数", YValue = curTime[i], YLabel = curTime[i].ToString() });
                }
                else
                {
                    dataList.Add(new SChartResultData() { XLabel = "质数", YValue = curTime[i], YLabel = curTime[i].ToString() });
                }


            }
            return dataList;
        }

        private static List<SChartResultData> getZhi(List<CLottDataItem> list)
        {
            // The text of the option name picks the divisor. Containing resource string 74 gives
            // 4, and that is tested first. Containing string 86, or neither string, leaves 5.
            var divisor = 5;
            var dns = (App.IndexSumProject.AnalyPositionItem.Name).ToString();
            if (dns.Contains(StringResources.ResourceStrings.GetString(74)))
            {
                divisor = 4;
            }
            else if (dns.Contains(StringResources.ResourceStrings.GetString(86)))
            {
                divisor = 5;
            }

            // The bucket count equals the divisor, so each remainder from 0 to divisor - 1 gets a
            // slot labeled by the remainder. For example, with divisor 4 a first number of 10 adds
            // one to bucket 2.
            var listCount = Enumerable.Range(0, divisor)
                .Select(e => 0).ToList();

            for (int i = 0; i < list.Count; i++)
            {
                var index = list[i].LottNumb.First() % divisor;

                listCount[index] += 1;
            }

            var dataList = new List<SChartResultData>();
            for (int i = 0; i < listCount.Count; i++)
            {
                dataList.Add(new SChartResultData()
                {
                    XLabel = i.ToString(),
                    YValue = listCount[i],
                    YLabel = listCount[i].ToString()
                });
            }
            return dataList;
        }
    }
}
