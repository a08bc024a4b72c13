/*
 * Defines three binding entities for choosing narrow number-match options: NarrowNumMatcItem pairs
 * one ENarrowNumMatc value with a selection flag, and NumbersMatcItem and NumberCompoundMatcItem
 * each hold groups of those options in plain lists. NumbersMatcItem has one number list and one
 * value list, while NumberCompoundMatcItem has five numbered lists plus a value list. Of the three
 * classes, only the IsSelect setter raises PropertyChanged. Adding items to a list, removing them,
 * or replacing a whole list raises no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Documents;
using System.Windows.Controls;
using Quavitor.Safes.EnumTypes;
/// <summary>
/// Quavitor.Safes.NarrowBind
/// </summary>
namespace Quavitor.Safes.NarrowBind
{
    /// <summary>
    /// 数值匹配项目列表实体
    /// </summary>
    public class NumbersMatcItem : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性通知方法
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name only when at least one handler is
        /// attached, since the event field is null with no subscribers.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// 数据实体
        /// </summary>
        private List<NarrowNumMatcItem> NumberList1;
        /// <summary>
        /// Backing field for ValueList; each backing field here is named after its property with a
        /// trailing 1 appended.
        /// </summary>
        private List<NarrowNumMatcItem> ValueList1;
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> NumberList { get => NumberList1; set => NumberList1 = value; }
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> ValueList { get => ValueList1; set => ValueList1 = value; }
        /// <summary>
        /// 构造
        /// </summary>
        public NumbersMatcItem()
        {
            // Both lists start empty so callers can Add options at once without a null check; the
            // public setters still let a caller put in another list, or null.
            NumberList = new List<NarrowNumMatcItem>();
            ValueList = new List<NarrowNumMatcItem>();
        }
    }

    /// <summary>
    /// 数值复合匹配项目列表实体
    /// </summary>
    public class NumberCompoundMatcItem : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性通知方法
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// 数据实体
        /// </summary>
        private List<NarrowNumMatcItem> NumberList11;
        /// <summary>
        /// The numbered fields pair by name with NumberList2 through NumberList5; NumberList11
        /// backs NumberList1.
        /// </summary>
        private List<NarrowNumMatcItem> NumberList21;
        private List<NarrowNumMatcItem> NumberList31;
        private List<NarrowNumMatcItem> NumberList41;
        private List<NarrowNumMatcItem> NumberList51;
        private List<NarrowNumMatcItem> ValueList1;
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> NumberList1 { get => NumberList11; set => NumberList11 = value; }
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> NumberList2 { get => NumberList21; set => NumberList21 = value; }
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> NumberList3 { get => NumberList31; set => NumberList31 = value; }
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> NumberList4 { get => NumberList41; set => NumberList41 = value; }
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> NumberList5 { get => NumberList51; set => NumberList51 = value; }
        /// <summary>
        /// 数据实体
        /// </summary>
        public List<NarrowNumMatcItem> ValueList { get => ValueList1; set => ValueList1 = value; }
        /// <summary>
        /// 构造
        /// </summary>
        public NumberCompoundMatcItem()
        {
            // All six lists start empty, so each group can be filled on its own.
            NumberList1 = new List<NarrowNumMatcItem>();
            NumberList2 = new List<NarrowNumMatcItem>();
            NumberList3 = new List<NarrowNumMatcItem>();
            NumberList4 = new List<NarrowNumMatcItem>();
            NumberList5 = new List<NarrowNumMatcItem>();
            ValueList = new List<NarrowNumMatcItem>();
        }
    }

    /// <summary>
    /// 窄号码匹配选项
    /// </summary>
    public class NarrowNumMatcItem : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性通知方法
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// Backing field for IsSelect; writing it directly skips the change notification that the
        /// property setter raises.
        /// </summary>
        private bool IsSelect1;
        /// <summary>
        /// Backing field for EName, whose setter raises no notification, so a binding to EName does
        /// not refresh when it changes.
        /// </summary>
        private ENarrowNumMatc NumMatc;
        /// <summary>
        /// 选择项
        /// </summary>
        public bool IsSelect { get => IsSelect1; set { IsSelect1 = value; NotifyPropertyChanged("IsSelect"); } }
        /// <summary>
        /// 枚举名
        /// </summary>
        public ENarrowNumMatc EName { get => NumMatc; set => NumMatc = value; }
        /// <summary>
        /// Options start selected, so a freshly built list of options is all checked until a user
        /// clears some of them.
        /// </summary>
        public NarrowNumMatcItem()
        {
            // Sets the field rather than the property, so no PropertyChanged is raised during
            // construction.
            IsSelect1 = true;
        }
    }
}
