/*
 * A user control whose bindings read from the NarrowPublicResourceBind passed to SetResourceBind,
 * which keeps it in a field and sets it as DataContext. The button handler runs 刷新图表, which hands
 * P_CustomCotrols to VisualTreeAccessor.ResetControls, and then forces a full garbage collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Bases;
using Quavitor.Control;
using Quavitor.Safes;
using Quavitor.Format;
using Quavitor.Safes.NarrowBind;
using VisualTreeSupport;

namespace Quavitor.Main.ViewNarrow
{
    /// <summary>
    /// ResourceNums.xaml 的交互逻辑
    /// </summary>
    public partial class ResourceNums : UserControl
    {
        NarrowPublicResourceBind _NarrowPublicResourceBind;
        public ResourceNums()
        {
            InitializeComponent();
        }

        internal void SetResourceBind(NarrowPublicResourceBind source)
        {
            _NarrowPublicResourceBind = source;
            this.DataContext = _NarrowPublicResourceBind;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            刷新图表();
            GC.Collect();
        }

        internal void 刷新图表()
        {
            VisualTreeAccessor.ResetControls(P_CustomCotrols);
        }
    }
}
