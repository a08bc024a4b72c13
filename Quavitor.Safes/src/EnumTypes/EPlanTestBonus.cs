/*
 * Lists nine play types labelled through Description; with no Null member, the default value 0 is
 * DinWeiDan.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum EPlanTestBonus
    {
        [System.ComponentModel.Description("定位胆")]
        DinWeiDan,
        /// <summary>
        /// ZhiXian2 to ZhiXian5 take values 1 to 4, and BuDinWei2 to BuDinWei5 take 5 to 8.
        /// </summary>
        [System.ComponentModel.Description("二位直选")]
        ZhiXian2,
        [System.ComponentModel.Description("三位直选")]
        ZhiXian3,
        [System.ComponentModel.Description("四位直选")]
        ZhiXian4,
        [System.ComponentModel.Description("五位直选")]
        ZhiXian5,
        [System.ComponentModel.Description("二位不定位")]
        BuDinWei2,
        [System.ComponentModel.Description("三位不定位")]
        BuDinWei3,
        [System.ComponentModel.Description("四位不定位")]
        BuDinWei4,
        [System.ComponentModel.Description("五位不定位")]
        BuDinWei5,
    }
}
