/*
 * Holds the settings and results of one plan as a bindable object: a title, choice selections, a
 * formula list, display counts and computed result lists. Some setters announce changes through
 * PropertyChanged, and FormulaIndex, AnalyIssueCount, CodeCount and PlanCycle also raise
 * DataChangle, while the rest only store the value. Every notifying setter stores the new value
 * first and then fires through one of two private helpers, so handlers read the new value back. No
 * setter compares old and new values, so assigning an equal value still raises the events.
 */
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Quavitor.Safes
{
    public class PlanItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at -1, below every valid list index, so it names no list position until a caller
        /// assigns one.
        /// </summary>
        private int FormulaIndex1 = -1;
        /// <summary>
        /// These defaults are what a new plan reports before any setter runs: 20 for the display
        /// count, 1 for codes and cycle, true for IsQQSend and an empty tip object.
        /// </summary>
        private int AnalyIssueCount1 = 20;
        private int CodeCount1 = 1;
        private int PlanCycle1 = 1;
        private bool IsQQSend1 = true;
        private PlanResultTip PlanTipMessage1 = new PlanResultTip();
        /// <summary>
        /// Stays 0, and the text, enum and NowFormulaData1 fields stay null or zero-valued until
        /// assigned, unlike the lists created here or in the constructor.
        /// </summary>
        private int AutoGroupResultIndexsCount1;
        private List<string> ResultTransformNumbers1 = new List<string>();
        private string TitleName1;
        private EChoiceItemList ChoiceItemName1;
        private EChoiceItemList_Group ChoiceItemGroupName1;
        private bool IsSure1;
        private ObservableCollection<CFormulaItem> FormulaItems1;
        private List<CPlanData> NowFormulaData1;
        private List<string[]> AutoGroupResultList1;

        public PlanItem()
        {
            // Goes through setters that raise no events, so building a PlanItem fires nothing and
            // both collections start empty rather than null.
            FormulaItems = new ObservableCollection<CFormulaItem>();
            AutoGroupResultList = new List<string[]>();
        }

        /// <summary>
        /// 属性修改时触发的方法
        /// </summary>
        /// <param name="o"></param>
        void OnPropertyChangle(string o)
        {
            // With no subscribers the event is null and the call does nothing; the string becomes
            // PropertyName for binding listeners.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(o));
        }
        /// <summary>
        /// 数据发生变化时引发的事件
        /// </summary>
        public event EventHandler DataChangle;
        /// <summary>
        /// 数据发生变化时引发的方法
        /// </summary>
        /// <param name="o"></param>
        void OnDataChangle(string o)
        {
            // Handlers receive the property name string as sender rather than this PlanItem, and
            // the EventArgs carries no data, so only the sender tells which value changed.
            if (DataChangle != null)
                DataChangle(o, new EventArgs());
        }
        /// <summary>
        /// 值发生变化时引发的事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 标题名称
        /// </summary>
        public string TitleName
        {
            get { return TitleName1; }
            set
            {
                TitleName1 = value;
            }
        }
        /// <summary>
        /// 选项相关名称
        /// </summary>
        public EChoiceItemList ChoiceItemName
        {
            get { return ChoiceItemName1; }
            set
            {
                ChoiceItemName1 = value;
            }
        }
        /// <summary>
        /// 选项对应组物件
        /// </summary>
        public EChoiceItemList_Group ChoiceItemGroupName
        {
            get { return ChoiceItemGroupName1; }
            set
            {
                ChoiceItemGroupName1 = value;
            }
        }

        /// <summary>
        /// 是否确认方案
        /// </summary>
        public bool IsSure
        {
            get { return IsSure1; }
            set
            {
                IsSure1 = value;
            }
        }

        /// <summary>
        /// 公式列表
        /// </summary>
        public ObservableCollection<CFormulaItem> FormulaItems
        {
            get { return FormulaItems1; }
            set
            {
                // Assigning a new collection raises nothing here; item edits are reported only by
                // the collection's own CollectionChanged, on whichever instance is held.
                FormulaItems1 = value;
            }
        }
        /// <summary>
        /// 当前修改的公式索引
        /// </summary>
        public int FormulaIndex
        {
            get { return FormulaIndex1; }
            set
            {
                FormulaIndex1 = value;
                // PropertyChanged fires before DataChangle, both after the field is stored.
                OnPropertyChangle("FormulaIndex");
                OnDataChangle("FormulaIndex");
            }
        }
        /// <summary>
        /// 这里保存的为进行了方案计算后的公式解析结果
        /// 从这里经过处理会将数据显示在表格里
        /// </summary>
        public List<IndexFormulaResult> NowFormulaDispaly = new List<IndexFormulaResult>();
     
        /// <summary>
        /// 数据信息的显示数量
        /// </summary>
        public int AnalyIssueCount
        {
            get { return AnalyIssueCount1; }
            set
            {
                AnalyIssueCount1 = value;
                // Announces the name TipInfoTitle, as CodeCount and PlanCycle also do, so from the
                // event alone listeners cannot tell which of the three changed.
                OnPropertyChangle("TipInfoTitle");
                OnDataChangle("TipInfoTitle");
            }
        }
        /// <summary>
        /// 编码数据量
        /// </summary>
        public int CodeCount
        {
            get { return CodeCount1; }
            set
            {
                CodeCount1 = value;
                OnPropertyChangle("TipInfoTitle");
                OnDataChangle("TipInfoTitle");
            }
        }
        /// <summary>
        /// 计划期次
        /// </summary>
        public int PlanCycle
        {
            get { return PlanCycle1; }
            set
            {
                PlanCycle1 = value;
                OnPropertyChangle("TipInfoTitle");
                OnDataChangle("TipInfoTitle");
            }
        }
        /// <summary>
        /// 是否已经发送QQ消息
        /// </summary>
        public bool IsQQSend
        {
            get { return IsQQSend1; }
            set
            {
                IsQQSend1 = value;
                // Only PropertyChanged fires, so DataChangle subscribers are not told when this
                // flag changes.
                OnPropertyChangle("IsQQSend");
            }
        }
        /// <summary>
        /// 用于显示的公式数据
        /// </summary>
        public List<CPlanData> NowFormulaData
        {
            get { return NowFormulaData1; }
            set
            {
                NowFormulaData1 = value;
            }
        }
        /// <summary>
        /// 计划结果提示
        /// </summary>
        public PlanResultTip PlanTipMessage
        {
            get { return PlanTipMessage1; }
            set
            {
                PlanTipMessage1 = value;
                // Replacing the whole object notifies; changes made inside the current
                // PlanResultTip raise nothing from PlanItem.
                OnPropertyChangle("PlanTipMessage");
            }
        }
        /// <summary>
        /// 用于统计的计算结果
        /// </summary>
        public int AutoGroupResultIndexsCount
        {
            get { return AutoGroupResultIndexsCount1; }
            set
            {
                AutoGroupResultIndexsCount1 = value;
                OnPropertyChangle("AutoGroupResultIndexsCount");
            }
        }
        /// <summary>
        /// 用于转换结果数值
        /// </summary>
        public List<string> ResultTransformNumbers
        {
            get { return ResultTransformNumbers1; }
            set
            {
                ResultTransformNumbers1 = value;
                // Only reassigning the list notifies; Add or Remove on the current list raises no
                // event.
                OnPropertyChangle("ResultTransformNumbers");
            }
        }
        /// <summary>
        /// 用于自动统计的数值
        /// </summary>
        public List<string[]> AutoGroupResultList
        {
            get { return AutoGroupResultList1; }
            set
            {
                // Raises no notification, so binding listeners do not learn that the list was
                // replaced.
                AutoGroupResultList1 = value;
            }
        }
    }
}
