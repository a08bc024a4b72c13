/*
 * Holds the settings of a slope menu as bindable properties. Every setter except
 * AnalyPositionItem's stores the value, raises PropertyChanged with the property name, and then
 * raises DataChangle with a matching EMenuIndexTrendEvent tag and this object. Data binding and
 * menu listeners therefore both see each change, in that order. Setters do not compare the old and
 * new values, so assigning an unchanged value still fires both events.
 */
using System.ComponentModel;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.ClassTypes;

namespace Quavitor.Safes
{
    /// <summary>
    /// 斜率菜单的数据对象,只支持绑定
    /// </summary>
    public class MenuIndexTrend : INotifyPropertyChanged
    {
        /// <summary>
        /// 数据变化处理器委托
        /// </summary>
        public delegate void DataChangleHandler(EMenuIndexTrendEvent changleItem, MenuIndexTrend argsObj);

        /// <summary>
        /// 数据变化处理器
        /// </summary>
        public event DataChangleHandler DataChangle;

        /// <summary>
        /// 属性变化处理器
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性更改
        /// </summary>
        /// <param name="o"></param>
        private void OnPropertChange(string o)
        {
            // With no subscribers the event is null, so the check makes a notification a silent
            // no-op instead of a null dereference.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(o));
            }
        }

        /// <summary>
        /// 统计周期长度
        /// </summary>
        private int m_iSumDataCount = 100;

        /// <summary>
        /// 统计周期长度
        /// </summary>
        public int SumDataCount
        {
            get { return m_iSumDataCount; }
            set
            {
                // The value is stored without validation, so zero or negative counts are kept as
                // given; the default is 100.
                m_iSumDataCount = value;

                // PropertyChanged fires before DataChangle, so bound controls already show the new
                // value when DataChangle handlers run.
                this.OnPropertChange("SumDataCount");

                if (this.DataChangle != null)
                {
                    // Passing this lets a handler read every current setting, not just the one
                    // named by the enum tag.
                    this.DataChangle(EMenuIndexTrendEvent.SumDataCount, this);
                }
            }
        }

        /// <summary>
        /// 延迟判断斜率的数据个数
        /// </summary>
        private int m_iDelayDataCount;

        /// <summary>
        /// 延迟判断斜率的数据个数
        /// </summary>
        public int DelayDataCount
        {
            get { return m_iDelayDataCount; }
            set
            {
                // The field starts at 0, the int default, until a value is assigned.
                m_iDelayDataCount = value;

                this.OnPropertChange("DelayDataCount");

                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.DelayDataCount, this);
                }
            }
        }

        /// <summary>
        /// 界面主题
        /// </summary>
        private string m_sChartTheme = "Theme1";

        /// <summary>
        /// 界面主题
        /// </summary>
        public string ChartTheme
        {
            get { return m_sChartTheme; }
            set
            {
                // Any string, including null, is stored and announced; nothing here checks it
                // against known theme names.
                m_sChartTheme = value;

                this.OnPropertChange("ChartTheme");

                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.ChartTheme, this);
                }
            }
        }

        /// <summary>
        /// 是否按照3D图形显示
        /// </summary>
        private bool m_bIsView3D = true;

        /// <summary>
        /// 是否按照3D图形显示
        /// </summary>
        public bool View3D
        {
            get { return m_bIsView3D; }
            set
            {
                // The field starts true, so the 3D view is on until a caller turns it off.
                m_bIsView3D = value;

                this.OnPropertChange("View3D");

                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.View3D, this);
                }
            }
        }

        /// <summary>
        /// 是否显示指数数据
        /// </summary>
        private bool m_bDisDataIndex = true;

        /// <summary>
        /// 是否显示指数数据
        /// </summary>
        public bool DisDataIndex
        {
            get { return m_bDisDataIndex; }
            set
            {
                m_bDisDataIndex = value;

                this.OnPropertChange("DisDataIndex");

                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuIndexTrendEvent.DisDataIndex, this);
                }
            }
        }

        /// <summary>
        /// 分析商品的结构
        /// </summary>
        private CPlanListItem m_ciAnalyPositionItem;

        /// <summary>
        /// 分析商品的结构
        /// </summary>
        public CPlanListItem AnalyPositionItem
        {
            get { return m_ciAnalyPositionItem; }
            // This setter raises neither event, so bound controls and DataChangle listeners are
            // not told when the item is replaced.
            set { m_ciAnalyPositionItem = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuIndexTrend()
        {
        }

    }
}
