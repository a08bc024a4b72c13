/*
 * Holds shared application state: user info, app URI and eject lists, settings flags, lottery
 * type, lottery data and the chosen tool. The flag setters raise PropertyChanged so bound views
 * refresh. LotteryData, AutoUpLottery, UseToolChoiceItem and MainWindowIsRendered also raise their
 * own events for code that subscribes directly. LotteryData is read and written under a lock on a
 * private object, and its change handlers run while that lock is held. The constructor starts
 * LotteryData as an empty list, so readers get a list rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Quavitor.Safes
{
    using Quavitor.Safes.EnumTypes;
    using Quavitor.Safes.Quavitors;
    using Quavitor.Bases.AppUserService;

    /// <summary>
    /// APP运行核心相关
    /// </summary>
    public class AppCore : INotifyPropertyChanged
    {
        private bool p_IsCheckSite = false;
        private int p_MainCheckItem = 0;
        private bool p_IsSound = true;
        private bool p_AutoUpLottery = true;
        private bool p_IsSemicolonSpiltResource = false;

        private List<CLottDataItem> p_LotteryData;
        /// <summary>
        /// Lock object used only by the LotteryData accessors to guard p_LotteryData.
        /// </summary>
        private object p_contextData = new object();

        private EToolType p_UseToolChoiceItem;

        private SUserInfo p_UserInfo = null;
        private List<SAppUri> p_AppUris = null;
        private List<SAppEject> p_AppEjects = null;

        private ELotteryType p_LotteryType;

        /// <summary>
        /// 主窗体已渲染
        /// </summary>
        public event EventHandler MainWindowIsRenderedEvent;
        /// <summary>
        /// 彩票数据已经变更
        /// </summary>
        public event EventHandler LotteryDatacChanged;
        /// <summary>
        /// 自动更新彩票变更
        /// </summary>
        public event EventHandler AutoUpLotteryChanged;
        /// <summary>
        /// 使用的工具选择项变更
        /// </summary>
        public event EventHandler UseToolChoiceItemChanged;

        /// <summary>
        /// Property属性已发生变更
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 赋予应用主界面已经渲染完成的能力
        /// </summary>
        public Boolean MainWindowIsRendered
        {
            // Write-only: assigning either true or false fires MainWindowIsRenderedEvent with a
            // null sender, and the assigned value is never stored.
            set
            {
                if (MainWindowIsRenderedEvent != null)
                    MainWindowIsRenderedEvent(null, new EventArgs());
            }
        }


        /// <summary>
        /// UserInfo, AppUris, AppEjects and LotteryType are plain stores with no change
        /// notification, so views bound to them do not refresh on assignment.
        /// </summary>
        public SUserInfo UserInfo
        {
            get { return p_UserInfo; }
            set { p_UserInfo = value; }
        }

        public List<SAppUri> AppUris
        {
            get
            {
                return p_AppUris;
            }
            set
            {
                p_AppUris = value;
            }
        }

        public List<SAppEject> AppEjects
        {
            get
            {
                return p_AppEjects;
            }
            set
            {
                p_AppEjects = value;
            }
        }

        /// <summary>
        /// 校准站点时间
        /// </summary>
        public Boolean IsCheckSite
        {
            get
            {
                return p_IsCheckSite;
            }
            set
            {
                p_IsCheckSite = value;
                NotifyPropertyChanged(nameof(IsCheckSite));
            }
        }
        /// <summary>
        /// 校准主页项目
        /// </summary>
        public Int32 MainCheckItem
        {
            get
            {
                return p_MainCheckItem;
            }
            set
            {
                p_MainCheckItem = value;
                NotifyPropertyChanged(nameof(MainCheckItem));
            }
        }
        /// <summary>
        /// 是否开启提示音
        /// </summary>
        public Boolean IsSound
        {
            get
            {
                return p_IsSound;
            }
            set
            {
                p_IsSound = value;
                NotifyPropertyChanged(nameof(IsSound));
            }
        }
        /// <summary>
        /// 是否自动更新
        /// </summary>
        public Boolean AutoUpLottery
        {
            get
            {
                return p_AutoUpLottery;
            }
            set
            {
                p_AutoUpLottery = value;
                NotifyPropertyChanged(nameof(AutoUpLottery));
                // AutoUpLotteryChanged fires only when the flag is set to true and both events
                // have subscribers. For example, setting true with no LotteryDatacChanged handler
                // raises only PropertyChanged, and setting false never raises
                // AutoUpLotteryChanged.
                if (value && LotteryDatacChanged != null && AutoUpLotteryChanged != null)
                    AutoUpLotteryChanged(null, new EventArgs());
            }
        }

        /// <summary>
        /// 是否解析分号为考拉专位(主数据库)
        /// </summary>
        public Boolean IsSemicolonSpiltResource
        {
            get
            {
                return p_IsSemicolonSpiltResource;
            }
            set
            {
                p_IsSemicolonSpiltResource = value;
                NotifyPropertyChanged(nameof(IsSemicolonSpiltResource));
            }
        }

        public ELotteryType LotteryType
        {
            get { return p_LotteryType; }
            set { p_LotteryType = value; }
        }

        public List<CLottDataItem> LotteryData
        {
            get
            {
                // The lock makes reads of the reference consistent with writes in the setter. The
                // returned list is the shared instance, so changes made to it after the getter
                // returns happen outside this lock.
                lock (p_contextData)
                {
                    return p_LotteryData;
                }
            }
            set
            {
                lock (p_contextData)
                {
                    // Both PropertyChanged and LotteryDatacChanged run inside the lock. A handler
                    // that reads LotteryData again on the same thread re-enters the monitor, while
                    // other threads wait until all handlers finish. LotteryDatacChanged is raised
                    // with a null sender.
                    p_LotteryData = value; NotifyPropertyChanged(nameof(LotteryData));
                    if (LotteryDatacChanged != null)
                        LotteryDatacChanged(null, new EventArgs());
                }
            }
        }

        public EToolType UseToolChoiceItem
        {
            get
            {
                return p_UseToolChoiceItem;
            }
            set
            {
                p_UseToolChoiceItem = value;
                // The sender is the new EToolType value (boxed), not this object. The event fires
                // on every assignment, including one with an unchanged value, and no
                // PropertyChanged is raised.
                if (UseToolChoiceItemChanged != null)
                    UseToolChoiceItemChanged(value, new EventArgs());
            }
        }
        /// <summary>
        /// 构造
        /// </summary>
        public AppCore()
        {
            // Goes through the LotteryData setter, but no handlers can be attached yet, so this
            // only stores an empty list.
            LotteryData = new List<CLottDataItem>();
        }


    }


}
