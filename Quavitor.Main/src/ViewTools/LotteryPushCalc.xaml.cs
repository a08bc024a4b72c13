/*
 * Builds a table of escalating stakes for a betting plan whose settings come from the shared
 * Safes.App.LotteryCalcProject object. A button click clears the grid and calls GeneData. For each
 * cycle, GeneData searches for the smallest multiple whose chain of rows clears the target profit
 * after covering everything staked so far, then appends those rows to the collection the grid
 * shows. The running total of earlier stakes carries from one cycle to the next, so each cycle's
 * stake depends on all previous ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Main.ViewTools
{
    /// <summary>
    /// LotteryPushCalc.xaml 的交互逻辑
    /// </summary>
    public partial class LotteryPushCalc : UserControl
    {
        /// <summary>
        /// Rows shown in DG_DataGrid; one chain of PushPlanCount rows is appended per cycle.
        /// </summary>
        ObservableCollection<Safes.ClassTypes.SLotteryCalculator> items;
        public LotteryPushCalc()
        {
            items = new ObservableCollection<Quavitor.Safes.ClassTypes.SLotteryCalculator>();

            InitializeComponent();

            DG_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGrid_LoadingRow);
            this.Loaded+=LotteryPushCalc_Loaded;
        }
        /// <summary>
        /// Labels each row header with its 1-based position, so the first row shows 1.
        /// </summary>
        void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row).Header = e.Row.GetIndex() + 1;
        }
        /// <summary>
        /// Binds the form to the shared project settings and the grid to items; GeneData reads its
        /// settings from that same object.
        /// </summary>
        void LotteryPushCalc_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = Safes.App.LotteryCalcProject;
            this.DG_DataGrid.ItemsSource = items;

        }
        private void btnDo_Click(object sender, RoutedEventArgs e)
        {

            // Clearing first means the grid shows only the rows of the latest run.
            items.Clear();
            GeneData();
        }
        private void GeneData()
        {
            try
            {
                List<Quavitor.Safes.ClassTypes.SLotteryCalculator> nitags = new List<Quavitor.Safes.ClassTypes.SLotteryCalculator>();
                // Sum of the first-row investments of all completed cycles; every row's
                // allInvestment adds it to the current cost.
                double zuixiao = 0;
                for (int multiple = 1; 
                    
                    multiple < Safes.App.LotteryCalcProject.
                    PushCycle+1; multiple++)
                {
                    double cost = 0;

                    double lowmult = 0;
                    // Retries with a larger multiple until the chain's last row reaches
                    // PushConstProfit; the Count check forces the first pass, since the list is
                    // emptied at the end of each cycle.
                    while (nitags.Count <= 0 ||
                        nitags.Last().getProfit <
                        Safes.App.LotteryCalcProject.PushConstProfit)
                    {
                        nitags.Clear();
                        // Steps by 0.01 and rounds to two places so repeated additions don't
                        // drift. Example: OneCost 2, NumberCount 1, OneBonus 10 and target 5 on
                        // cycle 1 give 10m - 2m >= 5, first met at 0.63 (profit 5.04).
                        lowmult = Math.Round(lowmult + 0.01, 2);

                        cost = lowmult * Safes.App.LotteryCalcProject.PushOneCost * Safes.App.LotteryCalcProject.PushNumberCount;
                        // Ends the search with an exception once the stake reaches 1,000,000; the
                        // catch below reports it, and rows from cycles already finished stay in
                        // the grid.
                        if (cost >= 1000000)
                        {
                            throw new Exception("无数据");
                        }
                        nitags.Add(new Quavitor.Safes.ClassTypes.SLotteryCalculator()
                        {
                            iusse = multiple.ToString(),
                            multiple = lowmult,
                            investment = lowmult *
                      Safes.App.LotteryCalcProject.PushOneCost
                      * Safes.App.LotteryCalcProject.PushNumberCount,
                            allInvestment = zuixiao + cost,
                            profit = lowmult *
                       Safes.App.LotteryCalcProject.PushOneBonus,
                            getProfit = lowmult *
                    Safes.App.LotteryCalcProject.PushOneBonus -
                    (zuixiao + cost),
                            repay = 
                    (lowmult *
            Safes.App.LotteryCalcProject.PushOneBonus -
            (zuixiao + cost))/(zuixiao + cost)
                        });

                        // Each follow-up row restakes the previous row's whole payout: with profit
                        // 6.3 and OneCost times NumberCount of 2, the next multiple is 3.15. Its
                        // allInvestment stays the same, since no new money is added. With
                        // PushPlanCount of 1 or less, no follow-up rows are made.
                        for (int count = 0; count < Safes.App.LotteryCalcProject.PushPlanCount - 1; count++)
                        {
                            double o = nitags.Last().profit / (Safes.App.LotteryCalcProject.
                                PushOneCost *
                                Safes.App.LotteryCalcProject.PushNumberCount);
                            nitags.Add(new Quavitor.Safes.ClassTypes.SLotteryCalculator()
                            {
                                multiple = o,
                                investment = o *
                           Safes.App.LotteryCalcProject.
                           PushOneCost
                           * Safes.App.LotteryCalcProject.
                           PushNumberCount,
                                allInvestment = zuixiao + cost,
                                profit = o *
                            Safes.App.LotteryCalcProject.
                            PushOneBonus,
                                getProfit = o *
                         Safes.App.LotteryCalcProject.
                         PushOneBonus -
                         (zuixiao + cost),
                                repay =
                         (o *
                 Safes.App.LotteryCalcProject.
                 PushOneBonus -
                 (zuixiao + cost)) / (zuixiao + cost)
                            });
                        }
                    }

                    // Only the first row's stake is new money, so only it is added. Continuing the
                    // example, zuixiao becomes 1.26 and cycle 2 needs 8m >= 6.26, giving 0.79.
                    zuixiao += nitags.First().investment;
                    nitags.ForEach(items.Add);
                    nitags.Clear();
                }
            }
            catch (Exception ex)
            {
                // Shows the exception's message in a dialog instead of letting it leave the click
                // handler.
                MessageShow.Show(null, ex.Message, "未知错误。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
    }
}
