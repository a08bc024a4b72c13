/*
 * Shows, for each plan tab in the shared App.PlanProject, its plan value and message as text. The
 * text box is filled once after the window first renders, and again on each FormulaComplete from
 * the project while the window is visible. The subscription is removed on Unloaded.
 */
using Quavitor.Control.QuaviTordow;
using Quavitor.Main.ViewPlan;
using Quavitor.Safes;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Main.MenuWin
{
    /// <summary>
    /// DisAllPlan.xaml 的交互逻辑
    /// </summary>
    public partial class DisAllPlan : QuaviTordow
    {
        public DisAllPlan()
        {

            InitializeComponent();

            //打开窗体进行赋值
            this.ContentRendered += new EventHandler(FormulaProject_FormulaComplete);
            // The shared project holds this handler, so it must be removed on Unloaded.
            App.PlanProject.FormulaComplete += PlanProject_FormulaComplete;
            //窗体被关闭时去掉事件绑定
            this.Unloaded += delegate
            {
                //取消计算结果事件
                App.PlanProject.FormulaComplete -= PlanProject_FormulaComplete;
            };

        }
        void PlanProject_FormulaComplete(object a, EventArgs e)
        {
            // Hidden windows skip the rebuild.
            if (this.IsVisible)
            {
                FormulaProject_FormulaComplete(null, null);
            }
        }
        void FormulaProject_FormulaComplete(object a, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TabItem tab in App.PlanProject.AllPlanItems)
            {

                // Each tab's content must be an ItemTemplate whose DataContext is a PlanItem, or
                // the cast throws.
                PlanItem p = (PlanItem)((ItemTemplate)tab.Content).DataContext;
                // Each plan adds two lines, value then message, so two tabs give four lines.
                sb.Append(p.PlanTipMessage.PlanValue + Environment.NewLine);
                sb.Append(p.PlanTipMessage.PlanMessage + Environment.NewLine);

            }
            TB_AllValue.Text = sb.ToString();
        }

    }
}
