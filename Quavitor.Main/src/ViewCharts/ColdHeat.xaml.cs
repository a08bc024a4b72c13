/*
 * Lets the user tick analysis positions in a list and draws the result of the core cold-heat
 * analysis as a Visifire chart, with a text summary beside it. BindChoiceItems must run first: it
 * fills the list and subscribes to selection, menu-setting and lottery-data events. Only
 * UpdateDynamically builds the chart, and the first build can come only from a selection with at
 * least one ticked item, because the other two handlers return while the chart field is null.
 * Later setting or data changes either restyle the existing chart or rerun the analysis and
 * replace its single series.
 */
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;
using PriceAxis = Visifire.Charts.Axis;

namespace Quavitor.Main.ViewCharts
{
    using App = Quavitor.Safes.App;

    /// <summary>
    /// ColdHeat.xaml 的交互逻辑
    /// </summary>
    public partial class ColdHeat : UserControl
    {
        /// <summary>
        /// Wrappers shown in the list; the selection handler reads their IsChoice flags to decide
        /// which positions to analyse.
        /// </summary>
        private List<ChoiceItem> choiceItems;
        /// <summary>
        /// Stays null until the first analysis that returns no error; once set it holds one series
        /// and one title, which other handlers index as element 0.
        /// </summary>
        private Chart chart;

        public ColdHeat()
        {
            InitializeComponent();
        }


        internal void BindChoiceItems(List<EChoiceItemPositionAnaly> items)
        {
            // Each enum value becomes an unticked ChoiceItem, so the list starts with nothing
            // chosen and no chart until the user picks something.
            this.choiceItems = items.Select(delegate (EChoiceItemPositionAnaly item)
            {
                ChoiceItem choiceItem = new ChoiceItem
                {
                    IsChoice = false
                };
                choiceItem.Name = item;
                return choiceItem;
            }).ToList<ChoiceItem>();
            CT_ListViewGroup.ItemsSource = choiceItems;
            CT_ListViewGroup.SelectionChanged += new SelectionChangedEventHandler(AnalyPositionName_SelectionChanged);
            // Menu setting changes and new lottery data both route back into this control through
            // the two handlers below.
            App.ColdHeatProject.DataChangle += new MenuColdHeat.DataChangleHandler(LotteryAnaliseProject_DataChangle);
            App.AppCoreProject.LotteryDatacChanged += new EventHandler(Project_LotteryDataChanged);
            AppServices.ImageLinkHandler.AttachImage(BT_AdvImg, ResourceStrings.Strings.Get(2334));
        }

        private void Project_LotteryDataChanged(object sender, EventArgs e)
        {
            // New data only refreshes a chart that already exists; it never creates the first one.
            if (this.chart != null)
            {
                UpdateDynamically();
                Thread.Sleep(100);
            }
        }

        private void LotteryAnaliseProject_DataChangle(EMenuColdHeatEvent changlet, MenuColdHeat data)
        {
            // Setting changes that arrive before the first chart or before any position is chosen
            // are ignored.
            if (this.chart == null)
            {
                return;
            }
            if (App.ColdHeatProject.AnalyPositionItems == null)
            {
                return;
            }
            // Shape, count and sort changes rerun the analysis, while theme, 3D and label toggles
            // restyle the current chart without recomputing; events not listed do nothing.
            switch (changlet)
            {
                case EMenuColdHeatEvent.SumDataCount:
                case EMenuColdHeatEvent.DelayDataCount:
                case EMenuColdHeatEvent.DataSort:
                    UpdateDynamically();
                    return;

                case EMenuColdHeatEvent.ChartShape:
                    // Set on the live series first, though UpdateDynamically then replaces that
                    // series with one whose RenderAs comes from the stored ChartShape.
                    this.chart.Series[0].RenderAs = ToRenderAs(data.ChartShape);
                    UpdateDynamically();
                    return;

                case EMenuColdHeatEvent.ChartTheme:
                    this.chart.Theme = data.ChartTheme;
                    return;

                case EMenuColdHeatEvent.View3D:
                    this.chart.View3D = data.View3D;
                    return;

                case EMenuColdHeatEvent.DisDataIndex:
                    this.chart.Series[0].LabelEnabled = data.DisDataIndex;
                    return;
            }
        }

