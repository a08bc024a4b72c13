/*
 * Holds chart menu settings: a delay count, a sort order, a shape, a theme, a 3D view flag, an
 * index-marker flag and a list of analysis positions. Each setter stores the value and then raises
 * two notifications in order: PropertyChanged with the property's name for data binding, then
 * DataChangle with the matching EMenuColdHeatEvent value and this instance, so listeners read the
 * new value from the passed object. Setters do not compare the old and new values, so assigning
 * the same value still raises both events.
 */
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System.Collections.Generic;
using System.ComponentModel;

namespace Quavitor.Safes
{ 
    /// <summary>
    /// 菜单系统的参数化设计
    /// </summary>
    public class MenuMissing: INotifyPropertyChanged
    {
        /// <summary>
        /// Listeners receive which setting changed, as an enum value, and the whole settings
        /// object, rather than the new value itself.
        /// </summary>
        public delegate void DataChangleHandler(EMenuColdHeatEvent ev, MenuMissing menuColdHeat);
        /// <summary>
        /// 标示数据的增删查改所做的改变
        /// </summary>
        public event DataChangleHandler DataChangle;

        /// <summary>
        /// 当参数变化时引发调用
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null, and invoking it unguarded would throw a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// 延迟加载数据个数
        /// </summary>
        public int DelayDataCount
        {
            get { return delayDataCount; }

            set
            {
                delayDataCount = value;
                // The string passed must match the property name exactly, or bound controls will
                // not refresh.
                NotifyPropertyChanged("DelayDataCount");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.DelayDataCount, this);
                }
            }
        }
        private int delayDataCount;

        /// <summary>
        /// 数据的排序方式
        /// </summary>
        public EDataSost DataSort
        {
            get { return dataSort; }

            set
            {
                dataSort = value;
                NotifyPropertyChanged("DataSort");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.DataSort, this);
                }               
            }
        }
        private EDataSost dataSort;

        

        /// <summary>
        /// 该参数决定在具体控件图被呈现的具体样式
        /// </summary>
        public int ChartShape
        {
            get
            {
                return _ChartShape; 
            }
            set
            {
                // Any int is accepted, since no range check is made here.
                _ChartShape = value;
                NotifyPropertyChanged("ChartShape");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.ChartShape, this);
                }
            }
        }
        private int _ChartShape;

        /// <summary>
        /// 控件图的颜色方案
        /// </summary>
        public string ChartTheme
        {
            get
            {
                return _ChartTheme;
            }

            set
            {
                _ChartTheme = value;
                NotifyPropertyChanged("ChartTheme");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.ChartTheme, this);
                }
            }
        }

        private string _ChartTheme;

        /// <summary>
        /// 三维视图风格
        /// </summary>
        public bool View3D
        {
            get
            {
                return _3DVIEW;
            }

            set
            {
                _3DVIEW = value;
                NotifyPropertyChanged("View3D");
                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.View3D, this);
                }
            }
        }

        private bool _3DVIEW;

        /// <summary>
        /// 绘制数据索引前面的矩形图
        /// </summary>
        public bool DisDataIndex
        {
            get
            {
                return drow_scale_with_number;
            }

            set
            {
                drow_scale_with_number = value;
                NotifyPropertyChanged("DisDataIndex");

                if (DataChangle != null)
                {
                    DataChangle(EMenuColdHeatEvent.DisDataIndex, this);
                }
                
            }
        }

        private bool drow_scale_with_number;

        /// <summary>
        /// 分析数据系列图所在的地方
        /// </summary>
        public List<EChoiceItemPositionAnaly> AnalyPositionItems
        {
            // Unlike the other settings, this list raises no events when it is assigned or when
            // items are added to it, and it stays null until a caller sets it.
            get;
            set;
        }
        /// <summary>
        /// menu参数默认设计
        /// </summary>
        public MenuMissing()
        {
            // Fields are set directly, bypassing the setters, so constructing an instance notifies
            // no one. DelayDataCount, DataSort and ChartShape keep their default zero values.
            _ChartTheme = "Блог";
            _3DVIEW = true;
            drow_scale_with_number = true;
        }
    }
}
