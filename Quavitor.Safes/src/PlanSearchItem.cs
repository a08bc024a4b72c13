using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes
{
    /// <summary>
    /// 计划搜索的一项条件
    /// </summary>
    public class PlanSearchItem
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsUse { get; set; }
        /// <summary>
        /// 比较方式
        /// </summary>
        public EPlanSearchOption Option { get; set; }
        /// <summary>
        /// 比较值
        /// </summary>
        public int Values { get; set; }
    }
}
