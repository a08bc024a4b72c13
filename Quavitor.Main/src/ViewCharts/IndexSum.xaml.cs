/*
 * This WPF user control shows one Visifire chart of the index-sum analysis for the plan item
 * picked from a list. LoadPlanItems fills the list and subscribes to list selection, menu-change
 * and lottery-data events. A selection stores the item in App.IndexSumProject.AnalyPositionItem
 * and calls DrawChart, which asks CoreMeth.AnalyIndexSum for the data. The chart field stays null
 * until the first successful draw, so menu and lottery events do nothing before a selection.
 * Display settings are read from App.IndexSumProject whenever a series is built.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Visifire.Commons;
using Visifire.Charts;

using Quavitor.Control;
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Control.Controls;

namespace Quavitor.Main.ViewCharts
{
    public partial class IndexSum : UserControl
    {
        /// <summary>
        /// Built once by DrawChart and reused afterwards; null means no chart has been drawn yet,
        /// which the event handlers check before touching it.
        /// </summary>
        private Chart chart;

        public IndexSum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only binds the list and attaches handlers; nothing is drawn here, since the chart first
        /// appears after a list selection.
        /// </summary>
        internal void LoadPlanItems(System.Collections.Generic.List<CPlanListItem> aItems)
        {
            this.CT_ListViewGroup.ItemsSource = aItems;
            this.CT_ListViewGroup.SelectionChanged += new SelectionChangedEventHandler(CT_ListViewGroup_SelectionChanged);
			App.IndexSumProject.DataChangle += App_IndexSumProject_DataChangle;
            //已开奖事件
            App.AppCoreProject.LotteryDatacChanged += IndexSum_LotteryDatacChanged;

            AppServices.ImageLinkHandler.AttachImage(this.BT_AdvImg, ResourceDictionaryUris.Big_AdvImg);
        }

		void IndexSum_LotteryDatacChanged(object sender, EventArgs e)
		{
            // Before the first draw there is no chart to refresh, so new lottery data is ignored;
            // afterwards the calling thread also blocks for 100 ms after the redraw.
            if (this.chart != null)
            {
                DrawChart();
                System.Threading.Thread.Sleep(100);
            }
		}
		
		private void App_IndexSumProject_DataChangle(EMenuColdHeatEvent aHeadEvent, MenuIndexSum theMenu)
		{
            if (this.chart == null)
                return;

			// View3D, data labels and theme are changed in place on the existing chart and return
			// without a redraw. A shape change falls through to DrawChart, which rebuilds the
			// points because pie labels use a different text. Any other event value also ends in a
			// full redraw.
			switch (aHeadEvent)
			{
				case EMenuColdHeatEvent.View3D:
				{
					this.chart.View3D = theMenu.View3D;
					return;
				}
				case EMenuColdHeatEvent.DisDataIndex:
				{
					// Series[0] is the only series the chart holds, since DrawChart always keeps
					// exactly one.
					this.chart.Series[0].LabelEnabled = theMenu.DisDataIndex;
					return;
				}
				case EMenuColdHeatEvent.ChartShape:
				{
                    this.chart.Series[0].RenderAs = GetRenderAs(theMenu.ChartShape);
					break;
				}
				case EMenuColdHeatEvent.ChartTheme:
				{
					this.chart.Theme = theMenu.ChartTheme;
					return;
				}
			}
			this.DrawChart();
		}

        /// <summary>
        /// Maps the menu's shape index to a render type, e.g. 2 gives Radar and 4 gives Spline; any
        /// index outside 0 to 5, including a negative one, falls back to Column.
        /// </summary>
        private RenderAs GetRenderAs(int aChartShapeIndex)
        {
            switch (aChartShapeIndex)
            {
                case 0:
                    {
                        return RenderAs.Column;
                    }
                case 1:
                    {
                        return RenderAs.Pie;
                    }
                case 2:
                    {
                        return RenderAs.Radar;
                    }
                case 3:
                    {
                        return RenderAs.StackedArea;
                    }
                case 4:
                    {
                        return RenderAs.Spline;
                    }
                case 5:
                    {
                        return RenderAs.StepLine;
                    }
            }
            return RenderAs.Column;
        }

        private void CT_ListViewGroup_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // A cleared selection leaves the chart as it is. The chosen item is stored on the
            // shared project object before DrawChart runs.
            if (this.CT_ListViewGroup.SelectedItem != null)
            {
                App.IndexSumProject.AnalyPositionItem = (CPlanListItem)this.CT_ListViewGroup.SelectedItem;
                DrawChart();
            }
        }

		private void DrawChart()
		{
			SChartAnalyResult aChartResult = new CoreMeth().AnalyIndexSum();

            // On an analysis error nothing changes: no chart is created on the first call, and an
            // existing chart keeps its old data.
            if (!string.IsNullOrEmpty(aChartResult.Error))
                return;

            if (chart == null)
            {
                // First build: axes, title, series and fixed display options are set once here.
                // Zooming, the toolbar and the indicator are switched off.
                chart = new Chart();
                chart.ScrollingEnabled = false;

                Axis aAxis = new Axis();
                aAxis.Title = aChartResult.AxisY;
                this.chart.AxesY.Add(aAxis);

                Axis aAxisX = new Axis();
                aAxisX.Title = aChartResult.AxisX;
                this.chart.AxesX.Add(aAxisX);

                Title aTitle = new Title();
                aTitle.Text = aChartResult.Title;
                this.chart.Titles.Add(aTitle);

                Visifire.Charts.DataSeries aDataSeries = new Visifire.Charts.DataSeries();
                aDataSeries.LabelEnabled = App.IndexSumProject.DisDataIndex ;
                aDataSeries.RenderAs = GetRenderAs(App.IndexSumProject.ChartShape);

                for (int i = 0; i < aChartResult.ResultData.Count; i++)
                {
                    Visifire.Charts.DataPoint aPoint = new DataPoint();

                    aPoint.YValue = aChartResult.ResultData[i].YValue;
                    aPoint.AxisXLabel = aChartResult.ResultData[i].XLabel;

                    // Pie slices have no X axis, so their label joins the X and Y labels with a
                    // full-width colon, e.g. "A" and "12" give "A：12"; other shapes show only the
                    // Y label.
                    if (aDataSeries.RenderAs == RenderAs.Pie)
                        aPoint.LabelText = aChartResult.ResultData[i].XLabel +"："+ aChartResult.ResultData[i].YLabel;
                    else
                        aPoint.LabelText = aChartResult.ResultData[i].YLabel ;


                    aDataSeries.DataPoints.Add(aPoint);
                }

                this.chart.Focusable = false;
                this.chart.ToolBarEnabled = false;
                this.chart.IndicatorEnabled = false;
                this.chart.ZoomingEnabled=false;

                this.chart.Padding = new Thickness(20);
                this.chart.BorderThickness = new Thickness(0);

                this.chart.Theme = App.IndexSumProject.ChartTheme;
                this.chart.View3D = App.IndexSumProject.View3D;

                this.chart.Series.Add(aDataSeries);
                this.chart.AnimationEnabled = true;
                this.chart.AnimatedUpdate = true;

                // The chart only becomes visible once it is placed in the root element.
                GD_ChartRoot.Child = this.chart;
            }
            else
            {
                // The redraw path replaces the title and the series but keeps the axes from the
                // first build, so axis titles are not refreshed. Theme and 3D are also not
                // reapplied here.
                Title aTitle = new Title();
                aTitle.Text = aChartResult.Title;
                this.chart.Titles[0] = aTitle;

                // The old series is dropped and a fresh one added, rather than editing points in
                // place, so the point count can change between draws.
                this.chart.Series.Clear();

                DataSeries aDataSeries = new Visifire.Charts.DataSeries();
                aDataSeries.RenderAs = GetRenderAs(App.IndexSumProject.ChartShape);
                aDataSeries.LabelEnabled = App.IndexSumProject.DisDataIndex;

                for (int i = 0; i < aChartResult.ResultData.Count; i++)
                {
                    Visifire.Charts.DataPoint aPoint = new DataPoint();

                    aPoint.YValue = aChartResult.ResultData[i].YValue;
                    aPoint.AxisXLabel = aChartResult.ResultData[i].XLabel;

                    if (aDataSeries.RenderAs == RenderAs.Pie)
                        aPoint.LabelText = aChartResult.ResultData[i].XLabel + "：" + aChartResult.ResultData[i].YLabel;
                    else
                        aPoint.LabelText = aChartResult.ResultData[i].YLabel;

                    aDataSeries.DataPoints.Add(aPoint);
                }
                this.chart.Series.Add(aDataSeries);
            }
		}
    }
}
