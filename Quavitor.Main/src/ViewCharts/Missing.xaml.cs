/*
 * Draws a Visifire chart from the result of core.AnalyMissing(), with a checkable list of analysis
 * positions and a three-line text summary beside it. LoadChoiceItems builds the list and
 * subscribes to selection, settings and data events. Checking items stores the chosen positions in
 * App.MissingProject.AnalyPositionItems and calls DataBind. DataBind creates the chart on its
 * first successful run, and later runs replace only the title and series. The settings and data
 * handlers do nothing until MissChart exists.
 */
using System.Windows;
using System.Windows.Controls;
using Quavitor.Control.Controls;
using Quavitor.Safes;
using System.Linq;
using Quavitor.Safes.EnumTypes;
using Visifire.Charts;
using Quavitor.Safes.ClassTypes;
using Quavitor.Core;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System;

namespace Quavitor.Main.ViewCharts
{
    public partial class Missing
    {
        /// <summary>
        /// The selection is read from each item's IsChoice flag, not from the ListView's own
        /// selected items.
        /// </summary>
        private List<ChoiceItem> CTListViewGroup;

        /// <summary>
        /// Stays null until a DataBind call gets a result with no error, and both event handlers
        /// treat null as "nothing to update yet".
        /// </summary>
        private Chart MissChart;

        public Missing()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Every item starts unchecked, so no chart is drawn until a selection change finds at
        /// least one checked item.
        /// </summary>
        internal void LoadChoiceItems(List<EChoiceItemPositionAnaly> analyPositionItems)
        {
            //开奖结果选号项
            this.CTListViewGroup = analyPositionItems.Select(a => new ChoiceItem()
                    {
                        IsChoice = false,
                        Name = a,
                    }).ToList();
            this.CT_ListViewGroup.ItemsSource = this.CTListViewGroup;
            this.CT_ListViewGroup.SelectionChanged += this.ItemsControl_SelectionChanged;

            // Together with the data-changed subscription below, this only takes effect once
            // MissChart has been built.
            App.MissingProject.DataChangle += new MenuMissing.DataChangleHandler(MissingProject_DataChangle);//数据规则改变后 数据 绑定改变

            App.AppCoreProject.LotteryDatacChanged += AppCoreProject_LotteryDatacChanged;

            AppServices.ImageLinkHandler.AttachImage(this.BT_AdvImg, @"share\QQButton.png");
        }

        void AppCoreProject_LotteryDatacChanged(object sender, EventArgs e)
        {
            if (this.MissChart == null)
                return;
            this.DataBind();
            System.Threading.Thread.Sleep(100);
        }

        void MissingProject_DataChangle(EMenuColdHeatEvent key, MenuMissing app)
        {
            if (this.MissChart == null)
                return;
            if (App.MissingProject.AnalyPositionItems == null)
                return;

            // Settings that only affect display (3D, theme and label visibility) are applied to
            // the existing chart without running the analysis again.
            if (key == EMenuColdHeatEvent.View3D) //3D
            {
                this.MissChart.View3D = app.View3D;
                return;
            }
            else if (key == EMenuColdHeatEvent.ChartTheme)
            {
                this.MissChart.Theme = app.ChartTheme;
                return;
            }
            else if (key == EMenuColdHeatEvent.ChartShape)
            {
                // DataBind then replaces this series with a new one that reads ChartShape again,
                // because the new shape also changes how the point labels are built.
                this.MissChart.Series[0].RenderAs = this.ToRenderAs(app.ChartShape);
                this.DataBind();
                return;
            }
            else if (key == EMenuColdHeatEvent.DisDataIndex)
            {
                this.MissChart.Series[0].LabelEnabled = app.DisDataIndex;
                return;
            }
            // Of the remaining keys, only the count and sort settings trigger a rebind, and any
            // other key returns here.
            if (key != EMenuColdHeatEvent.SumDataCount
                && key != EMenuColdHeatEvent.DelayDataCount
                && key != EMenuColdHeatEvent.DataSort)
                return;

            this.DataBind();
        }

        /// <summary>
        /// Maps the menu's shape index to a Visifire render type, so 3 gives StackedArea, and
        /// out-of-range values such as -1 or 6 fall back to Column.
        /// </summary>
        private RenderAs ToRenderAs(int chartShape)
        {
            switch (chartShape)
            {
                case 0:
                    return RenderAs.Column;
                case 1:
                    return RenderAs.Pie;
                case 2:
                    return RenderAs.Radar;
                case 3:
                    return RenderAs.StackedArea;
                case 4:
                    return RenderAs.Spline;
                case 5:
                    return RenderAs.StepLine;
                default:
                    return RenderAs.Column;
            }
        }

