/*
 * Carries the outcome of one chart analysis: a title, an issue range kept as strings, a row count,
 * axis titles, an error text and the list of SChartResultData points. Every member is plain
 * storage with no checks.
 */
using System.Collections.Generic;


namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// SChartAnalyResult
    /// </summary>
    public struct SChartAnalyResult
    {
        private string _Title;

        /// <summary>
        /// 名称
        /// </summary>
        public string Title
        {
            set { _Title = value; }
            get { return _Title; }
        }


        private string _StartIssue;

        /// <summary>
        /// 起始期数
        /// </summary>
        public string StartIssue
        {
            set { _StartIssue = value; }
            get { return _StartIssue; }
        }


        private string _LastIssue;

        /// <summary>
        /// 结束期数
        /// </summary>
        public string LastIssue
        {
            set { _LastIssue = value; }
            get { return _LastIssue; }
        }


        /// <summary>
        /// Stored separately from ResultData, so nothing keeps it equal to ResultData.Count.
        /// </summary>
        private int _AnalyDataCount;

        /// <summary>
        /// 数据量
        /// </summary>
        public int AnalyDataCount
        {
            set { _AnalyDataCount = value; }
            get { return _AnalyDataCount; }
        }


        /// <summary>
        /// A default instance leaves this null; copies of the struct share one list, so adding
        /// points through a copy also changes the original.
        /// </summary>
        private List<SChartResultData> _ResultData;

        /// <summary>
        /// 结果集
        /// </summary>
        public List<SChartResultData> ResultData
        {
            set { _ResultData = value; }
            get { return _ResultData; }
        }


        /// <summary>
        /// 横轴、纵轴标题
        /// </summary>
        public string AxisX { get; set; }
        /// <summary>
        /// Like AxisX, a bare auto-property with no explicit backing field.
        /// </summary>
        public string AxisY { get; set; }


        private string _Error;

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error
        {
            set { _Error = value; }
            get { return _Error; }
        }

    }
}
