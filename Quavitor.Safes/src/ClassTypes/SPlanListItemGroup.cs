/*
 * Names a plan-list group by enum and records whether it is expanded; CPlanListItem stores it by
 * value in GroupItem.
 */
namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// SPlanListItemGroup
    /// </summary>
    public struct SPlanListItemGroup
    {
        /// <summary>
        /// False by default, and each copy tracks its own flag.
        /// </summary>
        private bool _IsOpenGroup;

        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsOpenGroup
        {
            set { _IsOpenGroup = value; }
            get { return _IsOpenGroup; }
        }


        private Quavitor.Safes.EnumTypes.EChoiceItemList_Group _GroupName;

        /// <summary>
        /// 组名称
        /// </summary>
        public Quavitor.Safes.EnumTypes.EChoiceItemList_Group GroupName
        {
            set { _GroupName = value; }
            get { return _GroupName; }
        }

    }
}
