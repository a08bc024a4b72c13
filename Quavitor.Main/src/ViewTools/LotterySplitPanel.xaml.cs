/*
 * A WPF panel that takes pasted lottery number text, splits the parsed entries into groups and
 * charts the selected group. OnLoaded fills a position list filtered by SplitType and wires the
 * handlers. OnSplitClick parses the text through CpApi and has CoreMeth divide it into
 * _splitItems, which feed the result grid. Selecting a grid row or changing the position selection
 * calls UpdateChart, which refills _chartData. A line series is bound to _chartData, so the chart
 * redraws from that collection.
 */
namespace Quavitor.Main.ViewTools {
    using Quavitor.Bases;
    using Quavitor.Control.Controls;
    using Quavitor.Core;
    using Quavitor.CpApi;
    using Quavitor.Format;
    using Quavitor.Safes;
    using Quavitor.Safes.ClassTypes;
    using Quavitor.Safes.EnumTypes;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Visifire.Charts;

    public partial class LotterySplitPanel : UserControl {
        
        /// <summary>
        /// Result of the last split. The grid shows it and OnCopyItemClick looks rows up in it by
        /// Id. It stays null until a split succeeds.
        /// </summary>
        private System.Collections.Generic.List<Quavitor.Safes.ClassTypes.CLotterySplitItem> _splitItems;
        
        /// <summary>
        /// Created on the first UpdateChart call and kept afterwards; RefreshChart does nothing
        /// while it is null.
        /// </summary>
        private Visifire.Charts.Chart _chart;
        
        /// <summary>
        /// Shared with the chart series as its DataSource, so updates only clear and refill this
        /// collection instead of rebuilding the chart.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Quavitor.Safes.ClassTypes.SChartResultData> _chartData;

        private int _splitType;
        
        /// <summary>
        /// Passed to CpApi for parsing and used by OnLoaded as an index into a six-entry name
        /// array. It must be 0 through 5 and set before the panel loads, or the index throws.
        /// </summary>
        public int SplitType {
            get {
                return this._splitType;
            }
            set {
                this._splitType = value;
            }
        }
        
