/*
 * Labels the five digit places from 万位 on Num_1 down to 个位 on Num_5; with no Null member the
 * values are 0 to 4, one less than each suffix.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrowPositionMatc
    {
        [System.ComponentModel.Description("万位")]Num_1,
        [System.ComponentModel.Description("千位")]Num_2,
        [System.ComponentModel.Description("百位")]Num_3,
        [System.ComponentModel.Description("十位")]Num_4,
        [System.ComponentModel.Description("个位")]Num_5,
    }
}
