namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// Selects whether a chart shows plain values or cold/heat as a multiple of the miss count.
    /// Number is 0 and is the default value.
    /// </summary>
    public enum EDataSost
    {

        /// <summary>
        /// 数值
        /// </summary>
        Number,

        /// <summary>
        /// 冷热(遗漏倍数)
        /// </summary>
        ColdHeat
    }
}
