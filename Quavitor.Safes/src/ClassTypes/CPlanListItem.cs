/*
 * Holds one plan-list entry: an enum option, a copy of its group struct and an unchecked string
 * filter.
 */
namespace Quavitor.Safes.ClassTypes
{
    /// <summary>
    /// CPlanListItem
    /// </summary>
    public class CPlanListItem
    {
        private Quavitor.Safes.EnumTypes.EChoiceItemList _Name;

        /// <summary>
        /// 选项名
        /// </summary>
        public Quavitor.Safes.EnumTypes.EChoiceItemList Name
        {
            set { _Name = value; }
            get { return _Name; }
        }


        private SPlanListItemGroup _GroupItem;

        /// <summary>
        /// 所属组项
        /// </summary>
        public SPlanListItemGroup GroupItem
        {
            // The group is a struct copied on each get and set, so change IsOpenGroup on a copy
            // and assign it back.
            set { _GroupItem = value; }
            get { return _GroupItem; }
        }


        private string _IsKill;

        /// <summary>
        /// 反杀模式过滤
        /// </summary>
        public string IsKill
        {
            set { _IsKill = value; }
            get { return _IsKill; }
        }

    }
}
