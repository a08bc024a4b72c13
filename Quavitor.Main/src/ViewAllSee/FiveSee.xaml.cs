using Quavitor.Safes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Main.ViewAllSee
{
    /// <summary>
    /// FiveSee.xaml 的交互逻辑
    /// </summary>
    public partial class FiveSee : UserControl
    {
        public FiveSee(Safes.EnumTypes.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            string colHeader = "";
            foreach (DataGridColumn colui in this.DG_DisChart.Columns)
            {
                Label headerLabel = colui.Header as Label;
                if (headerLabel == null)
                    continue;
                string colTag = headerLabel.Tag.ToString();
                if (string.IsNullOrEmpty(colTag))
                    continue;
                // Auto-id columns keep their original tag.
                if (colTag.Contains("_IVC_AUTOID_"))
                    continue;
                headerLabel.Tag = colHeader + colTag;
            }
            // The dictionary indexer throws if no data was collected for this category.
            DG_DisChart.ItemsSource = Quavitor.Safes.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
            DG_DisChart.Loaded += DG_DisChart_Loaded;
        }

        /// <summary>
        /// Runs once: template parts exist only after load, so the header ScrollViewer is looked up
        /// here. If "DG_ScrollViewer" is missing or is not a ScrollViewer, nothing scrolls.
        /// </summary>
        void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            object templatenull = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart);
            if (templatenull is ScrollViewer)
                (templatenull as ScrollViewer).ScrollToEnd();
            // Unhook so that reloading the view, for example after re-parenting, does not scroll
            // the header to the end again.
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
