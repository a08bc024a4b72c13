/*
 * Names a plan-test option group by enum and records whether it is expanded; instances are copied
 * whole on assignment.
 */
namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// SChoicePlanTestGroup
    /// </summary>
    public struct SChoicePlanTestGroup
    {
        private bool _IsOpenGroup;

        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsOpenGroup
        {
            set { _IsOpenGroup = value; }
            get { return _IsOpenGroup; }
        }


        /// <summary>
        /// A default instance holds the enum value 0 here until it is set.
        /// </summary>
        private Quavitor.Safes.EnumTypes.EChoicePlanTestItem_Group _GroupName;

        /// <summary>
        /// 组名称
        /// </summary>
        public Quavitor.Safes.EnumTypes.EChoicePlanTestItem_Group GroupName
        {
            set { _GroupName = value; }
            get { return _GroupName; }
        }

    }
}
