/*
 * Lists the options for four-digit narrowing, using the same group prefixes and Description labels
 * as ENarrow3D but with different ranges and extra XinTai shapes. Values are implicit from Null at
 * 0, and because the groups are sized differently, a member name shared with ENarrow3D does not
 * share its number. Num_1 is 18 here and 20 there, so casting an integer from one enum to the
 * other changes its meaning. Label text again repeats across groups.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrow4D
    {
        Null,
        /// <summary>
        /// HeWei_0 through HeWei_9 take values 1 to 10, the same as in ENarrow3D.
        /// </summary>
        [System.ComponentModel.Description("0")]HeWei_0,
        [System.ComponentModel.Description("1")]HeWei_1,
        [System.ComponentModel.Description("2")]HeWei_2,
        [System.ComponentModel.Description("3")]HeWei_3,
        [System.ComponentModel.Description("4")]HeWei_4,
        [System.ComponentModel.Description("5")]HeWei_5,
        [System.ComponentModel.Description("6")]HeWei_6,
        [System.ComponentModel.Description("7")]HeWei_7,
        [System.ComponentModel.Description("8")]HeWei_8,
        [System.ComponentModel.Description("9")]HeWei_9,
        /// <summary>
        /// KuaDu runs from 3 to 9 here, seven members at values 11 to 17.
        /// </summary>
        [System.ComponentModel.Description("3")]KuaDu_3,
        [System.ComponentModel.Description("4")]KuaDu_4,
        [System.ComponentModel.Description("5")]KuaDu_5,
        [System.ComponentModel.Description("6")]KuaDu_6,
        [System.ComponentModel.Description("7")]KuaDu_7,
        [System.ComponentModel.Description("8")]KuaDu_8,
        [System.ComponentModel.Description("9")]KuaDu_9,
        /// <summary>
        /// Num_1 through Num_38 take values 18 to 55, so each value is the label plus 17.
        /// </summary>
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
        [System.ComponentModel.Description("12")]Num_12,
        [System.ComponentModel.Description("13")]Num_13,
        [System.ComponentModel.Description("14")]Num_14,
        [System.ComponentModel.Description("15")]Num_15,
        [System.ComponentModel.Description("16")]Num_16,
        [System.ComponentModel.Description("17")]Num_17,
        [System.ComponentModel.Description("18")]Num_18,
        [System.ComponentModel.Description("19")]Num_19,
        [System.ComponentModel.Description("20")]Num_20,
        [System.ComponentModel.Description("21")]Num_21,
        [System.ComponentModel.Description("22")]Num_22,
        [System.ComponentModel.Description("23")]Num_23,
        [System.ComponentModel.Description("24")]Num_24,
        [System.ComponentModel.Description("25")]Num_25,
        [System.ComponentModel.Description("26")]Num_26,
        [System.ComponentModel.Description("27")]Num_27,
        [System.ComponentModel.Description("28")]Num_28,
        [System.ComponentModel.Description("29")]Num_29,
        [System.ComponentModel.Description("30")]Num_30,
        [System.ComponentModel.Description("31")]Num_31,
        [System.ComponentModel.Description("32")]Num_32,
        [System.ComponentModel.Description("33")]Num_33,
        [System.ComponentModel.Description("34")]Num_34,
        [System.ComponentModel.Description("35")]Num_35,
        [System.ComponentModel.Description("36")]Num_36,
        [System.ComponentModel.Description("37")]Num_37,
        [System.ComponentModel.Description("38")]Num_38,
        /// <summary>
        /// Each ratio label has two parts that add up to 4; DaXiaoBi takes 56 to 60, JiOuBi 61 to
        /// 65 and ZhiHeBi 66 to 70.
        /// </summary>
        [System.ComponentModel.Description("0:4")]DaXiaoBi_04,
        [System.ComponentModel.Description("1:3")]DaXiaoBi_13,
        [System.ComponentModel.Description("2:2")]DaXiaoBi_22,
        [System.ComponentModel.Description("3:1")]DaXiaoBi_31,
        [System.ComponentModel.Description("4:0")]DaXiaoBi_40,
        [System.ComponentModel.Description("0:4")]JiOuBi_04,
        [System.ComponentModel.Description("1:3")]JiOuBi_13,
        [System.ComponentModel.Description("2:2")]JiOuBi_22,
        [System.ComponentModel.Description("3:1")]JiOuBi_31,
        [System.ComponentModel.Description("4:0")]JiOuBi_40,
        [System.ComponentModel.Description("0:4")]ZhiHeBi_04,
        [System.ComponentModel.Description("1:3")]ZhiHeBi_13,
        [System.ComponentModel.Description("2:2")]ZhiHeBi_22,
        [System.ComponentModel.Description("3:1")]ZhiHeBi_31,
        [System.ComponentModel.Description("4:0")]ZhiHeBi_40,
        /// <summary>
        /// The suffixes are L0, L2, L3 and L4 with no L1, at values 71 to 74.
        /// </summary>
        [System.ComponentModel.Description("0连号")]LianHao_L0,
        [System.ComponentModel.Description("2连号")]LianHao_L2,
        [System.ComponentModel.Description("3连号")]LianHao_L3,
        [System.ComponentModel.Description("4连号")]LianHao_L4,
        /// <summary>
        /// The six XinTai members take values 75 to 80 and are the last in the enum.
        /// </summary>
        [System.ComponentModel.Description("凸形号")]XinTai_TuXin,
        [System.ComponentModel.Description("凹形号")]XinTai_OuXin,
        [System.ComponentModel.Description("N形号")]XinTai_NXin,
        /// <summary>
        /// The label starts with the Cyrillic letter И, not a Latin character, so text that matches
        /// or builds this label must use that exact character.
        /// </summary>
        [System.ComponentModel.Description("И形号")]XinTai_FanNXin,
        [System.ComponentModel.Description("上山号")]XinTai_123,
        [System.ComponentModel.Description("下山号")]XinTai_321,
    }
}
