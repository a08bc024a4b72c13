/*
 * Holds one chart point as stored in SChartAnalyResult.ResultData: a string X label, an integer Y
 * value and a separate Y label.
 */
namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// SChartResultData
    /// </summary>
    public struct SChartResultData
    {
        private string _XLabel;

        /// <summary>
        /// X轴标签
        /// </summary>
        public string XLabel
        {
            set { _XLabel = value; }
            get { return _XLabel; }
        }


        private int _YValue;

        /// <summary>
        /// Y轴值
        /// </summary>
        public int YValue
        {
            set { _YValue = value; }
            get { return _YValue; }
        }


        /// <summary>
        /// Kept apart from YValue, so any text shown for the point is not derived from the number.
        /// </summary>
        private string _YLabel;

        /// <summary>
        /// Y轴标签
        /// </summary>
        public string YLabel
        {
            set { _YLabel = value; }
            get { return _YLabel; }
        }

    }
}
