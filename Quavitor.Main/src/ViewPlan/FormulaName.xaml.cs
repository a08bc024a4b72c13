using System.Windows;
using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;

namespace Quavitor.Main.ViewPlan
{
    /// <summary>
    /// 方案名称：搜索到的公式加入方案前输入名称
    /// </summary>
    public partial class FormulaName : QuaviTordow
    {
        /// <summary>
        /// The name confirmed with the OK button; stays null when the dialog is closed otherwise.
        /// </summary>
        internal string EnteredName;

        public FormulaName(PlanItem planItem)
        {
            InitializeComponent();
            TB_FormulaName.Text = planItem.TitleName;
            TB_FormulaName.SelectAll();
            TB_FormulaName.Focus();
        }

        private void BT_Sure_Click(object sender, RoutedEventArgs e)
        {
            EnteredName = TB_FormulaName.Text.Trim();
            Close();
        }
    }
}
