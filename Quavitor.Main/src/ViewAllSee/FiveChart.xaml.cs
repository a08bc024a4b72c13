/*
 * Shows one analysis chart's data in a DataGrid whose rows come from the shared project's analysis
 * data dictionary, looked up by the chart choice given to the constructor. When the grid first
 * loads, it scrolls to its last rows and replaces each header label's Tag key with the description
 * of the matching position enum value.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
namespace Quavitor.Main.ViewAllSee
{
    public partial class FiveChart : UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public FiveChart(Safes.EnumTypes.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            this.eChoiceAnalyChart = eChoiceAnalyChart;
            // The handler is attached before ItemsSource is set, so it is in place when the grid
            // loads.
            this.DG_DisChart.Loaded += DG_DisChart_Loaded;
            this.DG_DisChart.ItemsSource = Safes.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        private void DG_DisChart_Loaded(object a, RoutedEventArgs e)
        {
            // Unsubscribing at once makes the scroll and Tag rewrite run a single time even if
            // Loaded fires again.
            this.DG_DisChart.Loaded -= DG_DisChart_Loaded;

            // If the template has no part with this name, or it is not a ScrollViewer, the grid is
            // simply not scrolled.
            object obj = this.DG_DisChart.Template.FindName("DG_ScrollViewer", this.DG_DisChart);
            if (obj is ScrollViewer scrollViewer)
            {
                scrollViewer.ScrollToEnd();
            }

            string text = string.Empty;
            foreach (DataGridColumn current in this.DG_DisChart.Columns)
            {
                // Reset for each column so a text found for an earlier column is never written
                // onto a later label.
                text = string.Empty;
                Label label = current.Header as Label;
                if (label == null)
                {
                    continue;
                }

                switch (label.Tag.ToString())
                {
                    case "HideStat":
                        text = PublicExtendedFun.ToDescription(Safes.EnumTypes.EChoiceItemPositionAnaly.Position_1);
                        break;
                    case "Name":
                        text = PublicExtendedFun.ToDescription(Safes.EnumTypes.EChoiceItemPositionAnaly.Position_2);
                        break;
                    case "ReStat":
                        text = PublicExtendedFun.ToDescription(Safes.EnumTypes.EChoiceItemPositionAnaly.Position_3);
                        break;
                    case "Num":
                        text = PublicExtendedFun.ToDescription(Safes.EnumTypes.EChoiceItemPositionAnaly.Position_4);
                        break;
                    case "Percent":
                        text = PublicExtendedFun.ToDescription(Safes.EnumTypes.EChoiceItemPositionAnaly.Position_5);
                        break;
                }

                // A Tag matching none of the five keys keeps its original value.
                if (!string.IsNullOrEmpty(text))
                {
                    label.Tag = text;
                }
            }
        }



        #region 数据

        /// <summary>
        /// 分析图表显示
        /// </summary>
        Safes.EnumTypes.EChoiceAnalyChart eChoiceAnalyChart;

        #endregion
    }
}
