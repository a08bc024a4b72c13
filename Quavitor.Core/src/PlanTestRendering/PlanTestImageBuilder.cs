/*
 * Turns a list of plan test results into a text report and, if asked, a bitmap of that report.
 * BuildPlanReport builds the report from three parts: title lines from GetTestItemTitle, one block
 * for each PlanTestItem that has betting tests, and summary lines from GetTestItemSummary. It
 * joins these parts with a separator that GetTestItemSepar widens to about 125 points. Each block
 * holds one line per betting test and, for the last unfinished test, that test's current bet data
 * read from a cache file. Wording, layout and which parts appear all come from
 * App.PlanTestProject.QQSendPlanTestSetUp, read anew on every call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Media;
using Canvas.Hosting;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System.Windows;
using System.Windows.Media.Imaging;

namespace PlanTestRendering
{
    /// <summary>
    /// 测试方案方法封装
    /// </summary>
    internal class PlanTestImageBuilder
    {

        /// <summary>
        /// 获取测试方案文本
        /// </summary>
        /// <param name="planTestItems">方案测试数据集合</param>
        /// <returns>返回一个文本字符串</returns>
        internal string BuildPlanText(List<PlanTestItem> planTestItems)
        {
            string text = BuildPlanReport(planTestItems);
            return text;
        }


        /// <summary>
        /// 获取测试方案文本方法【图片】
        /// </summary>
        /// <param name="planTestItems">方案测试数据集合</param>
        /// <returns>返回一个图片资源</returns>
        internal BitmapSource RenderPlanImage(List<PlanTestItem> planTestItems)
        {
            // BuildPlanText and RenderPlanImage both start from BuildPlanReport, so the text and
            // the image carry the same content.
            string text = BuildPlanReport(planTestItems);
            return RenderTextToBitmap(text);
        }

        /// <summary>
        /// 获取测试方案文本方法【图片】
        /// </summary>
        /// <param name="text">测试方案文本内容</param>
        /// <returns>返回一个图片资源</returns>
        internal BitmapSource RenderTextToBitmap(string text)
        {
            var fontFamily = new FontFamily("微软雅黑");
            // Font size and text brush come from the send settings, and the text is laid out left
            // to right in the current culture.
            var formattedText =
                new FormattedText(
                    text,
                    CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface(
                        fontFamily,
                        FontStyles.Normal,
                        FontWeights.Normal,
                        FontStretches.Normal),
                    App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize, App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground);
            var bmp = default(RenderTargetBitmap);
            var drawingVisual = new DrawingVisual();
            // MaxTextWidth must be set before Width and Height are read below, because it makes
            // the text wrap at ImgWidth and so changes both measurements.
            formattedText.MaxTextWidth = App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth;
            // The bitmap is the wrapped text plus a margin. The text is drawn at (5, 5), so a
            // 300×120 text block gives a 325×130 bitmap, leaving 5 units on the left and top, 20
            // on the right and 5 at the bottom. At 96 DPI these units equal pixels.
            bmp = new RenderTargetBitmap((int)formattedText.Width + 25,
                (int)formattedText.Height + 10, 96, 96, PixelFormats.Pbgra32);
            using (DrawingContext ctx = drawingVisual.RenderOpen())
            {
                ctx.DrawImage(bmp, new Rect(0, 0, bmp.Width, bmp.Height));
                // The background fills the whole bitmap and is drawn before the text, so the text
                // lands on top of it.
                ctx.DrawRectangle(App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground, null, new Rect(0, 0, bmp.Width, bmp.Height));
                // 文本
                ctx.DrawText(formattedText, new Point(5, 5));
            }
            // The visual's drawing is committed when the using block closes the context, so Render
            // has to come after that block.
            bmp.Render(drawingVisual);
            return bmp;
        }

        /// <summary>
        /// 方案测试数据文本输出
        /// </summary>
        /// <param name="planTestItems">方案测试数据集合</param>
        /// <returns>返回一个文本字符串</returns>
        internal string BuildPlanReport(List<PlanTestItem> planTestItems)
        {
            // texts holds the report's top-level sections in order: title lines, one block per
            // item with betting tests, then summary lines.
            var texts = new List<string>();
            texts = GetTestItemTitle(texts);
            // lists, bet, bet2 and datalist are reused for every item and betting test and are
            // cleared before each use; bet2 holds several unrelated fragments in turn.
            var lists = new List<string>();
            var bet = new StringBuilder();
            var bet2 = string.Empty;
            ICacheInfo cache = new CacheInfo();
            var datalist = new List<string>();
            foreach (var itbTest in planTestItems)
            {
                // An item without betting tests adds no block at all, not even an empty one.
                if (itbTest.BettingTestList.Count > 0)
                {
                    lists.Clear();
                    datalist.Clear();
                    for (int i = 0; i < itbTest.BettingTestList.Count; i++)
                    {
                        bet.Clear();
                        // Issue label: three infos for issues 101, 102 and 103 give 【101】~
                        // 【103】方案, and a single info gives 【101】方案. First() means each betting
                        // test needs at least one info.
                        bet2 = itbTest.BettingTestList[i].BettingTestInfo.Count > 1 ? String.Format("【{0}】~ 【{1}】方案", itbTest.BettingTestList[i].BettingTestInfo.First().PlanSendDisIssue, itbTest.BettingTestList[i].BettingTestInfo.Last().PlanSendDisIssue) : String.Format("【{0}】方案", itbTest.BettingTestList[i].BettingTestInfo.First().PlanSendDisIssue);
                        // PlanStartStrIsLeft decides whether PlanStartStr goes before or after the
                        // issue label.
                        if (App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft)
                        {
                            bet.Append(string.Format("{0}{1}", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr, bet2));
                        }
                        else
                        {
                            bet.Append(string.Format("{0}{1}", bet2, App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
                        }
                        // This betting test's cached bet data. DinMa_DinWei uses only its first
                        // line, and DinMa_BuDinWei uses all of its lines.
                        datalist = cache.ReadCacheFile(itbTest.BettingTestList[i].BettingDataFilePath);
                        // 定码定位
                        if (itbTest.BettingTestList[i].PlanTestType == EChoicePlanTestItem.DinMa_DinWei)
                        {
                            // Fields are ';'-separated, and field k pairs with the k-th single
                            // position DinMa_DinWei_1..5, in the enum's value order.
                            var array = datalist.Count > 0 ? datalist[0].Split(new[] { ';' }) : new string[0];
                            // With fewer than five fields, nothing type-specific is added to the
                            // line.
                            if (array.Length >= 5)
                            {
                                // With at most one filled field, the line shows that position's
                                // description and value: fields ";;27;;" give the third position
                                // followed by ：27. If every field is empty, nothing is added. With
                                // two or more filled fields, the line shows only the type and bet
                                // count, and the values go into the data block built after the
                                // loop.
                                if (array.Count(v => !string.IsNullOrEmpty(v)) <= 1)
                                {

                                    // Positions come from the enum names that start with
                                    // DinMa_DinWei_, in the order Enum.GetNames returns them,
                                    // which is ascending value order.
                                    var names = Enum.GetNames(typeof(EPlanTestPosition)).Where(x => x.StartsWith("DinMa_DinWei_")).Select(x => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), x)).ToList();
                                    for (int k = 0; k < names.Count; k++)
                                    {
                                        if (!string.IsNullOrEmpty(array[k]))
                                        {
                                            bet.Append(names[k].ToDescription());
                                            bet.Append(string.Format("：{0}", array[k]));
                                            // Stops at the first filled field, which the check
                                            // above makes the only one.
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    bet.Append(itbTest.BettingTestList[i].PlanTestType.ToDescription());
                                    bet.Append(string.Format("：{0}注", itbTest.BettingTestList[i].BettingDataCount));
                                }
                            }
                        }
                        // 定码不定位
                        else if (itbTest.BettingTestList[i].PlanTestType == EChoicePlanTestItem.DinMa_BuDinWei)
                        {
                            // Shows the first betting position's description and all cache lines
                            // run together with no separator.
                            bet.Append(itbTest.BettingTestList[i].BettingPositions.First().ToDescription());
                            bet.Append(string.Format("：{0}", String.Concat(datalist)));
                        }
                        else
                        {
                            // Two or more positions are listed by description and joined with
                            // PlanSepar, while one position shows just its description. Both cases
                            // end with the bet count.
                            if (itbTest.BettingTestList[i].BettingPositions.Count >= 2)
                            {
                                bet2 = string.Format("：{0}", string.Join(App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, itbTest.BettingTestList[i].BettingPositions.Select(dt => dt.ToDescription())));
                                bet.Append(bet2);
                            }
                            else
                            {
                                bet.Append(itbTest.BettingTestList[i].BettingPositions.First().ToDescription());
                            }
                            bet.Append(string.Format("：{0}注", itbTest.BettingTestList[i].BettingDataCount));
                        }
                        if (itbTest.BettingTestList[i].IsTestComplete)
                        {
                            // A cycle whose state is Win counts as a hit: use the issue still
                            // marked Win. Any other state is a miss, shown against the cycle's
                            // last issue.
                            var bttinfo = (
                                                       (itbTest.BettingTestList[i].PlanCycleState !=
                                                        ELotteryPlanState.Win)
                                                           ? itbTest.BettingTestList[i].BettingTestInfo.Last()
                                                           : itbTest.BettingTestList[i].BettingTestInfo.FirstOrDefault(x => x.PlanState == ELotteryPlanState.Win));
                            // 是否显示中的开奖号码
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery)
                            {
                                // IsAllWinLottery picks the chosen info's OpenLottery; otherwise
                                // its PlanSendDisLottery is shown.
                                bet2 = (App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery
                                            ? bttinfo.OpenLottery
                                            : bttinfo.PlanSendDisLottery);
                                bet.Append(string.Format("，{0}", bet2));
                            }
                            // PlanRight is shown for a won cycle, and PlanError for any other
                            // finished state.
                            bet2 = (itbTest.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win
                                    ? App.PlanTestProject.QQSendPlanTestSetUp.PlanRight
                                    : App.PlanTestProject.QQSendPlanTestSetUp.PlanError);

                            bet.Append(string.Format("{0}", bet2));
                            // 是否显示中索引
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // Shows the 1-based position of the chosen info. A win on the
                                // cycle's second issue shows /2, and a miss shows the number of
                                // infos, because the last one was chosen.
                                bet.Append(string.Format("/{0}", (itbTest.BettingTestList[i].BettingTestInfo.IndexOf(bttinfo) + 1)));
                            }
                            // For a won cycle with two or more betting positions, the positions
                            // that hit are listed, joined with PlanSepar.
                            if ((itbTest.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win) && (itbTest.BettingTestList[i].PlanCycleState == ELotteryPlanState.Win) && (itbTest.BettingTestList[i].BettingPositions.Count >= 2))
                            {
                                bet.Append(string.Format("：{0}", string.Join(App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, bttinfo.WinPositions.Select(dt => dt.ToDescription()))));
                            }
                            // 是否显示中金额总计
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum)
                            {
                                // "0.##" keeps at most two decimals and drops trailing zeros: 12.5
                                // prints 12.5, 3.456 prints 3.46, and 10 prints 10.
                                bet.Append(string.Format("，{0}", itbTest.BettingTestList[i].WinOrLossMoneySum.ToString("0.##")));
                            }
                        }
                        else
                        {
                            // 等待中
                            bet.Append(string.Format("{0}", App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // Gives the 1-based index of the first info still waiting. If no
                                // info is waiting, FindIndex returns -1 and the line shows /0.
                                var winindex = itbTest.BettingTestList[i].BettingTestInfo.FindIndex(x => x.PlanState == ELotteryPlanState.Wait);
                                bet.Append(string.Format("/{0}", (++winindex)));
                            }
                        }
                        // Each betting test adds exactly one line, in list order.
                        lists.Add(bet.ToString());
                    }
                    // Only the last unfinished betting test supplies current bet data. If every
                    // test is complete, no data block is added.
                    var itemCach = itbTest.BettingTestList.LastOrDefault(x => !x.IsTestComplete);
                    // bet still holds the last line's text, so it has to be cleared before the
                    // data block is built.
                    bet.Clear();
                    if (itemCach != null)
                    {
                        datalist = cache.ReadCacheFile(itemCach.BettingDataFilePath);
                        // This branch tests the item's ChoiceTestItem, not the betting test's
                        // PlanTestType used in the loop above.
                        if (itbTest.ChoiceTestItem == EChoicePlanTestItem.DinMa_DinWei)
                        {
                            var array = datalist.Count > 0 ? datalist[0].Split(new[] { ';' }) : new string[0];
                            if (array.Length >= 5)
                            {
                                // Requires two or more filled fields, the reverse of the loop's
                                // check, which puts a lone value on the line itself.
                                if (array.Count(v => !string.IsNullOrEmpty(v)) >= 2)
                                {
                                    var names = Enum.GetNames(typeof(EPlanTestPosition)).Where(x => x.StartsWith("DinMa_DinWei_")).Select(x => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), x)).ToList();
                                    for (int k = 0; k < names.Count; k++)
                                    {
                                        if (!string.IsNullOrEmpty(array[k]))
                                        {
                                            // Each filled field becomes 【position】：value, with no
                                            // separator between positions.
                                            bet.Append(string.Format("【{0}】：{1}", names[k].ToDescription(), array[k]));
                                        }
                                    }
                                    // With BetValueIsBottom, the data block goes after the lines
                                    // with a blank line above it. Otherwise it goes first, with a
                                    // line break after it.
                                    if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                                    {
                                        bet.Insert(0, Environment.NewLine);
                                        lists.Add(bet.ToString());
                                    }
                                    else
                                    {
                                        bet.Append(Environment.NewLine);
                                        lists.Insert(0, bet.ToString());
                                    }
                                }
                            }
                        }
                        else if (itbTest.ChoiceTestItem == EChoicePlanTestItem.DinMa_BuDinWei)
                        { }
                        else
                        {
                            // Other types list every cache line under 最终数据：, one per line, using
                            // the same top or bottom placement.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                            {
                                bet.Append(Environment.NewLine);
                                bet.Append(string.Format("最终数据：\n{0}", string.Join("\n", datalist)));
                                lists.Add(bet.ToString());
                            }
                            else
                            {
                                bet.Append(string.Format("最终数据：\n{0}", string.Join("\n", datalist)));
                                bet.Append(Environment.NewLine);
                                lists.Insert(0, bet.ToString());
                            }
                        }
                    }
                    // All lines of one item form one entry of texts, so the separator falls
                    // between items, not between lines.
                    texts.Add(string.Join(Environment.NewLine, lists));
                }
            }
            // string.Join puts the separator between every pair of entries in texts, including
            // title and summary lines.
            texts = GetTestItemSummary(texts);
            return string.Join(GetTestItemSepar(), texts);
        }

        /// <summary>
        /// 获取测试方案描述的选择状态信息
        /// </summary>
        /// <param name="choiceTestItem">方案描述的选择状态</param>
        /// <returns>返回一个文本字符串</returns>
        private string GetChoiceTestSel(EChoicePlanTestItem choiceTestItem)
        {
            // Returns an empty string whatever choiceTestItem is.
            string bet = string.Empty;
            return bet;
        }

        /// <summary>
        /// 获取测试方案的分隔符
        /// </summary>
        /// <returns>返回一个分隔符字符串</returns>
        private string GetTestItemSepar()
        {
            string separ = string.Empty;
            System.Drawing.SizeF size;
            // Appends PlanSepar until the measured string is at least 125 points wide. If
            // PlanSepar is empty or null, separ stays empty, GetTextSize returns a zero size and
            // the loop ends after one pass. For example, if each copy added 10 points, twelve
            // copies would measure 120 and a thirteenth would reach 130, ending the loop.
            do
            {
                separ += App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar;
                size = GetTextSize(separ);
            }
            while (size.Width >= 1f && size.Width < 125f);
            // An empty separator leaves just a line break between sections.
            if (string.IsNullOrEmpty(separ))
            {
                return Environment.NewLine;
            }
            // Otherwise the separator stands on a line of its own.
            return Environment.NewLine + separ + Environment.NewLine;
        }

        /// <summary>
        /// 测量文本的显示尺寸
        /// </summary>
        /// <param name="text">文本内容</param>
        /// <returns>返回文本尺寸</returns>
        private System.Drawing.SizeF GetTextSize(string text)
        {
            // Empty text returns a zero size, which is what lets the loop in GetTestItemSepar end
            // when PlanSepar is empty.
            if (string.IsNullOrEmpty(text))
            {
                return default(System.Drawing.SizeF);
            }
            System.Drawing.Graphics graphics = new GraphicsHostControl().Graphics();
            // Measuring in points makes the 125 limit in GetTestItemSepar a width in points.
            graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            var format = new System.Drawing.StringFormat();
            format.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            // A layout width of 0 sets no wrap limit, so the width is that of a single line. The
            // font is the same family the bitmap uses, at 12 points.
            return graphics.MeasureString(text, new System.Drawing.Font("微软雅黑", 12f), 0, format);
        }

        /// <summary>
        /// 获取测试方案的标题（如果标题内容没有内容我啥都不做,加之需要添加期数）
        /// </summary>
        /// <param name="texts">原始数据集合</param>
        /// <returns>返回新的集合数据</returns>
        private List<string> GetTestItemTitle(List<string> texts)
        {
            string text = string.Empty;
            // Optional draw line: the lottery type's description with 彩票方案监控 removed, then the
            // latest issue, then its numbers padded to two digits, so 3, 12, 7 becomes 03,12,07.
            // Last() needs LotteryData to hold at least one draw.
            if (App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery)
            {
                text = App.AppCoreProject.LotteryType.ToDescription().Replace("彩票方案监控", "");
                //最后一期期号
                text += string.Format("{0}", App.AppCoreProject.LotteryData.Last().LottIssue);
                text += string.Format("：{0}", string.Join(",", App.AppCoreProject.LotteryData.Last().LottNumb.Select(x => x.ToString().PadLeft(2, '0'))));
                texts.Add(text);
            }
            // TitleText, if set, comes after the draw line.
            if (!string.IsNullOrEmpty(App.PlanTestProject.QQSendPlanTestSetUp.TitleText))
            {
                text = App.PlanTestProject.QQSendPlanTestSetUp.TitleText;
                texts.Add(text);
            }
            // The list passed in is filled and returned as the same object.
            return texts;
        }


        /// <summary>
        /// 获取测试方案的摘要（如果摘要内容没有内容我啥都不做）
        /// </summary>
        /// <param name="texts">原始数据集合</param>
        /// <returns>返回新的集合数据</returns>
        private List<string> GetTestItemSummary(List<string> texts)
        {
            string text = string.Empty;
            // LastText comes first here, the reverse of the title order, so the draw line ends the
            // report.
            if (!string.IsNullOrEmpty(App.PlanTestProject.QQSendPlanTestSetUp.LastText))
            {
                text = App.PlanTestProject.QQSendPlanTestSetUp.LastText;
                texts.Add(text);
            }
            // Builds the draw line the same way as GetTestItemTitle and has the same need for at
            // least one draw.
            if (App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery)
            {
                text = App.AppCoreProject.LotteryType.ToDescription().Replace("彩票方案监控", "");
                //最后一期期号
                text += string.Format("{0}", App.AppCoreProject.LotteryData.Last().LottIssue);
                text += string.Format("：{0}", string.Join(",", App.AppCoreProject.LotteryData.Last().LottNumb.Select(x => x.ToString().PadLeft(2, '0'))));
                texts.Add(text);
            }
            return texts;
        }
    }
}
