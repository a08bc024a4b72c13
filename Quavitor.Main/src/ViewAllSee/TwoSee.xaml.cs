using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Main.ViewAllSee
{
    /// <summary>
    /// TwoSee.xaml 的交互逻辑
    /// </summary>
    public partial class TwoSee : UserControl
    {
        public TwoSee(Safes.EnumTypes.EChoiceAnalyChart eChoiceAnalyChart)
        {
            InitializeComponent();
            DG_DisChart.ItemsSource = Quavitor.Safes.App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
            DG_DisChart.Loaded += DG_DisChart_Loaded;
        }

        /// <summary>
        /// The template part can be found only after the template is applied, hence Loaded.
        /// Unhooking keeps a later reload from jumping back to the end.
        /// </summary>
        void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            object templatenull = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart);
            if (templatenull is ScrollViewer)
                (templatenull as ScrollViewer).ScrollToEnd();
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
