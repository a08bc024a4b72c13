/*
 * Names the counts 0 to 11, each with its own number as the Description label.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrowNumMatc
    {
        /// <summary>
        /// With no Null member ahead of it, Num_0 is 0 and every Num_n has value n, unlike the
        /// offset Num groups in ENarrow3D, ENarrow4D and ENarrow5D.
        /// </summary>
        [System.ComponentModel.Description("0")]Num_0,
        [System.ComponentModel.Description("1")]Num_1,
        [System.ComponentModel.Description("2")]Num_2,
        [System.ComponentModel.Description("3")]Num_3,
        [System.ComponentModel.Description("4")]Num_4,
        [System.ComponentModel.Description("5")]Num_5,
        [System.ComponentModel.Description("6")]Num_6,
        [System.ComponentModel.Description("7")]Num_7,
        [System.ComponentModel.Description("8")]Num_8,
        [System.ComponentModel.Description("9")]Num_9,
        [System.ComponentModel.Description("10")]Num_10,
        [System.ComponentModel.Description("11")]Num_11,
    }
}
