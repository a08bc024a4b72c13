/*
 * Code-behind for a view with three split controls whose charts one internal call refreshes
 * together.
 */
namespace Quavitor.Main.ViewTools
{
    /// <summary>
    /// LotterySplit.xaml 的交互逻辑
    /// </summary>
    public partial class LotterySplit
    {
        public LotterySplit()
        {
            InitializeComponent();
        }

        internal void ResetSplits()
        {
            // Refreshes the three splits in turn, first to third.
            Split1.RefreshChart();
            Split2.RefreshChart();
            Split3.RefreshChart();
        }
    }
}