        /// <summary>
        /// Button and radio Tags hold resource strings that the click handlers compare against. The
        /// clear/select-all buttons share one Tag value and the paste/select-none buttons share
        /// another, and each handler only sees its own buttons. Split radio Tags are a resource
        /// prefix followed by the part count (2, 3 or 5), which OnSplitClick parses back out.
        /// </summary>
        public LotterySplitPanel() {
            this.InitializeComponent();
            this.BT_TextClear.Tag = this.BT_PositionAll.Tag = global::ResourceStrings.Strings.Get(1298);
            this.BT_TextPaste.Tag = this.BT_PositionNone.Tag = global::ResourceStrings.Strings.Get(350);
            this.BT_TextCopy.Tag = global::ResourceStrings.Strings.Get(1574);
            this.RB_Split2.Tag = global::ResourceStrings.Strings.Get(9442) + 2;
            this.RB_Split3.Tag = global::ResourceStrings.Strings.Get(9442) + 3;
            this.RB_Split5.Tag = global::ResourceStrings.Strings.Get(9442) + 5;
            this.Loaded += new System.Windows.RoutedEventHandler(this.OnLoaded);
        }
        
        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e) {
            // Unsubscribing together with the _chartData null check makes the setup below run only
            // once, even if the control is unloaded and loaded again.
            this.Loaded -= new System.Windows.RoutedEventHandler(this.OnLoaded);
            if ((this._chartData != null)) {
                return;
            }
            this._chartData = new System.Collections.ObjectModel.ObservableCollection<Quavitor.Safes.ClassTypes.SChartResultData>();
            System.Collections.Generic.List<Quavitor.Safes.EnumTypes.ELotteryAnalyPosition> viewPositions;
            System.Collections.Generic.List<Quavitor.Safes.EnumTypes.ELotteryAnalyPosition> selectedPositions;
            viewPositions = new System.Collections.Generic.List<Quavitor.Safes.EnumTypes.ELotteryAnalyPosition>();
            // These five positions start selected; any of them missing from the filtered list
            // below simply is not shown.
            viewPositions.Add(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition.DinMa_DinWei_4);
            viewPositions.Add(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition.DinMa_DinWei_5);
            viewPositions.Add(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition.ZhiXian_ErXin_45);
            viewPositions.Add(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition.DinMa_DinWei_1);
            viewPositions.Add(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition.ZhiXian_WuXin_12345);
            selectedPositions = viewPositions;
            string eName;
            // Picks the name fragment for the current SplitType; only enum member names containing
            // it become list entries.
            eName = (new string[] {
                        "",
                        global::ResourceStrings.Strings.Get(7122),
                        global::ResourceStrings.Strings.Get(9306),
                        global::ResourceStrings.Strings.Get(9338),
                        global::ResourceStrings.Strings.Get(9372),
                        global::ResourceStrings.Strings.Get(9404)})[this.SplitType];
            System.Collections.Generic.IEnumerable<System.String> enumNames;
            enumNames = System.Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition)).Where<System.String>(delegate(string enumName) {
                        return enumName.Contains(eName);
                    });
            System.Collections.Generic.List<Quavitor.Safes.EnumTypes.ELotteryAnalyPosition> positions;
            positions = enumNames.Select<System.String, Quavitor.Safes.EnumTypes.ELotteryAnalyPosition>(delegate(string enumName) {
                        return ((Quavitor.Safes.EnumTypes.ELotteryAnalyPosition)(System.Enum.Parse(typeof(Quavitor.Safes.EnumTypes.ELotteryAnalyPosition), enumName)));
                    }).ToList();
            // Each item shows the enum's description and keeps the enum value in Tag, which
            // UpdateChart parses back by name.
            foreach (Quavitor.Safes.EnumTypes.ELotteryAnalyPosition position in positions) {
                System.Windows.Controls.ListBoxItem lBoxItem;
                lBoxItem = new System.Windows.Controls.ListBoxItem();
                lBoxItem.Content = PublicExtendedFun.ToDescription(position);
                lBoxItem.Tag = position;
                lBoxItem.IsSelected = selectedPositions.Contains(position);
                this.LB_PositionList.Items.Add(lBoxItem);
            }
            // Handlers are attached only after the items and their initial selection exist, so
            // filling the list does not trigger UpdateChart before any split result exists.
            this.LB_PositionList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnPositionSelectionChanged);
            this.DG_SplitResult.LoadingRow += delegate(object rowSender, System.Windows.Controls.DataGridRowEventArgs rowArgs) {
                // Gives each grid row a 1-based number as its header, e.g. the third row shows 3.
                rowArgs.Row.Header = (rowArgs.Row.GetIndex() + 1);
            };
            this.TB_ResourceData.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.OnResourceTextChanged);
        }
        
        private void OnResourceTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            Quavitor.CpApi.ICpApi api;
            api = new Quavitor.CpApi.CpApi();
            // Shows how many entries the API parses from the text for the current SplitType,
            // updated on every text change.
            this.TB_NumberCount.Text = api.LotteryFormat(TB_ResourceData.Text, this.SplitType).Count.ToString();
        }
        
        private void OnSplitClick(object sender, System.Windows.RoutedEventArgs e) {
            Quavitor.CpApi.ICpApi api;
            System.Collections.Generic.List<System.String[]> resultList;
            System.Windows.Controls.Primitives.ToggleButton selectedRadio;
            bool lPosi;
            int splitNums;
            Quavitor.Core.ICore core;
            api = new Quavitor.CpApi.CpApi();
            // Text with no parsable entries falls back to the API's full set of entries for this
            // SplitType.
            resultList = api.LotteryFormat(TB_ResourceData.Text, this.SplitType);
            if (!(resultList.Count > 0)) {
                resultList = api.GetAllLottery(this.SplitType);
            }
            // Searches the visual tree under P_Split for the checked radio button; with none
            // checked, the click does nothing.
            selectedRadio = LotterySplitPanel.FindToggleButtons<System.Windows.Controls.RadioButton>(this.P_Split).FirstOrDefault<System.Windows.Controls.Primitives.ToggleButton>(delegate(System.Windows.Controls.Primitives.ToggleButton radio) {
                        return (radio.IsChecked == true);
                    });
            if ((selectedRadio == null)) {
                return;
            }
            // A radio whose Tag contains resource 9436 uses LotterySplit; any other radio uses
            // LotteryAverage.
            lPosi = selectedRadio.Tag.ToString().Contains(global::ResourceStrings.Strings.Get(9436));
            // The prefix is removed as a regex pattern and the digits that remain are parsed. A
            // Tag of prefix plus 3 gives splitNums = 3; anything that is not numeric after removal
            // makes int.Parse throw.
            splitNums = int.Parse(System.Text.RegularExpressions.Regex.Replace(selectedRadio.Tag.ToString(), global::ResourceStrings.Strings.Get(9442), ""));
            // Fewer than two parts, or fewer entries than parts (e.g. 2 entries split 3 ways),
            // shows a tip at the input box and keeps the previous result.
            if (((splitNums < 2) 
                        || (resultList.Count < splitNums))) {
                global::Diagnostics.TipPopup.DisplayTip(global::ResourceStrings.Strings.Get(9450), this.TB_ResourceData);
                return;
            }
            core = new Quavitor.Core.CoreMeth();
            if (lPosi) {
                this._splitItems = core.LotterySplit(resultList, splitNums);
            }
            else {
                this._splitItems = core.LotteryAverage(resultList, splitNums);
            }
            // Clearing the source first drops the old rows before binding the new result, which is
            // ordered by NumberCount ascending.
            this.DG_SplitResult.ItemsSource = null;
            this.DG_SplitResult.ItemsSource = this._splitItems.OrderBy<Quavitor.Safes.ClassTypes.CLotterySplitItem, int>(delegate(Quavitor.Safes.ClassTypes.CLotterySplitItem splitItem) {
                        return splitItem.NumberCount;
                    });
            // Selecting the first row raises a selection change on the grid, which in turn can
            // drive the chart update.
            if ((this.DG_SplitResult.Items.Count >= 1)) {
                this.DG_SplitResult.SelectedIndex = 0;
                this.DG_SplitResult.Focus();
            }
            System.GC.Collect();
        }
        
        /// <summary>
        /// Walks the visual tree depth-first and collects children of type T, cast to ToggleButton.
        /// It recurses only into children that are not T, so controls nested inside a match are not
        /// searched. Null children are skipped.
        /// </summary>
        private static System.Collections.Generic.List<System.Windows.Controls.Primitives.ToggleButton> FindToggleButtons<T>(System.Windows.DependencyObject amount) {
            System.Collections.Generic.List<System.Windows.Controls.Primitives.ToggleButton> result;
            result = new System.Collections.Generic.List<System.Windows.Controls.Primitives.ToggleButton>();
            int childCount;
            childCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(amount);
            for (int parameter = 0; (parameter < childCount); parameter = (parameter + 1)) {
                System.Windows.Media.Visual child;
                child = ((System.Windows.Media.Visual)(System.Windows.Media.VisualTreeHelper.GetChild(amount, parameter)));
                if ((child == null)) {
                    continue;
                }
                if ((child is T)) {
                    result.Add((child as System.Windows.Controls.Primitives.ToggleButton));
                }
                else {
                    result = result.Concat(LotterySplitPanel.FindToggleButtons<T>(child)).ToList();
                }
            }
            return result;
        }
        
        private void OnTextToolClick(object sender, System.Windows.RoutedEventArgs e) {
            string tag;
            tag = ((System.Windows.Controls.Button)(sender)).Tag.ToString();
            // Clear empties the box, paste replaces the text with the clipboard text, and copy
            // puts the text on the clipboard. Passing true to SetDataObject keeps the data after
            // the application exits.
            if ((tag == global::ResourceStrings.Strings.Get(1298))) {
                this.TB_ResourceData.Text = null;
            }
            else {
                if ((tag == global::ResourceStrings.Strings.Get(350))) {
                    this.TB_ResourceData.Text = System.Windows.Clipboard.GetText();
                }
                else {
                    if ((tag == global::ResourceStrings.Strings.Get(1574))) {
                        System.Windows.Clipboard.SetDataObject(this.TB_ResourceData.Text, true);
                    }
                }
            }
        }
        
        private void OnCopyItemClick(object sender, System.Windows.RoutedEventArgs e) {
            Quavitor.Safes.ClassTypes.CLotterySplitItem splitItem;
            // The copy button's Tag carries the Id of its row's item. If no item matches, nothing
            // is copied and no tip is shown.
            splitItem = this._splitItems.FirstOrDefault<Quavitor.Safes.ClassTypes.CLotterySplitItem>(delegate(Quavitor.Safes.ClassTypes.CLotterySplitItem item) {
                        return item.Id.Equals(((System.Windows.Controls.Button)(sender)).Tag.ToString());
                    });
            if ((splitItem == null)) {
                return;
            }
            System.Collections.Generic.List<System.String> lines;
            // The numbers in each entry are joined with resource separator 3398 to make one line
            // per entry.
            lines = splitItem.NumberList.Select<System.String[], System.String>(delegate(string[] numbers) {
                        return string.Join(global::ResourceStrings.Strings.Get(3398), numbers);
                    }).ToList();
            string outData;
            // The app-wide setting decides how lines are joined: resource 4896 when it is true,
            // otherwise a newline. For example, entries {1,2} and {3,4} become two separated
            // lines.
            if ((Quavitor.Safes.App.AppCoreProject.IsSemicolonSpiltResource == true)) {
                outData = global::ResourceStrings.Strings.Get(4896);
            }
            else {
                outData = System.Environment.NewLine;
            }
            string copyString;
            copyString = string.Join(outData, lines);
            System.Windows.Clipboard.SetDataObject(copyString, true);
            global::Diagnostics.TipPopup.DisplayTip(global::ResourceStrings.Strings.Get(3486), System.Windows.Application.Current.MainWindow);
        }
        
        /// <summary>
        /// Lets outside code redraw an existing chart without creating one before any row has been
        /// shown.
        /// </summary>
        internal void RefreshChart() {
            if ((this._chart != null)) {
                this.UpdateChart();
            }
        }
        
        private void OnSplitResultSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.UpdateChart();
        }
        
        private void UpdateChart() {
            Quavitor.Core.ICore core;
            System.Collections.Generic.List<System.String[]> resultList;
            System.Collections.Generic.List<System.Collections.Generic.List<int>> allPositions;
            Quavitor.Safes.EnumTypes.ELotteryAnalyPosition lotteryPosition;
            System.Collections.Generic.List<Quavitor.Safes.ClassTypes.SChartResultData> resultSet;
            Visifire.Charts.Axis xAxis;
            Visifire.Charts.DataSeries series;
            // With no selected row, the method returns early and the chart keeps its last data.
            if ((this.DG_SplitResult.SelectedItem != null)) {
                resultList = ((Quavitor.Safes.ClassTypes.CLotterySplitItem)(this.DG_SplitResult.SelectedItem)).NumberList;
            }
            else {
                resultList = null;
            }
            if ((resultList == null)) {
                return;
            }
            allPositions = new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
            // Each selected list item's Tag is parsed back to its enum value and expanded into a
            // list of position indexes. Items whose Tag does not parse are skipped.
            foreach (System.Windows.Controls.ListBoxItem loItem in this.LB_PositionList.SelectedItems) {
                if (System.Enum.TryParse(loItem.Tag.ToString(), out lotteryPosition)) {
                    allPositions.Add(PublicExtendedFun.ToAnalyPosition(lotteryPosition));
                }
            }
            core = new Quavitor.Core.CoreMeth();
            // The core computes chart points from the selected row's entries and the chosen
            // positions; 50 is passed as the third argument.
            resultSet = core.LotterySplitChart(resultList, allPositions, 50);
            // Set up once. The axis labels are tilted 45 degrees and the line series maps its
            // members to properties through resource-named paths. Later calls skip this block and
            // only refresh the data.
            if ((this._chart == null)) {
                this._chart = new Visifire.Charts.Chart();
                this._chart.Focusable = false;
                this._chart.AnimationEnabled = true;
                this._chart.AnimatedUpdate = true;
                this._chart.IndicatorEnabled = false;
                this._chart.ToolBarEnabled = false;
                this._chart.ZoomingEnabled = false;
                this._chart.Padding = new System.Windows.Thickness(20);
                this._chart.BorderThickness = new System.Windows.Thickness(0);
                this._chart.ScrollingEnabled = false;
                xAxis = new Visifire.Charts.Axis();
                xAxis.ScrollBarOffset = 1;
                xAxis.AxisLabels = new Visifire.Charts.AxisLabels();
                xAxis.AxisLabels.Angle = -45;
                this._chart.AxesX.Add(xAxis);
                this._chart.Theme = global::ResourceStrings.Strings.Get(9464);
                this._chart.View3D = false;
                series = new Visifire.Charts.DataSeries();
                series.MarkerSize = 12;
                series.LineThickness = 2;
                series.DataMappings.Add(new Visifire.Charts.DataMapping(){MemberName = global::ResourceStrings.Strings.Get(2722), Path = global::ResourceStrings.Strings.Get(2722)});
                series.DataMappings.Add(new Visifire.Charts.DataMapping(){MemberName = global::ResourceStrings.Strings.Get(2738), Path = global::ResourceStrings.Strings.Get(2762)});
                series.DataMappings.Add(new Visifire.Charts.DataMapping(){MemberName = global::ResourceStrings.Strings.Get(2778), Path = global::ResourceStrings.Strings.Get(2800)});
                series.DataSource = this._chartData;
                series.LabelEnabled = true;
                series.RenderAs = Visifire.Charts.RenderAs.Line;
                this._chart.Series.Add(series);
                this.P_ChartRoot.Children.Add(this._chart);
            }
            // Clearing and re-adding item by item fires collection notifications, which the bound
            // series uses to redraw.
            this._chartData.Clear();
            for (int parameter = 0; (parameter < resultSet.Count); parameter = (parameter + 1)) {
                this._chartData.Add(resultSet[parameter]);
            }
        }
        
        private void OnPositionToolClick(object sender, System.Windows.RoutedEventArgs e) {
            string tag;
            tag = ((System.Windows.Controls.Button)(sender)).Tag.ToString();
            // Select-all and select-none both change the list selection, so
            // OnPositionSelectionChanged redraws the chart after either.
            if ((tag == global::ResourceStrings.Strings.Get(1298))) {
                this.LB_PositionList.SelectAll();
            }
            else {
                if ((tag == global::ResourceStrings.Strings.Get(350))) {
                    this.LB_PositionList.SelectedIndex = -1;
                }
            }
        }
        
        /// <summary>
        /// Any change to the position selection recomputes the chart for the currently selected
        /// grid row.
        /// </summary>
        private void OnPositionSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.UpdateChart();
        }
    }
}
