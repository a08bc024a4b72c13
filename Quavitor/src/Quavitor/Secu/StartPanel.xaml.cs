/*
 * Works out which lottery this build serves, loads that lottery's data on a background thread, and
 * then hands off to the host. On load it reads the assembly's Guid attribute, maps it through
 * CoreMeth to a lottery type, and titles the window with that type's description. It also shows an
 * optional advertisement image, keeping the image's link in the image's Tag, then reads settings
 * and plays a sound. Clicking load starts a LotteryLoader, whose progress and completion callbacks
 * arrive off the UI thread and are passed back through the dispatcher. Completion raises LoadMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Format;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Runtime.InteropServices;
using GuidAttribute = System.Runtime.InteropServices.GuidAttribute;
using System.Threading;
using Quavitor.Safes.Quavitors;
using LotteryLoading;
using Quavitor.Bases;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Core;

namespace Quavitor.Secu
{
    /// <summary>
    /// StartPanel.xaml 的交互逻辑
    /// </summary>
    public partial class StartPanel
    {
        public event EventHandler LoadMain;
        /// <summary>
        /// Must be assigned before the load button is clicked, because OnLoadClick checks it to
        /// choose the loader's first argument.
        /// </summary>
        public List<string> _LoadValue;
        /// <summary>
        /// Set in OnLoaded only when the panel is hosted in a window; otherwise it stays null and
        /// is passed to the loader as null.
        /// </summary>
        string _lotteryName;
        public StartPanel()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(OnLoaded);
        }

        private void OnLoaded(object o, RoutedEventArgs v)
        {
            object[] attributes = (object[])Application.ResourceAssembly.GetCustomAttributes(typeof(GuidAttribute), false);
            string guid;
            ICore core;
            Window window;
            IBase imageBase;
            KeyValuePair<ImageSource, string> advImage;
            ISetingInfo setingInfo;
            // If the resource assembly has no Guid attribute, an empty string is mapped instead.
            guid = ((attributes.Length > 0) ? ((GuidAttribute)attributes[0]).Value : "");
            core = new CoreMeth();
            App.AppCoreProject.LotteryType = core.GuidToLotteryType(guid);
            window = Window.GetWindow(this);
            if (window != null)
            {
                _lotteryName = App.AppCoreProject.LotteryType.ToDescription();
                window.Title = _lotteryName;
            }
            // The image is shown only when GetImg returns both an image and a non-empty link, and
            // any exception while assigning it is swallowed.
            if ((advImage = (imageBase = new Base()).GetImg(App.QuavitorPathProject._AdvFilePath, ResourceStrings.Lookup.GetString(236))).Key != null
                && !string.IsNullOrEmpty(advImage.Value))
            {
                try
                {
                    IM_LoadImage.Source = advImage.Key;
                    IM_LoadImage.Tag = advImage.Value;
                }
                catch (Exception)
                {
                }
            }
            setingInfo = new SetingInfo();
            setingInfo.GetApp();
            core.PlaySound(EPlaySound.Load);
        }

        private void OnLoadImageMouseDown(object o, System.Windows.Input.MouseButtonEventArgs v)
        {
            // Tag stays null when no advertisement was loaded, so clicks then do nothing.
            if (IM_LoadImage.Tag == null)
            {
                return;
            }
            string link = IM_LoadImage.Tag.ToString();
            ExtendedFun.OpenUri(link);
        }

        private void OnLoadClick(object o, RoutedEventArgs v)
        {
            // The loader thread is marked as a background thread so it does not keep the process
            // alive if the window closes during loading.
            Thread loadThread;
            BT_LoadWait.Visibility = Visibility.Visible;
            LotteryLoader loader = new LotteryLoader(!_LoadValue.Contains(ResourceStrings.Lookup.GetString(252)), _lotteryName);
            loader.SetMessageHandler(new LotteryLoader.MessageHandler(OnLoadMessage));
            loader.SetLoadCompleted(new EventHandler(OnLoadCompleted));
            (loadThread = new Thread(new ParameterizedThreadStart(loader.Start))).IsBackground = true;
            loadThread.Start();
        }

        private void OnLoadMessage(string o, bool v)
        {
            // This runs on the loader thread, so UI updates go through the dispatcher. When v is
            // false, the text is an interim message stored in the wait button's Tag. When v is
            // true, the wait button is hidden and the text becomes the final tip.
            Application.Current.Dispatcher.Invoke(new Action(Apply), new object[0]);
            void Apply()
            {
                if (!v)
                {
                    BT_LoadWait.Tag = o;
                    return;
                }
                BT_LoadWait.Visibility = Visibility.Collapsed;
                TB_DefaultTip.Text = o;
            }
        }

        private void OnLoadCompleted(object o, EventArgs v)
        {
            // Invoking on the dispatcher lets LoadMain subscribers work with windows directly.
            Application.Current.Dispatcher.Invoke(new Action(RaiseLoadMain), new object[0]);
        }

        void RaiseLoadMain()
        {
            LoadMain(null, new EventArgs());
        }
    }
}
