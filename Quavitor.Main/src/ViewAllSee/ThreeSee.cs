/*
 * Shows one analysis chart's data in a grid. The constructor prefixes each labelled column
 * header's Tag with the choice's description, minus a fixed phrase, then binds the grid to that
 * choice's rows in the shared project data. On the grid's first load, its template scroll viewer
 * scrolls to the end and the handler detaches itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Main.ViewAllSee
{
    /// <summary>
    /// ThreeSee.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeSee : UserControl
    {
        public ThreeSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
             InitializeComponent();

            // Hooked here because the template parts searched in UserControl_Loaded exist only
            // once the grid has loaded.
            this.DG_DisChart.Loaded += new RoutedEventHandler(UserControl_Loaded);

            var a = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(a) && a.Length >= 2)
            {
              // Only the fixed phrase is stripped, so the rest of the description becomes the Tag
              // prefix.
              a = a.Replace("优化偏离", "");
            }

            //获取列的表头信息
            using (var cols = DG_DisChart.Columns.GetEnumerator())
            {
                while (cols.MoveNext())
                {
                    var col = cols.Current;
                    {
                        if (!(col.Header is Label)) continue;
                        var name = (col.Header as Label).Tag.ToString();
                        if (string.IsNullOrEmpty(name)) continue;
                        // Tags containing "_PY" keep their original key, without the prefix.
                        if (name.Contains("_PY")) continue;
                        (col.Header as Label).Tag = a + name;
                    }
                }
            }

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var templates = this.DG_DisChart.Template;
            // FindName needs the applied template, which is why this runs in Loaded rather than in
            // the constructor.
            object border0 = templates.FindName("DG_ScrollViewer", this.DG_DisChart);
            if (border0 is ScrollViewer)
            {
                (border0 as ScrollViewer).ScrollToEnd();
            }
            // Removal matches by target and method, so this new delegate detaches the original and
            // stops later loads from scrolling again.
            this.DG_DisChart.Loaded -= new RoutedEventHandler(UserControl_Loaded);
        }
    }
}
