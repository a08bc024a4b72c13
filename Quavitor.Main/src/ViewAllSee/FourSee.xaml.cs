/*
 * Shows the analysis rows for one chart kind in a grid. Each header Label's Tag gets a prefix made
 * from that kind's text, and the rows come from the project's AnalyDataDic entry for it. The first
 * time the grid loads, its template ScrollViewer is moved to the end.
 */
using Quavitor.Safes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Main.ViewAllSee
{
    /// <summary>
    /// FourSee.xaml 的交互逻辑
    /// </summary>
    public partial class FourSee : UserControl
    {
        public FourSee(Safes.EnumTypes.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            string columnName = PublicExtendedFun.ToDescription(eChoiceAnalyChart);
            if (!string.IsNullOrEmpty(columnName) && columnName.Length >= 2)
            {
                // Text shorter than two characters is used as it is.
                columnName = columnName.Replace("分析", "");
            }

            foreach (DataGridColumn colui in this.DG_DisChart.Columns)
            {
                Label headerLabel = colui.Header as Label;
                if (headerLabel == null)
                    continue;
                string colTag = headerLabel.Tag.ToString();
                if (string.IsNullOrEmpty(colTag))
                    continue;
                // Tags containing "_IVC_AUTOID_" and empty tags keep their value and get no
                // prefix.
                if (colTag.Contains("_IVC_AUTOID_"))
                    continue;
                headerLabel.Tag = columnName + colTag;
            }
            DG_DisChart.ItemsSource = Quavitor.Safes.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
            DG_DisChart.Loaded += DG_DisChart_Loaded;
        }

        void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            object templatenull = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart);
            if (templatenull is ScrollViewer)
                (templatenull as ScrollViewer).ScrollToEnd();
            // Removing the handler means later Loaded events, such as when the grid is re-added to
            // the visual tree, do not scroll it again.
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
