/*
 * Implements the three button handlers of a probability calculator, each reading an integer k from
 * the Tag of the selected combo-box item and a count m from a text box, then working from the
 * per-try rate m/k. The handlers share no state. Each handler writes into its own result text box.
 * Any parse failure is caught and shown as an input-error tip.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Quavitor.Bases;
using Diagnostics;

namespace Quavitor.Main.ViewTools
{
    /// <summary>
    /// LotteryProbaCalc.xaml 的交互逻辑
    /// </summary>
    public partial class LotteryProbaCalc : UserControl
    {
        public LotteryProbaCalc()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int k = int.Parse((CB_CalcType1.SelectedItem as ComboBoxItem).Tag.ToString());
                int m = int.Parse(TB_NumberCount1.Text);
                int c = int.Parse(TB_CycleCount1.Text);
                if (m > k)
                {
                    TipPopup.DisplayTip("抱歉，以目前的条件无法计算。", this);
                    return;
                }
                double n1 = (m + 0d) / k;
                // Chance of at least one success in c independent tries; e.g. m=1, k=10, c=5 gives
                // 1-0.9^5 = 40.95%.
                double result = 1 - Math.Pow(1 - n1, c);
                TB_CalcResult1.Text = "≈" + result.ToString("0.00%");
            }
            catch (Exception)
            {
                TipPopup.DisplayTip("输入有误！", this);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                int k = int.Parse((CB_CalcType2.SelectedItem as ComboBoxItem).Tag.ToString());
                int m = int.Parse(TB_NumberCount2.Text);
                double n1 = double.Parse(TB_ProbaN1.Text);
                // m<=0 makes n zero so result stays 0 and the loop would never end; n1 above 1 can
                // never be reached either.
                if (m > k || m <= 0 || n1 > 1)
                {
                    TipPopup.DisplayTip("抱歉，以目前的条件无法计算。", this);
                    return;
                }
                double n = (m + 0d) / k;
                int count = 0;
                double result = 0;
                // Finds the smallest count whose cumulative chance reaches n1; e.g. n=0.1, n1=0.5
                // stops at 7 (0.4686 at 6, 0.5217 at 7).
                do
                {
                    count++;
                    result = 1 - Math.Pow(1 - n, count);
                }
                while (result < n1);
                TB_CalcResult2.Text = string.Format("选{0}", count);
            }
            catch (Exception)
            {
                TipPopup.DisplayTip("输入有误！", this);
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                int k = int.Parse((CB_CalcType3.SelectedItem as ComboBoxItem).Tag.ToString());
                int m = int.Parse(TB_NumberCount3.Text);
                int c = int.Parse(TB_CycleCount3.Text);
                if (m > k)
                {
                    TipPopup.DisplayTip("抱歉，以目前的条件无法计算。", this);
                    return;
                }

                double n = k / (m + 0d);
                int hit = 0;
                double result = 0;
                do
                {
                    hit++;
                    result = Math.Pow(n, hit);
                }
                while (result <= c && hit <= c);
                // Steps back to the last power not above c; e.g. k=10, m=2, c=30 stops at 125 and
                // leaves hit=2.
                hit--;

                // When m equals k this is Infinity, so the first power exceeds c and miss ends at
                // 0.
                n = k / (k - m + 0d);
                int miss = 0;
                result = 0;
                do
                {
                    miss++;
                    result = Math.Pow(n, miss);
                }
                while (result <= c && miss <= c);
                miss--;

                TB_CalcResult3.Text = string.Format("吼吼，选中{0};能保证{1}期出1期。", hit, miss);
            }
            catch (Exception)
            {
                TipPopup.DisplayTip("输入有误！", this);
            }
        }
    }
}
