/*
 * Builds a text message from plan items and can also draw that text into a bitmap.
 * CollectQQSendItems picks the project's items flagged IsQQSend and passes them to
 * BuildMessageText. BuildMessageText assembles the optional title lines, one block of rows per
 * item and the optional trailer lines, then joins them with a measured separator. Formatting is
 * driven by the shared QQSendPlanBetSetUp settings and the latest entry of
 * AppCoreProject.LotteryData. BuildPreviewImage renders the text produced by CollectQQSendItems
 * onto a background sized to the measured text.
 */
#pragma warning disable 1591

namespace PlanMessageRendering
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Drawing;
    using System.Windows;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Media.Imaging;
    using System.Windows.Media;
    using Quavitor.Safes;
    using Quavitor.Safes.EnumTypes;

    internal class PlanMessageRenderer
    {

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string BuildMessage(List<PlanItem> items)
        {

            // Formats a list the caller supplies, whereas CollectQQSendItems builds its list from
            // the project's plan items.
            return BuildMessageText(items);
        }



        /// <summary>
        /// 创建图表
        /// </summary>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal System.Windows.Media.Imaging.BitmapSource BuildPreviewImage()
        {
            var AText = CollectQQSendItems();
            // 创建一个文本图像并在内存中绘画 
            DrawingVisual DWVisual = new DrawingVisual(); //用于渲染 
            // The formatted text is measured first, because the bitmap is sized from that
            // measurement.
            System.Windows.Media.Typeface Typeface = new System.Windows.Media.Typeface(new System.Windows.Media.FontFamily("Arial"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            System.Windows.Media.FormattedText ftText = new System.Windows.Media.FormattedText(
                 AText,
                 System.Globalization.CultureInfo.CurrentCulture,
                 System.Windows.FlowDirection.LeftToRight,
                 Typeface, Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.ImgFontSize,
                 Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.ImgForeground);

            // Long lines wrap at ImgWidth, so the measured width never exceeds it and only the
            // height grows.
            ftText.MaxTextWidth = Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.ImgWidth;
            // Adds a 25-unit horizontal and a 10-unit vertical margin, leaving room for the text
            // drawn at (5,5). At 96 DPI one device-independent unit equals one pixel.
            RenderTargetBitmap rtbBitmap = new RenderTargetBitmap(
                (int)ftText.Width + 25,                //需转换成图片的长度     
                (int)ftText.Height + 10,            //需转换成图片的宽度 
                96, 96,                                 //系统DPI设置 
                PixelFormats.Pbgra32);                  //颜色格式设置 

            using (DrawingContext dtContext = DWVisual.RenderOpen()) //visual的 绘图上下文对象，提供了很多方法以在绘制对象上进行绘制的原语。 
            {
                dtContext.DrawImage(rtbBitmap,
                    new Rect(0, 0, rtbBitmap.Width, rtbBitmap.Height));

                // The background rectangle covers the whole bitmap and is drawn before the text,
                // so the text appears on top of it.
                dtContext.DrawRectangle(Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.ImgBackground, null, new Rect(0, 0, rtbBitmap.Width, rtbBitmap.Height));
                dtContext.DrawText(ftText, new System.Windows.Point(5, 5));            //把文字渲染到上下文对象 
            }


            // Render runs after the using block has closed the drawing context, so the recorded
            // drawing commands are complete when the visual is rasterized.
            rtbBitmap.Render(DWVisual);  //从visual对象中渲染位图
            return rtbBitmap;
        }



        /// <summary>
        /// 创建文本
        /// </summary>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string CollectQQSendItems()
        {
            var items = new System.Collections.Generic.List<PlanItem>();
            for (int i = 0; i < Quavitor.Safes.App.PlanProject.AllPlanItems.Count; i++)
            {
                // Each plan entry's Content must be a UserControl whose DataContext is a PlanItem.
                // Any other content throws an InvalidCastException. Selected items keep the order
                // of AllPlanItems.
                var item = (PlanItem)((System.Windows.Controls.UserControl)Quavitor.Safes.App.PlanProject.AllPlanItems[i].Content).DataContext;
                if (item.IsQQSend == true)
                {
                    items.Add(item);
                }

            }
            return BuildMessageText(items);
        }



        /// <summary>
        /// 创建文本
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal string BuildMessageText(List<PlanItem> items)
        {
            List<string> content = new List<string>();

            // Title lines go first, so they come before every item block in the joined message.
            content = AddTitleText(content);

            List<string> listText = new List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (var item in items)
            {
                int startN = 0;
                // Only the last PlanConut rows of each item are shown. For example, with 10 rows
                // and PlanConut 3, startN is 7 and rows 7 to 9 are printed. With 2 rows, startN
                // stays 0 and both rows are printed.
                if (item.NowFormulaData.Count >= Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    startN = item.NowFormulaData.Count - Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    startN = 0;
                }
                Boolean isLottery = false;
                string lastForecast = string.Empty;
                string simpleItemName = 取简易彩名(item.ChoiceItemGroupName);
                // listText and sb are reused across items and rows, so they are cleared before
                // each new use.
                listText.Clear();

                for (int i = startN; i < item.NowFormulaData.Count; i++)
                {
                    sb.Clear();
                    // With several plan issues the label shows the shortened first and last issue
                    // joined by a dash, such as "(a-b)". With one issue it shows only that one,
                    // such as "(a)".
                    string issue = item.NowFormulaData[i].PlanIssues.Count > 1 ? ("(" + LottoAnalysis2.LottoAnalysisExtensions.TakeLastChars(item.NowFormulaData[i].PlanIssues.First(), 4) + "-" + LottoAnalysis2.LottoAnalysisExtensions.TakeLastChars(item.NowFormulaData[i].PlanIssues.Last(), 4) + ")") : ("(" + LottoAnalysis2.LottoAnalysisExtensions.TakeLastChars(item.NowFormulaData[i].PlanIssues.First(), 4) + ")");
                    sb.Append($"{issue}第{Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanStartStr}期 ");
                    //获取分组名称
                    var name = item.IsSure ? "" : "_试博";
                    sb.Append($"{item.ChoiceItemName.ToDescription()}{name}参考");
                    //预测值
                    if (isLottery) { sb.Append($"[{item.NowFormulaData[i].ForecastValue.Count}位{lastForecast}] "); }
                    else
                    {
                        var txt = string.Join("", item.NowFormulaData[i].ForecastValue);
                        sb.Append($"[{txt}] ");
                    }
                    //投注期
                    if (Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        var txt = LottoAnalysis2.LottoAnalysisExtensions.TakeLastChars(item.NowFormulaData[i].LastIssue, 4);
                        sb.Append($"({txt})");
                    }


                    //开奖期
                    if (Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        if (Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            // IsAllWinLottery selects LastNumb here, otherwise LastNumb_Analy.
                            // Each number is zero-padded to two digits (7 becomes "07") and the
                            // numbers are space-separated. A null array adds nothing.
                            sb.Append(string.Format($"{(item.NowFormulaData[i].LastNumb == null ? "" : $"内开:({string.Join(" ", item.NowFormulaData[i].LastNumb.Select(a => a.ToString().PadLeft(2, '0'))) })")}"));
                        }
                        else
                        {
                            sb.Append(string.Format($"{(item.NowFormulaData[i].LastNumb_Analy == null ? "" : $"内开:({string.Join(" ", item.NowFormulaData[i].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0')))  })")}"));
                        }

                    }


                    //追号提示
                    if (i + 1 == item.NowFormulaData.Count && item.NowFormulaData[i].LastNumb == null)
                    {
                        sb.Append(string.Format($" {Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanWait}"));
                    }

                    //命中提示
                    var txt1 = "";

                    // IsWin is a nullable bool: null adds no marker, true adds PlanRight and false
                    // adds PlanError, each preceded by a space.
                    if (item.NowFormulaData[i].IsWin == null)
                    {
                        txt1 = "";
                    }
                    if (item.NowFormulaData[i].IsWin == true)
                    {
                        txt1 = $" {Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanRight}";
                    }
                    if (item.NowFormulaData[i].IsWin == false)
                    {
                        txt1 = $" {Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanError}";
                    }
                    sb.Append(txt1);

                    //序号提示
                    if (Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        var txt = item.NowFormulaData[i].Index.ToString();
                        sb.Append($"[{txt}]");
                    }


                    listText.Add(sb.ToString());
                }
                if (isLottery)
                {
                    sb.Clear();
                    sb.Append($"{System.Environment.NewLine}相当于开奖号码[{string.Join(simpleItemName, item.NowFormulaData.Last().ForecastValue)}].");
                    listText.Add(sb.ToString());
                }
                // One item's rows are joined with plain newlines into a single content entry, so
                // the separator appears only between title lines, item blocks and trailer lines.
                content.Add(string.Join(System.Environment.NewLine, listText));

            }
            content = AddLastText(content);
            // Trailer lines are appended last, then every entry is joined with the separator from
            // 取分隔符.
            return string.Join(取分隔符(), content);
        }

        /// <summary>
        /// 取分隔符(默认是\r\n)
        /// </summary>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string 取分隔符()
        {
            string sendStr = string.Empty;
            System.Drawing.SizeF size;

            // Appends PlanSepar repeatedly until the measured width reaches 125 points. For
            // example, if one copy measures 20 points, widths 20 through 120 keep looping and 140
            // stops the loop, giving 7 copies. If the width is below 1, as for an empty string,
            // the loop ends after one pass.
            do
            {
                sendStr = sendStr + Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.PlanSepar;
                size = 取文本宽度(sendStr);
            }
            while (size.Width >= 1f && size.Width < 125f);

            // If nothing was added, a bare newline is the separator. Otherwise the repeated string
            // sits on a line of its own.
            if (!string.IsNullOrEmpty(sendStr))
            {
                return System.Environment.NewLine + sendStr + System.Environment.NewLine;
            }
            else
            {
                return System.Environment.NewLine;
            }
        }





        /// <summary>
        /// 取文本宽度
        /// </summary>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private System.Drawing.SizeF 取文本宽度(string str)
        {
            // An empty input measures as zero, which is what ends the separator loop when no
            // separator text is configured.
            if (string.IsNullOrEmpty(str))
            {
                return new SizeF(0, 0);
            }
            else
            {
                System.Drawing.Graphics g = new global::Canvas.Hosting.GraphicsHostControl().Graphics();
                // Widths are measured in points with 12-point Arial, and these are the units the
                // 125-point limit in 取分隔符 is compared against.
                g.PageUnit = GraphicsUnit.Point;
                g.SmoothingMode = SmoothingMode.HighQuality;

                StringFormat drawFormat = new StringFormat();
                drawFormat.FormatFlags = StringFormatFlags.NoClip;
                SizeF _size = g.MeasureString(str, new Font("Arial", 12), 0, drawFormat);
                return _size;
            }

        }


        /// <summary>
        /// 创建文本
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<string> AddTitleText(List<string> content)
        {
            string txt = string.Empty;

            // The lottery line combines the type description with "_代码彩" removed, the latest issue
            // followed by "期", and its zero-padded numbers. It calls LotteryData.Last(), which
            // throws if there is no lottery data.
            if (Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.IsTitleLottery)
            {
                txt = Quavitor.Safes.App.AppCoreProject.LotteryType.ToDescription().Replace("_代码彩", "");
                txt += $"{Quavitor.Safes.App.AppCoreProject.LotteryData.Last().LottIssue}期";
                txt += $"[{string.Join(" ", Quavitor.Safes.App.AppCoreProject.LotteryData.Last().LottNumb.Select(a => a.ToString().PadLeft(2, '0')))}]";
                content.Add(txt);
            }

            // Because of this order, the lottery line comes before the custom title text.
            if (!string.IsNullOrEmpty(Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.TitleText))
            {
                txt = Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.TitleText;
                content.Add(txt);
            }

            return content;
        }


        /// <summary>
        /// 创建文本
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<string> AddLastText(List<string> content)
        {
            string txt = string.Empty;

            // The trailer reverses the title order: the custom last text comes before the lottery
            // line.
            if (!string.IsNullOrEmpty(Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.LastText))
            {
                txt = Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.LastText;
                content.Add(txt);
            }

            // Builds the lottery line the same way as AddTitleText, so it also needs at least one
            // entry in LotteryData.
            if (Quavitor.Safes.App.PlanProject.QQSendPlanBetSetUp.IsLastLottery)
            {
                txt = Quavitor.Safes.App.AppCoreProject.LotteryType.ToDescription().Replace("_代码彩", "");
                txt += $"{Quavitor.Safes.App.AppCoreProject.LotteryData.Last().LottIssue}期";
                txt += $"[{string.Join(" ", Quavitor.Safes.App.AppCoreProject.LotteryData.Last().LottNumb.Select(a => a.ToString().PadLeft(2, '0')))}]";
                content.Add(txt);
            }


            return content;
        }

        /// <summary>
        /// 取彩票简名
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string 取简易彩名(EChoiceItemList_Group item)
        {
            string simpleItemName = string.Empty;
            // Three groups map to a single space and all others map to an empty string. The result
            // is used only as the join separator for forecast values in the summary row of
            // BuildMessageText.
            switch (item)
            {
                case EChoiceItemList_Group.RenXian: simpleItemName = " "; break;
                case EChoiceItemList_Group.DinZouZhiXian: simpleItemName = " "; break;
                case EChoiceItemList_Group.HeZhi: simpleItemName = " "; break;
                default: break;
            }
            return simpleItemName;
        }

    }
}

#pragma warning restore 1591
