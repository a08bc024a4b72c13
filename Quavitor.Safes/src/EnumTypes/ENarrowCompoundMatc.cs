/*
 * Has no Null member, so each Num_n has value n and its label is n followed by "D", from "0D" at 0
 * to "5D" at 5.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrowCompoundMatc
    {
        [System.ComponentModel.Description("0D")]Num_0,
        [System.ComponentModel.Description("1D")]Num_1,
        [System.ComponentModel.Description("2D")]Num_2,
        [System.ComponentModel.Description("3D")]Num_3,
        [System.ComponentModel.Description("4D")]Num_4,
        [System.ComponentModel.Description("5D")]Num_5,
    }
}
