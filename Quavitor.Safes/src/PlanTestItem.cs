/*
 * Stores the settings and working collections for one test plan. The settings are a group enum, an
 * item enum, a list of positions and a bonus type. The collections are plan items, rows of string
 * arrays, and betting items. The constructor creates all four collections, so a new instance never
 * returns null from them. Only the BonusType setter raises PropertyChanged. The other setters
 * assign silently.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Quavitor.Safes.EnumTypes;
using System.ComponentModel;
using System.Windows;

namespace Quavitor.Safes
{
    /// <summary>
    /// 长期冷热测试实例存储队列
    /// </summary>
    public class PlanTestItem : INotifyPropertyChanged//长期冷热测试计划保存对象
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
            // The null check skips raising the event when no handler is attached.
            if (this.propertyChanged != null)
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        EChoicePlanTestItem_Group _ET1;
        /// <summary>
        /// （彩种群）选择设置的冷热种类
        /// </summary>
        public EChoicePlanTestItem_Group ChoiceTestItemGroupName
        {
            get { return _ET1; }
            set { _ET1 = value; }
        }

        EChoicePlanTestItem _ET2;
        /// <summary>
        /// 选择设置的冷热种类
        /// </summary>
        public EChoicePlanTestItem ChoiceTestItem
        {
            get { return _ET2; }
            set { _ET2 = value; }
        }

        List<EPlanTestPosition> _ET3;
        /// <summary>
        /// 设置的选择类型集合
        /// </summary>
        public List<EPlanTestPosition> TestPositionList
        {
            get { return _ET3; }
            // This is a plain List, so adding or removing positions notifies no one.
            set { _ET3 = value; }
        }

        EBonusType _ET4;
        /// <summary>
        /// 打码量奖金
        /// </summary>
        public EBonusType BonusType
        {
            get { return _ET4; }
            // This is the only property here that notifies bound controls of a new value.
            set { _ET4 = value; PropertiesChanges("BonusType"); }
        }

        ObservableCollection<CPlanTestItem> _ET5;
        /// <summary>
        /// 冷热测试计划队列
        /// </summary>
        public ObservableCollection<CPlanTestItem> PlanTestList
        {
            get { return _ET5; }
            // Reassigning the collection raises nothing, so bindings keep the old instance. Adding
            // or removing items raises the collection's own change events.
            set { _ET5 = value; }
        }

        /// <summary>
        /// Each element is one row stored as a string array. No length is enforced here.
        /// </summary>
        List<string[]> _ET6;
        /// <summary>
        /// 开奖号/时间集合
        /// </summary>
        public List<string[]> ResourceData
        {
            get { return _ET6; }
            set { _ET6 = value; }
        }

        ObservableCollection<CBettingItem> _ET7;

        /// <summary>
        /// 下注测试方案详细队列
        /// </summary>
        public ObservableCollection<CBettingItem> BettingTestList
        {
            get { return _ET7; }
            // Reassignment raises no notification, just as with PlanTestList.
            set { _ET7 = value; }
        }

        public PlanTestItem()
        {
            // Creating the collections up front lets callers add items without first checking for
            // null.
            PlanTestList = new ObservableCollection<CPlanTestItem>();
            TestPositionList = new List<EPlanTestPosition>();
            ResourceData = new List<string[]>();
            BettingTestList = new ObservableCollection<CBettingItem>();
        }
    }
}
