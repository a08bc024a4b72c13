/*
 * Shows a grid of send targets bound to one of two lists chosen by the constructor argument, and
 * lets the user tick or untick every row or rebuild the list. When the window first renders, an
 * empty list is filled through the core's RefreshQQWindow call, while a non-empty list is only
 * passed to QQWindowStateTest. After each rebuild the grid's ItemsSource is set to null and then
 * back to the same list. Assigning the same reference again would leave the property unchanged,
 * and a plain List raises no change events.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;
using Quavitor.Bases;
using Quavitor.Core;
using System.Runtime.CompilerServices;


namespace Quavitor.Main.MenuWin
{
    /// <summary>
    /// QQSendList.xaml 的交互逻辑
    /// </summary>
    public partial class QQSendList : QuaviTordow
    {
        /// <summary>
        /// Set only in the constructor: 0 picks PlanProject's list and 1 picks PlanTestProject's
        /// list.
        /// </summary>
        List<CSendsList> mDGList_Sends_Data;
        ICore mCoreKernerl = new CoreMeth();

        public QQSendList(int bindDataType)
            : base()
        {
            InitializeComponent();
            // The same value also indexes Format.DATA_TYPE_NAME, and that entry is put before the
            // title that came from XAML.
            switch (bindDataType)
            {
                case 0:
                    mDGList_Sends_Data = App.PlanProject.PlanBetQQSendsList;
                    this.Title = Format.DATA_TYPE_NAME[bindDataType] + this.Title;
                    break;
                case 1:
                    mDGList_Sends_Data = App.PlanTestProject.PlanTestQQSendsList;
                    this.Title = Format.DATA_TYPE_NAME[bindDataType] + this.Title;
                    break;
                default:
                    break;
            }
            DG_SendQQlist.ItemsSource = mDGList_Sends_Data;
            // Each row header shows its one-based position, so row index 0 shows 1.
            DG_SendQQlist.LoadingRow += DG_SendQQlist_LoadingRow;
            // ContentRendered fires after the window is first drawn, so the lookup below runs once
            // the grid is already on screen.
            this.ContentRendered += QuaviTordow_Loaded;
        }

        private void DG_SendQQlist_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void QuaviTordow_Loaded(object sender, EventArgs e)
        {
            if (mDGList_Sends_Data.Count < 1)
            {
                mCoreKernerl.RefreshQQWindow(mDGList_Sends_Data);
                DG_SendQQlist.ItemsSource = null;
                DG_SendQQlist.ItemsSource = mDGList_Sends_Data;
            }
            else
            {
                mCoreKernerl.QQWindowStateTest(mDGList_Sends_Data);
            }
        }

        /// <summary>
        /// A Tag of "SelectAll" sets IsSend to true on every item, and any other Tag clears it on
        /// all items; an empty list is left as it is.
        /// </summary>
        private void Btn_SelectAllSendQQList(object sender, RoutedEventArgs e)
        {
            String btnNotess = ((Button)sender).Tag.ToString();
            bool isSend = false;
            isSend = (btnNotess == "SelectAll");
            foreach (var item in mDGList_Sends_Data)
            {
                item.IsSend = isSend;
            }
        }
        /// <summary>
        /// Rebuilds whether or not the list is empty, unlike the first-render handler.
        /// </summary>
        private void Btn_RefreshSendQQlist(object sender, RoutedEventArgs e)
        {
            mCoreKernerl.RefreshQQWindow(mDGList_Sends_Data);
            DG_SendQQlist.ItemsSource = null;
            DG_SendQQlist.ItemsSource = mDGList_Sends_Data;
        }
    }
}
