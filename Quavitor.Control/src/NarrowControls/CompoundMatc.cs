namespace Quavitor.Control.NarrowControls
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    public partial class CompoundMatc : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        private string title;
        
        private int compoundMatcType;
        
        internal Quavitor.Control.NarrowControls.CompoundMatc control;
        
        internal System.Windows.Controls.Grid P_Matc1;
        
        internal System.Windows.Controls.TextBlock TB_Title;
        
        internal System.Windows.Controls.ListBox LB_NumberList1;
        
        internal System.Windows.Controls.Grid P_Matc2;
        
        internal System.Windows.Controls.ListBox LB_NumberList2;
        
        internal System.Windows.Controls.Grid P_Matc3;
        
        internal System.Windows.Controls.ListBox LB_NumberList3;
        
        internal System.Windows.Controls.Grid P_Matc4;
        
        internal System.Windows.Controls.ListBox LB_NumberList4;
        
        internal System.Windows.Controls.Grid P_Matc5;
        
        internal System.Windows.Controls.ListBox LB_NumberList5;
        
        internal System.Windows.Controls.ListBox LB_ValueList;
        
        private bool contentLoaded;
        
        public string Title {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.title = value;
                this.TB_Title.Text = value;
            }
        }
        
        public int CompoundMatcType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.compoundMatcType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.compoundMatcType = value;
                if (value == 2) {
                    this.P_Matc3.Visibility = Visibility.Collapsed;
                    this.P_Matc4.Visibility = Visibility.Collapsed;
                    this.P_Matc5.Visibility = Visibility.Collapsed;
                } else if (value == 3) {
                    this.P_Matc4.Visibility = Visibility.Collapsed;
                    this.P_Matc5.Visibility = Visibility.Collapsed;
                } else if (value == 4) {
                    this.P_Matc5.Visibility = Visibility.Collapsed;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CompoundMatc() {
            this.title = string.Empty;
            this.compoundMatcType = 3;
            this.InitializeComponent();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResetRequested(object sender, RoutedEventArgs e) {
            this.ResetState();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetState() {
            this.LB_NumberList1.SelectedIndex = -1;
            this.LB_NumberList2.SelectedIndex = -1;
            this.LB_NumberList3.SelectedIndex = -1;
            this.LB_NumberList4.SelectedIndex = -1;
            this.LB_NumberList5.SelectedIndex = -1;
            for (int i = 0; (i < this.LB_ValueList.Items.Count); i = (i + 1)) {
                object li = this.LB_ValueList.ItemContainerGenerator.ContainerFromItem(this.LB_ValueList.Items[i]);
                if (li != null) {
                    ((ListBoxItem)(li)).IsSelected = (i != 0);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnNumberList1_Click(object sender, RoutedEventArgs e) {
            this.ApplyListCommand(((Button)(sender)), this.LB_NumberList1);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnNumberList2_Click(object sender, RoutedEventArgs e) {
            this.ApplyListCommand(((Button)(sender)), this.LB_NumberList2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnNumberList3_Click(object sender, RoutedEventArgs e) {
            this.ApplyListCommand(((Button)(sender)), this.LB_NumberList3);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnNumberList4_Click(object sender, RoutedEventArgs e) {
            this.ApplyListCommand(((Button)(sender)), this.LB_NumberList4);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnNumberList5_Click(object sender, RoutedEventArgs e) {
            this.ApplyListCommand(((Button)(sender)), this.LB_NumberList5);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyListCommand(Button button, ListBox list) {
            string j = button.Tag.ToString();
            if ((j == ControlStrings.Lookup.GetString(112))) {
                list.SelectAll();
            } else if ((j == ControlStrings.Lookup.GetString(118))) {
                list.SelectedIndex = -1;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnReset_Click(object sender, RoutedEventArgs e) {
            this.ResetState();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (this.contentLoaded) {
                return;
            }
            this.contentLoaded = true;
            System.Uri resourceLocater = new System.Uri(ControlStrings.Lookup.GetString(124), System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.control = ((Quavitor.Control.NarrowControls.CompoundMatc)(target));
            return;
            case 2:
            this.P_Matc1 = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.TB_Title = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 4:
            this.LB_NumberList1 = ((System.Windows.Controls.ListBox)(target));
            return;
            case 5:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList1_Click);
            return;
            case 6:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList1_Click);
            return;
            case 7:
            this.P_Matc2 = ((System.Windows.Controls.Grid)(target));
            return;
            case 8:
            this.LB_NumberList2 = ((System.Windows.Controls.ListBox)(target));
            return;
            case 9:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList2_Click);
            return;
            case 10:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList2_Click);
            return;
            case 11:
            this.P_Matc3 = ((System.Windows.Controls.Grid)(target));
            return;
            case 12:
            this.LB_NumberList3 = ((System.Windows.Controls.ListBox)(target));
            return;
            case 13:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList3_Click);
            return;
            case 14:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList3_Click);
            return;
            case 15:
            this.P_Matc4 = ((System.Windows.Controls.Grid)(target));
            return;
            case 16:
            this.LB_NumberList4 = ((System.Windows.Controls.ListBox)(target));
            return;
            case 17:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList4_Click);
            return;
            case 18:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList4_Click);
            return;
            case 19:
            this.P_Matc5 = ((System.Windows.Controls.Grid)(target));
            return;
            case 20:
            this.LB_NumberList5 = ((System.Windows.Controls.ListBox)(target));
            return;
            case 21:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList5_Click);
            return;
            case 22:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnNumberList5_Click);
            return;
            case 23:
            this.LB_ValueList = ((System.Windows.Controls.ListBox)(target));
            return;
            case 24:
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.BtnReset_Click);
            return;
            default:
            this.contentLoaded = true;
            return;
            }
        }
    }
}
