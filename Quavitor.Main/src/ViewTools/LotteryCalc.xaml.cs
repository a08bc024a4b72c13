/*
 * Builds a betting plan in a WPF control: for each of PlanCount periods it finds the smallest
 * multiple whose bonus beats all cost staked so far by a target, and adds one row per period to a
 * data grid. The Sure button clears the rows and uses IsCheckProfit to choose between two
 * searches: a fixed net profit target (doCalc) or a percentage return target (doCalcMulList). Both
 * read their inputs from App.LotteryCalcProject, which is also the control's DataContext. Each new
 * row's cost feeds into the next period's sum.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Quavitor.Safes;
using System.Collections.ObjectModel;
using Quavitor.Safes.ClassTypes;


/// 
/// LotteryCalc.xaml 的交互逻辑
/// 
namespace Quavitor.Main.ViewTools
{
    public partial class LotteryCalc : UserControl
    {
        /// <summary>
        /// Rows shown by DG_DataGrid; both calculations append to it and read earlier investments
        /// back from it.
        /// </summary>
        private ObservableCollection<SLotteryCalculator> calcResults;

        public LotteryCalc()
        {
            InitializeComponent();
            // The grid is bound on Loaded, by which time the constructor has already created
            // calcResults, so the grid gets a non-null collection.
            this.Loaded += delegate(object sender, RoutedEventArgs e)
            {
                this.DataContext = App.LotteryCalcProject;
                this.DG_DataGrid.ItemsSource = calcResults;
            };

            // Row headers show a 1-based period number.
            DG_DataGrid.LoadingRow += (sender, e) =>
            {
                (e.Row).Header = e.Row.GetIndex() + 1;
            };

            calcResults = new ObservableCollection<SLotteryCalculator>();
        }

        private void SureButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first makes the first period's sum start at zero instead of carrying a
            // previous run.
            calcResults.Clear();

            if (App.LotteryCalcProject.IsCheckProfit)
                doCalc();
            else
                doCalcMulList();
        }

        /// <summary>
        /// 执行计算
        /// </summary>
        private void doCalc()
        {
            try
            {
                // times is kept across periods, so each period's search starts from the previous
                // multiple and never lowers it.
                double times = 1, gain, sum, total;
                int n = 0;
                while (n < App.LotteryCalcProject.PlanCount)
                {
                    gain = -1;
                    // Cost of all earlier periods, which this period's bonus must also cover.
                    sum = calcResults.Select(item => item.investment).Sum();

                    // Raises times one step at a time until bonus minus cumulative cost reaches
                    // ConstProfit. E.g. with cost 2 per multiple, bonus 10, target 5 and earlier
                    // cost 4: times 1 gives 10−6=4, so times becomes 2, which gives 20−8=12.
                    while (gain < App.LotteryCalcProject.ConstProfit)
                    {
                        total = sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount;
                        // Ends the search when no multiple reaches the target before cumulative
                        // cost hits 1,000,000, e.g. when the bonus does not exceed the cost per
                        // multiple; rows already added stay in the grid.
                        if (total >= 1000000)
                            throw new Exception("可以回本的倍数应该小于 1000 000 倍");

                        if ((gain = times * App.LotteryCalcProject.OneBonus - total) < App.LotteryCalcProject.ConstProfit)
                            times++;
                    }

                    // The row records the period's cost, the cumulative cost, the bonus, the net
                    // profit, and repay as net profit divided by cumulative cost.
                    calcResults.Add(new SLotteryCalculator
                    {
                        iusse = (n + 1).ToString(),
                        multiple = times,
                        investment = times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount,
                        allInvestment = sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount,
                        profit = times * App.LotteryCalcProject.OneBonus,
                        getProfit = times * App.LotteryCalcProject.OneBonus - (sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount),
                        repay = ((times * App.LotteryCalcProject.OneBonus - (sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount))
                                    / (sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount))
                    });

                    n++;
                }
            }
            catch (Exception e)
            {
                // Any exception, including the cap above, ends the run and is shown as a warning.
                MessageShow.Show(null, e.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            
        }

        private void doCalcMulList()
        {
            try
            {
                // Here times is an int, and it also carries over between periods.
                int times = 1;
                double gain, sum, total;
                int n = 0;
                while (n < App.LotteryCalcProject.PlanCount)
                {
                    gain = -1;
                    sum = calcResults.Select(item => item.investment).Sum();

                    while (gain < App.LotteryCalcProject.Repay)
                    {
                        total = sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount;
                        if (total >= 1000000)
                            throw new Exception("可以回本的倍数应该小于 1000 000 倍");

                        // The target is a percentage: (bonus − cumulative cost) / cumulative cost
                        // × 100 must reach Repay. E.g. with cost 2, bonus 10 and no earlier cost,
                        // times 1 gives 8/2×100 = 400.
                        if ((gain = (times * App.LotteryCalcProject.OneBonus - total) / total * 100) < App.LotteryCalcProject.Repay)
                            times++;
                    }

                    // Same row as in doCalc; repay is stored as a plain ratio, without the ×100
                    // used in the loop test.
                    calcResults.Add(new SLotteryCalculator
                    {
                        iusse = (n + 1).ToString(),
                        multiple = times,
                        investment = times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount,
                        allInvestment = sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount,
                        profit = times * App.LotteryCalcProject.OneBonus,
                        getProfit = times * App.LotteryCalcProject.OneBonus - (sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount),
                        repay = ((times * App.LotteryCalcProject.OneBonus - (sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount))
                                    / (sum + times * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount))
                    });

                    n++;
                }
            }
            catch (Exception e)
            {
                MessageShow.Show(null, e.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            
        }

    }
}
