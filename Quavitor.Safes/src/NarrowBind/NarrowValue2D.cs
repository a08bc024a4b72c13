/*
 * Holds one selectable two-dimensional category entry, with a selection flag and an enum name. The
 * PropertyChanged event is backed by a private delegate field with explicit add and remove
 * accessors. PropertiesChanges raises that delegate, and only the IsSelect setter calls it.
 */
using System.ComponentModel;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes.NarrowBind
{
    /// <summary>
    /// 二维彩种种类选择实例
    /// </summary>
    public class NarrowValue2D : INotifyPropertyChanged//二维彩种种类
    {
        event PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// 属性更改时事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { this.propertyChanged += value; }//订阅事件
            remove { this.propertyChanged -= value; }//移除事件
        }

        /// <summary>
        /// 属性发生变化时通知控件
        /// </summary>
        /// <param name="propertyName"></param>
        void PropertiesChanges(string propertyName)
        {
            // The delegate is null when nobody has subscribed, and invoking it then would throw a
            // NullReferenceException.
            if (this.propertyChanged != null)
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Starts as true, so a new instance counts as selected until the flag is cleared.
        /// </summary>
        bool _IsSelect = true;

        /// <summary>
        /// 是否选择标识
        /// </summary>
        public bool IsSelect
        {
            get { return _IsSelect; }

            set
            {
                _IsSelect = value;
                // The event fires on every assignment, even when the value is unchanged. The
                // string must match the property name, or bound controls will not refresh.
                PropertiesChanges("IsSelect");
            }
        }

        ENarrow2D _EName;
        /// <summary>
        /// 彩种名称
        /// </summary>
        public ENarrow2D EName
        {
            get { return _EName; }
            // This setter raises no notification, so a bound view does not see a changed EName.
            set { _EName = value; }
        }
    }
}
