/*
 * Holds the settings for viewing past draws: a total record count, a delay count, a recording
 * flag, the current chart choice and one collection of analysis rows per chart kind. The
 * constructor fills the dictionary and sets the defaults. The SumDataCount and DelayDataCount
 * setters raise PropertyChanged and then DataChangle. IsUserRecord raises only PropertyChanged,
 * and the last two properties raise nothing.
 */
using Quavitor.Safes.ClassTypes;

using Quavitor.Safes.EnumTypes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Quavitor.Safes
{
    /// <summary>
    /// 选择前几次的数据--数据对象
    /// </summary>
    public class MenuAllSee : INotifyPropertyChanged
    {
        public MenuAllSee()
        {
            AnalyDataDic = new Dictionary<EChoiceAnalyChart, ObservableCollection<object>>();
            // Adds an empty collection for every name in EChoiceAnalyChart, so looking up any
            // named value finds a collection instead of throwing KeyNotFoundException.
            string[] enumNames = Enum.GetNames(typeof(EChoiceAnalyChart));
            foreach (string enumName in enumNames)
            {

                EChoiceAnalyChart enumValue = (EChoiceAnalyChart)Enum.Parse(typeof(EChoiceAnalyChart), enumName);
                AnalyDataDic[enumValue] = new ObservableCollection<object>();
            }

            // Writing the field skips the setter, so the default of 30 raises no events.
            _SumDataCount = 30;
            IsUserRecord = true;
        }

        /// <summary>
        /// 数据更改事件
        /// </summary>
        public event EventHandler DataChangle;
        /// <summary>
        /// 属性更改通知事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 获取属性更改通知
        /// </summary>
        /// <param name="o"></param>
        private void GName(string o)
        {
            // Raises the event only when there is at least one subscriber.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(o));
            }
        }
        /// <summary>
        /// 总共有多少条数据
        /// </summary>
        private int _SumDataCount;
        /// <summary>
        /// 总共有多少条数据
        /// </summary>
        public int SumDataCount
        {
            get { return _SumDataCount; }
            set
            {

                _SumDataCount = value;
                GName("SumDataCount");
                // The sender passed is the property name string, not this object, so handlers tell
                // the two counts apart by it. This fires even when the new value equals the old
                // one.
                if (DataChangle != null) DataChangle("SumDataCount", new EventArgs());
            }
        }

        /// <summary>
        /// 延迟查看的数据
        /// </summary>
        private int _DelayDataCount;
        /// <summary>
        /// 延迟查看的数据
        /// </summary>
        public int DelayDataCount
        {
            get { return _DelayDataCount; }
            set
            {

                _DelayDataCount = value;
                GName("DelayDataCount");
                if (DataChangle != null) DataChangle("DelayDataCount", new EventArgs());
            }
        }

        /// <summary>
        /// 是否记录统计数据库
        /// </summary>
        private bool _IsUserRecord;
        /// <summary>
        /// 是否记录统计数据库
        /// </summary>
        public bool IsUserRecord
        {
            get { return _IsUserRecord; }
            set
            {
                _IsUserRecord = value;
                // Unlike the two counts, this setter does not raise DataChangle.
                GName("IsUserRecord");
            }
        }

        private SChoiceAnalyChart _NowChoiceAnalyType;

        public SChoiceAnalyChart NowChoiceAnalyType
        {
            get { return _NowChoiceAnalyType; }
            // No change notification is raised here.
            set { _NowChoiceAnalyType = value; }
        }

        
        

        private Dictionary<EChoiceAnalyChart, ObservableCollection<object>> _AnalyDataDic;

        public Dictionary<EChoiceAnalyChart, ObservableCollection<object>> AnalyDataDic
        {
            get { return _AnalyDataDic; }
            // Assigning a new dictionary replaces the per-chart collections built in the
            // constructor and notifies no one.
            set { _AnalyDataDic = value; }
        }
    }
}
