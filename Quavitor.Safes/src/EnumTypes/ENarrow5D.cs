/*
 * Lists the options for five-digit narrowing, keeping the prefix-and-Description pattern of the
 * three- and four-digit enums. It has a Num group that starts at 0 and ChongHao patterns instead
 * of HeWei and KuaDu. Values are implicit from Null at 0. XinTai comes before LianHao here, the
 * reverse of ENarrow3D and ENarrow4D, so group order is not shared across these enums.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrow5D
    {
        /// <summary>
        /// Null holding 0 pushes every Num member up by one, so Num_0 has value 1 rather than 0.
        /// </summary>
        Null,
        /// <summary>
        /// Num_0 through Num_45 take values 1 to 46; a cast such as (ENarrow5D)7 gives Num_6, not
        /// Num_7.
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
        [System.ComponentModel.Description("39")]Num_39,
        [System.ComponentModel.Description("40")]Num_40,
        [System.ComponentModel.Description("41")]Num_41,
        [System.ComponentModel.Description("42")]Num_42,
        [System.ComponentModel.Description("43")]Num_43,
        [System.ComponentModel.Description("44")]Num_44,
        [System.ComponentModel.Description("45")]Num_45,
        /// <summary>
        /// Each ratio label has two parts that add up to 5; DaXiaoBi takes 47 to 52, JiOuBi 53 to
        /// 58 and ZhiHeBi 59 to 64.
        /// </summary>
        [System.ComponentModel.Description("0:5")]DaXiaoBi_05,
        [System.ComponentModel.Description("1:4")]DaXiaoBi_14,
        [System.ComponentModel.Description("2:3")]DaXiaoBi_23,
        [System.ComponentModel.Description("3:2")]DaXiaoBi_32,
        [System.ComponentModel.Description("4:1")]DaXiaoBi_41,
        [System.ComponentModel.Description("5:0")]DaXiaoBi_50,
        [System.ComponentModel.Description("0:5")]JiOuBi_05,
        [System.ComponentModel.Description("1:4")]JiOuBi_14,
        [System.ComponentModel.Description("2:3")]JiOuBi_23,
        [System.ComponentModel.Description("3:2")]JiOuBi_32,
        [System.ComponentModel.Description("4:1")]JiOuBi_41,
        [System.ComponentModel.Description("5:0")]JiOuBi_50,
        [System.ComponentModel.Description("0:5")]ZhiHeBi_05,
        [System.ComponentModel.Description("1:4")]ZhiHeBi_14,
        [System.ComponentModel.Description("2:3")]ZhiHeBi_23,
        [System.ComponentModel.Description("3:2")]ZhiHeBi_32,
        [System.ComponentModel.Description("4:1")]ZhiHeBi_41,
        [System.ComponentModel.Description("5:0")]ZhiHeBi_50,
        /// <summary>
        /// XinTai here has W and M shapes and no TuXin or OuXin entries; its four members take
        /// values 65 to 68.
        /// </summary>
        [System.ComponentModel.Description("W形号")]XinTai_W,
        [System.ComponentModel.Description("M形号")]XinTai_M,
        [System.ComponentModel.Description("上山号")]XinTai_123,
        [System.ComponentModel.Description("下山号")]XinTai_321,
        /// <summary>
        /// LianHao_L0 through LianHao_L5 take values 69 to 73, again with no L1.
        /// </summary>
        [System.ComponentModel.Description("0连号")]LianHao_L0,
        [System.ComponentModel.Description("2连号")]LianHao_L2,
        [System.ComponentModel.Description("3连号")]LianHao_L3,
        [System.ComponentModel.Description("4连号")]LianHao_L4,
        [System.ComponentModel.Description("5连号")]LianHao_L5,
        /// <summary>
        /// The seven letter patterns cover each way to split five letters into groups of equal
        /// letters, 5, 4+1, 3+2, 3+1+1, 2+2+1, 2+1+1+1 and 1+1+1+1+1, at values 74 to 80.
        /// </summary>
        [System.ComponentModel.Description("AAAAA")]ChongHao_AAAAA,
        [System.ComponentModel.Description("AAAAB")]ChongHao_AAAAB,
        [System.ComponentModel.Description("AAABB")]ChongHao_AAABB,
        [System.ComponentModel.Description("AAABC")]ChongHao_AAABC,
        [System.ComponentModel.Description("AABBC")]ChongHao_AABBC,
        [System.ComponentModel.Description("AABCD")]ChongHao_AABCD,
        [System.ComponentModel.Description("ABCDE")]ChongHao_ABCDE,
    }
}
