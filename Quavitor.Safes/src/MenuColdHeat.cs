/*
 * Holds the settings of one chart menu: a total data count, a delay count, a sort order, a shape,
 * a theme, a 3D flag, an index-display flag and a list of position analysis items. Each setter
 * except the list's stores the value, raises PropertyChanged with the property name, then raises
 * DataChangle with the matching EMenuColdHeatEvent item and this instance. Event subscriptions go
 * through compare-exchange loops so handlers added or removed at the same moment are not lost.
 * AnalyPositionItems raises neither event.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using Quavitor.Safes.EnumTypes;


namespace Quavitor.Safes
{
    /// <summary>
    /// 在正式使用中，建议使用静态类---单例模式，用于保存每次图表菜单的样式。
    /// </summary> 
    public partial class MenuColdHeat : INotifyPropertyChanged
    {

        #region 结构函数
        /// <summary>
        /// Defaults are assigned through the setters, so both events are raised, but no handler can
        /// be attached yet and nothing is delivered. DelayDataCount, DataSort and ChartShape keep
        /// their type defaults (0, the enum's zero value), and AnalyPositionItems stays null until
        /// assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuColdHeat()
        {
            this.SumDataCount = 500;
            this.ChartTheme = "Dark1";
            this.View3D = true;
            this.DisDataIndex = true;
        }
        #endregion


        #region 变化事件 

        /// <summary>
        /// 数据变化委托：变化项与菜单本身，同 MenuMissing/MenuIndexSum 的委托
        /// </summary>
        public delegate void DataChangleHandler(EMenuColdHeatEvent changleItem, MenuColdHeat sender);

        /// <summary>
        /// Backing delegate that the setters invoke directly; it is null while no handler is
        /// attached.
        /// </summary>
        private event DataChangleHandler _DataChangle;
        public event DataChangleHandler DataChangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                DataChangleHandler handler1;
                // Lock-free add: read the current delegate and build the combined one. The new
                // delegate is stored only if the field still holds what was read; otherwise the
                // loop retries with the value CompareExchange returned.
                DataChangleHandler handler2 = this._DataChangle;
                do
                {
                    handler1 = handler2;
                    DataChangleHandler handler3 = (DataChangleHandler)Delegate.Combine(handler1, value);
                    // Example: two threads add handlers A and B at once, and both read null.
                    // Thread one stores A. Thread two's exchange fails because the field now holds
                    // A, so it retries, combines A with B and stores A+B, keeping both handlers.
                    handler2 = Interlocked.CompareExchange(ref this._DataChangle, handler3, handler1);
                } while (handler2 != handler1);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                DataChangleHandler handler1;
                DataChangleHandler handler2 = this._DataChangle;
                do
                {
                    handler1 = handler2;
                    // Delegate.Remove returns the same delegate when value is not in the list, so
                    // the exchange just writes the field back unchanged. Removing the last handler
                    // leaves the field null.
                    DataChangleHandler handler3 = (DataChangleHandler)Delegate.Remove(handler1, value);
                    handler2 = Interlocked.CompareExchange(ref this._DataChangle, handler3, handler1);
                } while (handler2 != handler1);
            }
        }

        private event PropertyChangedEventHandler _PropertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler1;
                PropertyChangedEventHandler handler2 = this._PropertyChanged;
                do
                {
                    handler1 = handler2;
                    // Same retry pattern as DataChangle, here for the INotifyPropertyChanged
                    // event.
                    handler2 = Interlocked.CompareExchange(ref this._PropertyChanged, (PropertyChangedEventHandler)Delegate.Combine(handler1, value), handler1);
                } while (handler2 != handler1);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler1;
                PropertyChangedEventHandler handler2 = this._PropertyChanged;
                do
                {
                    handler1 = handler2;
                    handler2 = Interlocked.CompareExchange(ref this._PropertyChanged, (PropertyChangedEventHandler)Delegate.Remove(handler1, value), handler1);
                } while (handler2 != handler1);
            }
        }

        #endregion

        #region 变化事件 
        /// <summary>
        /// Shared by every notifying setter; the null check skips raising when nothing is
        /// subscribed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void queryDataPropertyChanged(string propertyChange)
        {
            // The name passed in must match the property name exactly for binding listeners to
            // react.
            if (_PropertyChanged != null)
                _PropertyChanged(this, new PropertyChangedEventArgs(propertyChange));
        }


        private int _SumDataCount;         
        public int SumDataCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _SumDataCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // There is no equality check, so assigning the current value still raises both
                // events. PropertyChanged is always raised before DataChangle.
                this._SumDataCount = value;
                queryDataPropertyChanged("SumDataCount");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.SumDataCount, this);
            }
        }

        private int _DelayDataCount;       
        public int DelayDataCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DelayDataCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DelayDataCount = value;
                queryDataPropertyChanged("DelayDataCount");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.DelayDataCount, this);
            }
        }

        /// <summary>
        /// Sort order as an EDataSost value; its setter reports EMenuColdHeatEvent.DataSort.
        /// </summary>
        private EDataSost _DataSort;

        public EDataSost DataSort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DataSort; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DataSort = value;
                queryDataPropertyChanged("DataSort");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.DataSort, this);
            }
        }

        /// <summary>
        /// Kept as a plain int, so any value is accepted without range checks.
        /// </summary>
        private int _ChartShape;

        public int ChartShape
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ChartShape; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ChartShape = value;
                queryDataPropertyChanged("ChartShape");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.ChartShape, this);
            }
        }

        /// <summary>
        /// Any string is stored, including null or empty; nothing checks it against known theme
        /// names.
        /// </summary>
        private string _ChartTheme;
        /// <summary>
        /// 图表的样式"Dark1"
        /// </summary>
        public string ChartTheme
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ChartTheme; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ChartTheme = value;
                queryDataPropertyChanged("ChartTheme");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.ChartTheme, this);
            }
        }

        /// <summary>
        /// Set to true by the constructor, matching the summary's default.
        /// </summary>
        private bool _View3D;
        /// <summary>
        /// default: true
        /// </summary>
        public bool View3D
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _View3D; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _View3D = value;
                queryDataPropertyChanged("View3D");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.View3D, this);
            }
        }

        private bool _DisDataIndex;
        /// <summary>
        /// default: true
        /// </summary>
        public bool DisDataIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _DisDataIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DisDataIndex = value;
                queryDataPropertyChanged("DisDataIndex");
                if (_DataChangle != null)
                    _DataChangle(EMenuColdHeatEvent.DisDataIndex, this);
            }
        }

        /// <summary>
        /// Only this property has no notification. Replacing the list, or adding and removing items
        /// in it, raises no event. The getter hands out the stored list itself, so callers share
        /// it.
        /// </summary>
        private List<EChoiceItemPositionAnaly> _AnalyPositionItems;
        public List<EChoiceItemPositionAnaly> AnalyPositionItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _AnalyPositionItems; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AnalyPositionItems = value; }
        }
        #endregion

    }

} 
