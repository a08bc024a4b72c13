/*
 * Shows index-trend analysis results as a paged line chart, 50 points per page. BindPlanList wires
 * the plan list, pager and shared-project events. A plan selection or a data or count change calls
 * RenderChart, which recomputes the analysis, pads it to whole pages and sets the pager's range
 * and selected page. The pager's page-change handler builds the chart once, on the first page of 1
 * or more, then refills the bound point collection with that page's slice. The shared-project
 * handlers do nothing until that chart exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Collections.ObjectModel;
using Visifire.Charts;

using Quavitor.Safes;
using Quavitor.Core;
using Quavitor.CpApi;
using Quavitor.Format;
using Quavitor.Control;
using Quavitor.Control.Controls;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;



namespace Quavitor.Main.ViewCharts
{
    /// <summary>
    /// Interaction logic for IndexTrend.xaml
    /// </summary>
    public partial class IndexTrend : UserControl
    {
        Chart chart;


        SChartAnalyResult analyResult;

        ObservableCollection<SChartResultData> chartData;


        public IndexTrend()
        {
            InitializeComponent();
        }


        internal void BindPlanList(List<CPlanListItem> planList)
        {
            // Must run before any page change, because the page handler clears and fills this
            // collection.
            this.chartData = new ObservableCollection<SChartResultData>();

            this.CT_ListViewGroup.ItemsSource = planList;



            //改变方案，刷新页面
            CT_ListViewGroup.SelectionChanged += CT_ListViewGroup_SelectionChanged;


            //启用历史分页
            DP_DataPager.DataPageChangle += DP_DataPager_DataPageChangle;





            // Both handlers return early until the chart has been built.
            App.IndexTrendProject.DataChangle += IndexTrinendProjectDataChanged;
            App.AppCoreProject.LotteryDatacChanged += AppCoreProjectDataChanged;

            AppServices.ImageLinkHandler.AttachImage(this.BT_AdvImg, ResourceStrings.Strings.Get(2706));
        }



        void AppCoreProjectDataChanged(object sender, EventArgs e)
        {
            if (null == this.chart)
            {
                return;
            }

            RenderChart();

            Thread.Sleep(100);
        }

        void IndexTrinendProjectDataChanged(EMenuIndexTrendEvent enEvent, MenuIndexTrend data)
        {
            if (null == this.chart)
            {
                return;
            }

            switch (enEvent)
            {
                // A change to either count setting needs a fresh analysis. The other settings only
                // adjust the existing chart.
                case EMenuIndexTrendEvent.SumDataCount:
                    {
                        RenderChart();
                    }
                    break;
                case EMenuIndexTrendEvent.DelayDataCount:
                    {
                        RenderChart();
                    }
                    break;
                case EMenuIndexTrendEvent.ChartTheme:
                    {
                        this.chart.Theme = data.ChartTheme;
                    }
                    break;
                case EMenuIndexTrendEvent.View3D:
                    {
                        this.chart.View3D = data.View3D;
                    }
                    break;
                case EMenuIndexTrendEvent.DisDataIndex:
                    {
                        // Series[0] is the only series the page handler adds.
                        this.chart.Series[0].LabelEnabled = data.DisDataIndex;
                    }
                    break;
            }
        }

        void CT_ListViewGroup_SelectionChanged(object sender, RoutedEventArgs e)
        {
            //得到方案范围
            object oData = this.CT_ListViewGroup.SelectedItem;
            if (null == oData)
            {
                return;
            }
            // Stores the selected plan on the shared project object before re-rendering.
            App.IndexTrendProject.AnalyPositionItem = (CPlanListItem)oData;

            RenderChart();
        }



        void RenderChart()
        {


            ICore oCore = new CoreMeth();
            this.analyResult = oCore.AnalyIndexTrend();


            // On error the pager and the displayed points are left as they were. analyResult has
            // still been replaced by the failed result.
            if (!string.IsNullOrEmpty(this.analyResult.Error))
            {
                return;
            }

            if (this.analyResult.ResultData != null && this.analyResult.ResultData.Count != 0)
            {
                this.DP_DataPager.MinDataPage = 1;

                // Ceiling division into 50-point pages. For example, 120 results give 2 full pages
                // plus a remainder of 20, so nMax is 3.
                int nMax = this.analyResult.ResultData.Count / 50;
                if (this.analyResult.ResultData.Count % 50 > 0)//得到余数
                {
                    nMax += 1;
                }

                this.DP_DataPager.MaxDataPage = nMax;
                int i = this.analyResult.ResultData.Count;
                // Pads the front with empty entries up to nMax * 50, so the real data ends exactly
                // at the end of the last page. With 120 results, 30 blanks are inserted, giving
                // 150 entries.
                for (; i < nMax * 50; i++)
                {
                    this.analyResult.ResultData.Insert(0, new SChartResultData());
                }
                // Selects the last page, which holds the final 50 entries. In the 120 example,
                // those are entries 100 to 149.
                this.DP_DataPager.SelectPage = nMax;
            }
            else
            {
                // With an empty result, the range and selection collapse to page 0.
                this.DP_DataPager.MinDataPage = 0;

                this.DP_DataPager.MaxDataPage = 0;

                this.DP_DataPager.SelectPage = 0;
            }
        }
        void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager passes the page number as a boxed int in sender.
            int nIndex = (int)sender;
            // Converts the 1-based page number to a start index. Page 1 gives 0 and page 3 gives
            // 100.
            int nSlider = (nIndex - 1) * 50;

            // The chart is created lazily, once, and only for a real page. Page 0 from an empty
            // result never creates it.
            if (null == this.chart && nIndex >= 1)
            {
                this.chart = new Chart();
                this.chart.Focusable = false;
                this.chart.AnimationEnabled = true;
                this.chart.AnimatedUpdate = true;
                this.chart.IndicatorEnabled = false;
                this.chart.ToolBarEnabled = false;
                this.chart.ZoomingEnabled = false;
                this.chart.Padding = new Thickness(20d);
                this.chart.BorderThickness = new Thickness(0d);
                this.chart.ScrollingEnabled = false;

                Axis oAxisX = new Axis();
                oAxisX.ScrollBarOffset = 1;
                oAxisX.AxisLabels = new AxisLabels { Angle = -45 };
                this.chart.AxesX.Add(oAxisX);

                this.chart.Theme = App.IndexTrendProject.ChartTheme;
                this.chart.View3D = App.IndexTrendProject.View3D;
                // Placeholder title whose text is set on every page change below.
                this.chart.Titles.Add(new Title());


                //Chart中的DataSeries添加数据点
                DataSeries oDataSeries = new DataSeries();
                oDataSeries.MarkerSize = 12;
                oDataSeries.LineThickness = 2;

                // Each mapping ties a series member name to a property path on SChartResultData.
                oDataSeries.DataMappings.Add(new DataMapping { MemberName = ResourceStrings.Strings.Get(2722), Path = ResourceStrings.Strings.Get(2722) });
                oDataSeries.DataMappings.Add(new DataMapping { MemberName = ResourceStrings.Strings.Get(2738), Path = ResourceStrings.Strings.Get(2762) });
                oDataSeries.DataMappings.Add(new DataMapping { MemberName = ResourceStrings.Strings.Get(2778), Path = ResourceStrings.Strings.Get(2800) });

                // The series reads its points from chartData, which later steps clear and refill
                // in place instead of rebinding.
                oDataSeries.DataSource = this.chartData;
                oDataSeries.LabelEnabled = App.IndexTrendProject.DisDataIndex;
                oDataSeries.RenderAs = RenderAs.Line;

                this.chart.Series.Add(oDataSeries);

                // Places the chart in the layout host and shows the pager only once there is
                // something to page.
                GD_ChartRoot.Child = this.chart;

                this.DP_DataPager.Visibility = Visibility.Visible;
            }

            // Page 0 (an empty result) before the chart exists has nothing to show.
            if (null == this.chart)
            {
                return;
            }

            // Runs on every page change, so the title follows the latest analysis.
            this.chart.Titles[0].Text = this.analyResult.Title;

            this.chartData.Clear();

            // An empty result leaves the chart with no points.
            if (this.analyResult.ResultData.Count < 1)
            {
                return;
            }

            for (int i = nSlider; i < this.analyResult.ResultData.Count; i++)
            {
                // Stops after one page of 50 points. A page start near the end simply yields fewer
                // points.
                if (this.chartData.Count >= 50)
                {
                    return;
                }
                this.chartData.Add(this.analyResult.ResultData[i]);
            }
        }
    }
}
