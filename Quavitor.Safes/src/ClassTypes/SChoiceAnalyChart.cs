/*
 * Pairs an analysis-chart option enum with a copy of the group struct it belongs to, so each
 * option carries its own group state.
 */
namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// SChoiceAnalyChart
    /// </summary>
    public struct SChoiceAnalyChart
    {
        private Quavitor.Safes.EnumTypes.EChoiceAnalyChart _Name;

        /// <summary>
        /// 分析项
        /// </summary>
        public Quavitor.Safes.EnumTypes.EChoiceAnalyChart Name
        {
            set { _Name = value; }
            get { return _Name; }
        }


        /// <summary>
        /// A struct copy: editing it through one option leaves other options' groups unchanged.
        /// </summary>
        private SChoiceAnalyChartGroup _GroupItem;

        /// <summary>
        /// 所属组项
        /// </summary>
        public SChoiceAnalyChartGroup GroupItem
        {
            set { _GroupItem = value; }
            get { return _GroupItem; }
        }

    }
}
