/*
 * Holds the settings of a chart menu (how many data points to show and delay, sort order, chart
 * shape, theme, 3D view and index display) and reports every change to them. Each of the seven
 * notifying setters stores the new value, raises PropertyChanged with the property's name for data
 * binding, and then raises DataChangle with the matching EMenuColdHeatEvent member and this
 * instance. A listener can therefore tell which setting moved without comparing values.
 * AnalyPositionItem is a plain auto-property and raises neither event.
 */
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using System.ComponentModel;
using Quavitor.Safes;

namespace Quavitor.Safes
{
    public class MenuIndexSum : INotifyPropertyChanged
    {

        /// <summary>
        /// Listeners receive the enum member naming the changed setting plus the instance, so one
        /// handler can serve several MenuIndexSum objects and read the new value back from sender.
        /// </summary>
        public delegate void DataChangleHandler(EMenuColdHeatEvent changleItem , MenuIndexSum sender );
        public event DataChangleHandler DataChangle;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no one has subscribed to PropertyChanged; the name passed must match
        /// the property name exactly or bound views will not refresh.
        /// </summary>
        private void DataPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }


        /// <summary>
        /// Writes the backing fields directly, so constructing an instance fires no events;
        /// DelayDataCount, DataSort and ChartShape keep their default of zero.
        /// </summary>
        public MenuIndexSum()
        {
            _sumDataCount = 500;
            themeSelect = "Light";
            check3DView = true;    // 显示3D图表
            checkIndex = true;
        }


        #region	用于可显示、统计的数据序列

        private int _sumDataCount;
        private int _delayDataCount;
        private EDataSost _sortType;

        /// <summary>
        /// 使用实时更新曲线，但是不同序列显示的数量不一样
        /// 同时，这个表格开放给用户来设定，保存用户设置的环境
        /// </summary>
        public int SumDataCount
        {
            get { return _sumDataCount; }
            // There is no equality check, so assigning the same value again still raises both
            // events, and zero or negative counts are stored as given.
            set
            {
                _sumDataCount = value;
                this.DataPropertyChanged("SumDataCount");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.SumDataCount, this);
                }
            }
        }

        public int DelayDataCount
        {
            get { return _delayDataCount; }
            set
            {
                _delayDataCount = value;
                this.DataPropertyChanged("DelayDataCount");
                if (DataChangle!= null)
                {
                    DataChangle(EMenuColdHeatEvent.DelayDataCount, this);
                }
            }
        }

        public EDataSost DataSort
        {
            get { return _sortType; }
            set
            {
                _sortType = value;
                this.DataPropertyChanged("DataSort");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.DataSort, this);
                }
            }
        }
        #endregion
        #region	图表显示的配置、界面设置
        private int chartType;		// 正常，跳开显示
        private string themeSelect;
        private bool check3DView;		// 人性化的开关
        private bool checkIndex;		// 是否显示指标信息

        /// <summary>
        /// The shape is kept as a plain int in the chartType field; what each number means is left
        /// to the handlers of DataChangle and the binding views.
        /// </summary>
        public int ChartShape
        {
            get { return chartType; }
            set
            {
                chartType = value;
                this.DataPropertyChanged("ChartShape");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.ChartShape, this);
                }
            }
        }

        public string ChartTheme
        {
            get { return themeSelect; }
            set
            {
                themeSelect = value;
                this.DataPropertyChanged("ChartTheme");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.ChartTheme, this);
                }
            }
        }

        /// <summary>
        /// 3d 模式的开关
        /// </summary>
        public bool View3D
        {
            get { return check3DView; }
            set
            {
                check3DView = value;
                this.DataPropertyChanged("View3D");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.View3D, this);
                }
            }
        }

        /// <summary>
        /// 是否禁止指标信息
        /// </summary>
        public bool DisDataIndex
        {
            get { return checkIndex; }
            set
            {
                checkIndex = value;
                this.DataPropertyChanged("DisDataIndex");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.DisDataIndex, this);
                }
            }
        }

        /// 当前分析图中的数据持仓项
        /// 这个表格是临时数据，不保存，当切换CodeList时，这个值被更新
        public CPlanListItem AnalyPositionItem { get; set; }
        #endregion
    }
}
