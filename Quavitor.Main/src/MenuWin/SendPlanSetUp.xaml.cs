/*
 * Opens a window that edits the shared send-plan bet settings in place through data binding,
 * keeping a snapshot to put back unless Save is pressed. After the content renders, it subscribes
 * to the settings' DataChangle event and redraws a text or image preview on each change. It
 * unsubscribes on unload. Clicking a button or text block lets the user pick its background
 * colour.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Quavitor.Control;
using Quavitor.Control.Controls;
using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Bases;
using Quavitor.Control;

namespace Quavitor.Main.MenuWin
{
    /// <summary>
    /// SendPlanSetUp.xaml 的交互逻辑
    /// </summary>
    public partial class SendPlanSetUp : QuaviTordow
    {
        /// <summary>
        /// Set only by Save; Closing reads it to choose between keeping the edits and restoring the
        /// snapshot.
        /// </summary>
        Boolean isSave = false;

        SendPlanBetSetUp sp;

        public SendPlanSetUp()
        {
            InitializeComponent();

            // Controls bind straight to the live settings object, so edits take effect right away,
            // before Save.
            DataContext = App.PlanProject.QQSendPlanBetSetUp;

            sp = (SendPlanBetSetUp)App.PlanProject.QQSendPlanBetSetUp.Clone();

            ContentRendered += Window_ContentRendered;

            Closing += Window_Closing;

            Unloaded += Window_Unloaded; 

        }

        private void Window_Closing(object a, System.ComponentModel.CancelEventArgs e)
        {
            // Any close without Save, including the title-bar close, swaps the snapshot back in,
            // dropping every edit made here.
            if (!isSave)
            { 
                App.PlanProject.QQSendPlanBetSetUp=sp;
            }

            GC.Collect();
        }

       

        private void Window_Unloaded(object a, RoutedEventArgs e)
        {
             // Removes the handler added at render, so the settings object stops calling into this
             // closed window.
             App.PlanProject.QQSendPlanBetSetUp.DataChangle -= SendPlan_DataChanged;
        }

        void Window_ContentRendered(object a, EventArgs e)
        {
            App.PlanProject.QQSendPlanBetSetUp.DataChangle += SendPlan_DataChanged;
            // Draws the preview once at opening, since no change event has fired yet.
            SendPlan_DataChanged(null, new EventArgs());
            
        }

         void SendPlan_DataChanged(object a, EventArgs e)
        { 
                ICore c = new CoreMeth();

          

                // Each change refreshes only one preview control, and the other keeps its last
                // content.
                if (App.PlanProject.QQSendPlanBetSetUp.SendText)
                { 
                    TB_DispalyText.Text = c.FormatAllPlanBetSendText();
                }
                else
                {
                    IMG_Content.Source =c.FormatAllPlanBetSendImg();
                }

                return;

        }

        private void BT_Save_Click(object a, RoutedEventArgs e)
        {
            isSave = true;

            Close();
        }

        private void BT_Cancel_Click(object a, RoutedEventArgs e)
        {
           

            Close();
        }

        private void Button_BackColor_Click(object a, RoutedEventArgs e)
        {
            IControls c; 
            SolidColorBrush o;

            c = new ControlsMeth();

            // The current brush seeds the dialog, and the cast throws if the background is not a
            // SolidColorBrush.
            o = c.BackColorDialog((SolidColorBrush)(((Button)a).Background));

             
            // A null result leaves the existing background unchanged.
            if (o != null)
            {
                ((Button)a).Background = o;
            }
        }

        private void TextBlock_BackColor_MouseLeftButtonDown(object a, MouseButtonEventArgs e)
        {
            IControls c;
            SolidColorBrush o;
             

            c = new ControlsMeth();

            // Works like the button handler, but the colour is applied to the clicked text block.
            o = c.BackColorDialog((SolidColorBrush)((TextBlock)a).Background);

             
            if (o != null)
            { 
                ((TextBlock)a).Background = o;
            }
        }
    }
}
