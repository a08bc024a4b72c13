using System.ComponentModel;

namespace Quavitor.Safes
{
    /// <summary>
    /// 发送对象（聊天窗口）列表项
    /// </summary>
    public class CSendsList : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Each setter raises PropertyChanged even when the value is unchanged, so assigning the
        /// same value still refreshes bound views.
        /// </summary>
        private bool isSend;
        /// <summary>
        /// 是否发送
        /// </summary>
        public bool IsSend
        {
            get { return this.isSend; }
            set
            {
                this.isSend = value;
                this.OnPropertyChanged("IsSend");
            }
        }

        private string qqWindowName;
        /// <summary>
        /// 聊天窗口的标题
        /// </summary>
        public string QQWindowName
        {
            get { return this.qqWindowName; }
            set
            {
                this.qqWindowName = value;
                this.OnPropertyChanged("QQWindowName");
            }
        }

        /// <summary>
        /// Holds three states: null until the window is checked, then true or false. Bindings must
        /// handle null.
        /// </summary>
        private bool? qqWindowState;
        /// <summary>
        /// 聊天窗口是否打开（未检测时为 null）
        /// </summary>
        public bool? QQWindowState
        {
            get { return this.qqWindowState; }
            set
            {
                this.qqWindowState = value;
                this.OnPropertyChanged("QQWindowState");
            }
        }
    }
}
