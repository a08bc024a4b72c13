/*
 * Hosts a user control that takes a NarrowPublicResourceBind as its data context and writes the
 * user's radio-button choice back to it as a resource handle type. It also fills two match text
 * boxes and resets the custom controls panel. BindResource must run before a select click, because
 * the click handler writes through the bound object.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Quavitor.Safes.NarrowBind;
using Quavitor.Safes.EnumTypes;
using System.Resources;
using VisualTreeSupport;

namespace Quavitor.Main.ViewNarrow
{
    /// <summary>
    /// 各种自定义界面的容器
    /// </summary>
    public partial class ResourceHandle : UserControl
    {
        NarrowPublicResourceBind My = null;

        public ResourceHandle()
        {
            InitializeComponent();
        }

        internal void BindResource(NarrowPublicResourceBind rs, int reserved)
        {
            // My stays null until this call, and Btn_SelectClick dereferences it. The second
            // argument is not read.
            My = rs;
            this.DataContext = My; 
        }

        private static String GetCheckButtonName(Object rg)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount((DependencyObject)rg); i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild((DependencyObject)rg, i);
                if (v == null) continue;
                if (v is RadioButton)
                {
                    if (((RadioButton)v).IsChecked == true)
                    {
                        return ((RadioButton)v).Tag.ToString();
                    }
                }
                return GetCheckButtonName(v);
            }
            return null;
        }

        private void Btn_SelectClick(object sender, RoutedEventArgs e)
        {
            String val = string.Empty;
            // Only direct children of P_Choices are checked. If several are checked, the last one
            // in child order wins.
            foreach (Object rg in P_Choices.Children)
            {
                 if (rg is RadioButton)
                 {
                     if (((RadioButton)rg).IsChecked == true)
                     {
                         val = ((RadioButton)rg).Tag.ToString(); 
                     }
                 }
            }
            if (!String.IsNullOrEmpty(val))
            {  
                // The Tag text must name a member of ENarrowResourceHandleType or be a numeric
                // value, because Enum.Parse is case-sensitive and throws ArgumentException
                // otherwise.
                My.ResourceHandle = (ENarrowResourceHandleType)Enum.Parse(typeof(ENarrowResourceHandleType), val); 
            }
        }

        /// <summary>
        /// 修改 ObjA 的值
        /// </summary>
        /// <param name="vals1"></param>
        internal void FillMatchA(List<String[]> vals1)
        {
            // Selecting the hosting tab brings this control into view before its text box is
            // filled.
            if (this.Parent is TabItem) (this.Parent as TabItem).IsSelected = true;
            TB_ConnectMatcA.SetTextValue(vals1); 
        }

        /// <summary>
        /// 修改 ObjB 的值
        /// </summary>
        /// <param name="vals2"></param>
        internal void FillMatchB(List<String[]> vals2)
        {
            if (this.Parent is TabItem) (this.Parent as TabItem).IsSelected = true;
            TB_ConnectMatcB.SetTextValue(vals2);
        }
        
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ClearCustomControls();
            // Forces a collection right after the custom controls are reset.
            GC.Collect();
        }

        internal void ClearCustomControls()
        { 
            // Resetting is delegated to VisualTreeAccessor for the whole P_CustomCotrols subtree.
            VisualTreeAccessor.ResetControls(P_CustomCotrols);
        }

    }
}