        /// <summary>
        /// Maps the stored shape index to a render type: 0 to 5 in the order listed, and any other
        /// value, such as 7 or -1, falls back to Column.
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
            }
            return RenderAs.Column;
        }

        private void AnalyPositionName_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Collects the names of the currently ticked items, in list order.
            List<EChoiceItemPositionAnaly> list = (from item in this.choiceItems
                                                   where item.IsChoice
                                                   select item.Name).ToList<EChoiceItemPositionAnaly>();
            // With nothing ticked, the stored positions and the chart keep their previous values,
            // so the analysis always has at least one position.
            if (list.Count >= 1)
            {
                App.ColdHeatProject.AnalyPositionItems = list;
                UpdateDynamically();
            }
        }

        private void UpdateDynamically()
        {
            // Runs a fresh analysis on each call; the result drives the chart, the title, the
            // issue range and the summary text.
            ICore iCore = new CoreMeth();
            SChartAnalyResult result = iCore.AnalyColdHeat();
            // On an error result the method returns before touching the chart or the text blocks,
            // so the previous display stays.
            if (!string.IsNullOrEmpty(result.Error))
            {
                return;
            }
            DataSeries series = new DataSeries();
            series.LabelEnabled = App.ColdHeatProject.DisDataIndex;
            series.RenderAs = ToRenderAs(App.ColdHeatProject.ChartShape);
            for (int i = 0; i < result.ResultData.Count; i++)
            {
                DataPoint point = new DataPoint();
                point.AxisXLabel = result.ResultData[i].XLabel;
                point.YValue = result.ResultData[i].YValue;
                // Pie label text joins the X label, a resource separator and the Y label; other
                // shapes show only the Y label.
                if (series.RenderAs == RenderAs.Pie)
                {
                    point.LabelText = result.ResultData[i].XLabel + ResourceStrings.Strings.Get(2350) + result.ResultData[i].YLabel;
                }
                else
                {
                    point.LabelText = result.ResultData[i].YLabel;
                }
                series.DataPoints.Add(point);
            }
            // The first successful call builds and configures the chart, adds one axis each way,
            // one title and one series, places it in the host and reveals the info panel.
            if (this.chart == null)
            {
                this.chart = new Chart();
                this.chart.Focusable = false;
                this.chart.AnimationEnabled = true;
                this.chart.AnimatedUpdate = true;
                this.chart.IndicatorEnabled = false;
                this.chart.ToolBarEnabled = false;
                this.chart.ZoomingEnabled = false;
                this.chart.ScrollingEnabled = false;
                this.chart.Padding = new Thickness(20.0);
                this.chart.BorderThickness = new Thickness(0.0);
                this.chart.Theme = App.ColdHeatProject.ChartTheme;
                this.chart.View3D = App.ColdHeatProject.View3D;
                this.chart.AxesX.Add(new PriceAxis
                {
                    Title = ResourceStrings.Strings.Get(2356)
                });
                this.chart.AxesY.Add(new PriceAxis
                {
                    Title = ResourceStrings.Strings.Get(2364)
                });
                this.chart.Titles.Add(new Title
                {
                    Text = result.Title
                });
                this.chart.Series.Add(series);
                GD_ChartContent.Child = this.chart;
                P_InfoSum.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Later calls replace the single title and swap the single series, so Series[0]
                // and Titles[0] exist on every call after the first build.
                this.chart.Titles[0] = new Title()
                {
                    Text = result.Title
                };
                this.chart.Series.Clear();
                this.chart.Series.Add(series);
            }
            string str = string.Empty;
            // The count shown is AnalyDataCount divided by ten and multiplied by the number of
            // chosen positions; for example, 50 with 2 positions gives 50 / 10.0 * 2 = 10.
            str = str + string.Format(ResourceStrings.Strings.Get(2374), result.AnalyDataCount / 10.0 * App.ColdHeatProject.AnalyPositionItems.Count) + Environment.NewLine;
            // Every result pair is formatted and joined in the order the analysis returned them.
            IEnumerable<string> labels = result.ResultData.Select(item => string.Format(ResourceStrings.Strings.Get(2534), item.XLabel, item.YLabel));
            str = str + string.Format(ResourceStrings.Strings.Get(2394), string.Join(ResourceStrings.Strings.Get(812), labels)) + Environment.NewLine;
            // The last line lists X labels sorted by ascending Y value; OrderBy is stable, so ties
            // keep the result's order.
            IOrderedEnumerable<SChartResultData> results = result.ResultData.OrderBy(item => item.YValue);
            str = str + string.Format(ResourceStrings.Strings.Get(2414), string.Join(ResourceStrings.Strings.Get(812), results.Select(item => item.XLabel)));
            TB_StartIssue.Text = result.StartIssue;
            TB_LastIssue.Text = result.LastIssue;
            TB_ForecastSum.Text = str;
        }

        /// <summary>
        /// List entry pairing a position value with a tick flag.
        /// </summary>
        private class ChoiceItem : INotifyPropertyChanged
        {
            private bool isChoice;
            private EChoiceItemPositionAnaly name;

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public bool IsChoice
            {
                get
                {
                    return isChoice;
                }
                set
                {
                    isChoice = value;
                    // Only IsChoice raises change notification; Name is set once when the list is
                    // built and raises none.
                    OnPropertyChanged(ResourceStrings.Strings.Get(2552));
                }
            }

            public EChoiceItemPositionAnaly Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }
        }
    }
}
