/*
 * Names four tool kinds after Null, which holds 0 as the unset value.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum EToolType
    {
        Null,
        LotteryCalc,
        LotteryPushCalc,
        LotteryProbaCalc,
        LotterySplit,
    }
}