        private void ItemsControl_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // The checked positions are collected in the order they appear in the list.
            var select = (from b in this.CTListViewGroup
                          where b.IsChoice
                          select b.Name).ToList();

            // If nothing is checked, the previous AnalyPositionItems and the chart are left as
            // they were.
            if (select.Count < 1)
                return;

            App.MissingProject.AnalyPositionItems = select;
            this.DataBind();
        }

        private void DataBind()
        {
            ICore core = new CoreMeth();
            SChartAnalyResult chartDataResult = core.AnalyMissing();

            // When Error is non-empty, the method returns before touching the chart or the summary
            // texts, so the previous display stays.
            if (!string.IsNullOrEmpty(chartDataResult.Error))
                return;

            DataSeries dateSeries = new DataSeries();
            dateSeries.LabelEnabled = App.MissingProject.DisDataIndex;
            dateSeries.RenderAs = this.ToRenderAs(App.MissingProject.ChartShape);

            foreach (var item in chartDataResult.ResultData)
            {
                var dataPoint = new DataPoint();
                dataPoint.AxisXLabel = item.XLabel;
                dataPoint.YValue = item.YValue;
                // Pie charts have no X axis, so the X label is joined to the Y label, which gives
                // for example "3-12".
                if (dateSeries.RenderAs == RenderAs.Pie)
                    dataPoint.LabelText = item.XLabel + "-" + item.YLabel;
                else
                    dataPoint.LabelText = item.YLabel;

                dateSeries.DataPoints.Add(dataPoint);
            }

            // The first successful bind builds the chart, attaches it and shows the summary panel.
            // Later binds keep the axes and the theme and 3D values that the handlers set.
            if (this.MissChart == null)
            {
                this.MissChart = new Chart();
                this.MissChart.Focusable = false;
                this.MissChart.AnimationEnabled = true;
                this.MissChart.AnimatedUpdate = true;
                this.MissChart.IndicatorEnabled = false;
                this.MissChart.ToolBarEnabled = false;
                this.MissChart.ZoomingEnabled = false;
                this.MissChart.ScrollingEnabled = false;
                this.MissChart.Padding = new Thickness(20);
                this.MissChart.BorderThickness = new Thickness(0);
                this.MissChart.Theme = App.MissingProject.ChartTheme;
                this.MissChart.View3D = App.MissingProject.View3D;

                this.MissChart.AxesX.Add(new Axis { Title = "期号" });
                this.MissChart.AxesY.Add(new Axis { Title = "遗漏" });
                this.MissChart.Titles.Add(new Title { Text = chartDataResult.Title });

                this.MissChart.Series.Add(dateSeries);

                this.GD_ChartContent.Child = this.MissChart;
                this.P_InfoSum.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Index 0 always exists here, because the first bind added exactly one title.
                this.MissChart.Titles[0] = new Title { Text = chartDataResult.Title };
                this.MissChart.Series.Clear();
                this.MissChart.Series.Add(dateSeries);
            }

            string textTmp = string.Empty;

            // The first summary line is the sum of the YValues divided by 10 with one decimal, so
            // values 12, 30 and 8 give "5.0".
            double missingSum = (from b in chartDataResult.ResultData select b.YValue).Sum() / 10.0;
            textTmp += string.Format("{0:f1}", missingSum);
            textTmp += Environment.NewLine;

            // The second line lists every point as "X-Y", joined with "、".
            IEnumerable<string> text = from a in chartDataResult.ResultData select string.Format("{0}-{1}", a.XLabel, a.YLabel);
            textTmp += string.Join("、", text);
            textTmp += Environment.NewLine;

            // The third line lists the X labels by ascending YValue, and equal values keep their
            // original order because LINQ orderby is a stable sort.
            textTmp += string.Join("、", from a in chartDataResult.ResultData orderby a.YValue select a.XLabel);

            this.TB_StartIssue.Text = chartDataResult.StartIssue;
            this.TB_LastIssue.Text = chartDataResult.LastIssue;
            this.TB_ForecastSum.Text = textTmp;
        }

        /// <summary>
        /// Raises PropertyChanged only for IsChoice, since Name is set once when the item is
        /// created.
        /// </summary>
        private class ChoiceItem : INotifyPropertyChanged
        {
            private bool isChoice;

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string propertyName)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public bool IsChoice
            {
                get { return this.isChoice; }
                set
                {
                    this.isChoice = value;
                    this.OnPropertyChanged("IsChoice");
                }
            }

            public EChoiceItemPositionAnaly Name { get; set; }
        }
    }
}
