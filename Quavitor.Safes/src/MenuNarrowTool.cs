using System;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes
{
    /// <summary>
    /// 菜单-组合范围工具
    /// </summary>
    public class MenuNarrowTool
    {
        /// <summary>
        /// 使用的范围工具选择项变更
        /// </summary>
        public event EventHandler NarrowToolChoiceItemChanged;

        private ENarrowToolType p_NarrowToolChoiceItem;

        /// <summary>
        /// Same pattern as AppCore.UseToolChoiceItem: the sender of the event is the new
        /// ENarrowToolType value.
        /// </summary>
        public ENarrowToolType NarrowToolChoiceItem
        {
            get
            {
                return p_NarrowToolChoiceItem;
            }
            set
            {
                p_NarrowToolChoiceItem = value;
                if (NarrowToolChoiceItemChanged != null)
                    NarrowToolChoiceItemChanged(value, new EventArgs());
            }
        }
    }
}
