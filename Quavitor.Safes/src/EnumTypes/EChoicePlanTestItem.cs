namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 计划测试项(玩法混合)
    /// </summary>
    public enum EChoicePlanTestItem
    {
        /// <summary>
        /// 二位直选
        /// </summary>
        [System.ComponentModel.Description("二位直选")]
        ZhiXian_ErMin,

        /// <summary>
        /// 三位直选
        /// </summary>
        [System.ComponentModel.Description("三位直选")]
        ZhiXian_SanMin,

        /// <summary>
        /// 四位直选
        /// </summary>
        [System.ComponentModel.Description("四位直选")]
        ZhiXian_SiMin,

        /// <summary>
        /// 五位直选
        /// </summary>
        [System.ComponentModel.Description("五位直选")]
        ZhiXian_WuMin,

        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("定位胆")]
        DinMa_DinWei,

        /// <summary>
        /// 不定位胆
        /// </summary>
        [System.ComponentModel.Description("不定位胆")]
        DinMa_BuDinWei,

        /// <summary>
        /// 自定义群发内容
        /// </summary>
        [System.ComponentModel.Description("自定义群发内容")]
        ZiDinYi_ChuiFa,
    }

    /// <summary>
    /// Groups for the plan test items. Each group name matches the prefix before the underscore in
    /// the EChoicePlanTestItem member names, such as ZhiXian or DinMa.
    /// </summary>
    public enum EChoicePlanTestItem_Group
    {
        /// <summary>
        /// 直选系列
        /// </summary>
        [System.ComponentModel.Description("直选系列")]
        ZhiXian,

        /// <summary>
        /// 胆码系列
        /// </summary>
        [System.ComponentModel.Description("胆码系列")]
        DinMa,

        /// <summary>
        /// 定义系列
        /// </summary>
        [System.ComponentModel.Description("自定义")]
        ZiDinYi,
    }


}
