/*
 * Pairs a plan-test option enum with a copy of its SChoicePlanTestGroup, giving each option its
 * own group state.
 */
namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// SChoicePlanTest
    /// </summary>
    public struct SChoicePlanTest
    {
        private Quavitor.Safes.EnumTypes.EChoicePlanTestItem _Name;

        /// <summary>
        /// 选项名
        /// </summary>
        public Quavitor.Safes.EnumTypes.EChoicePlanTestItem Name
        {
            set { _Name = value; }
            get { return _Name; }
        }


        /// <summary>
        /// Returned by value, so set IsOpenGroup on a local copy and assign the whole group back.
        /// </summary>
        private SChoicePlanTestGroup _GroupItem;

        /// <summary>
        /// 所属组项
        /// </summary>
        public SChoicePlanTestGroup GroupItem
        {
            set { _GroupItem = value; }
            get { return _GroupItem; }
        }

    }
}
