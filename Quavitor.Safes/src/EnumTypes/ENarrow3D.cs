/*
 * Lists the named options for three-digit narrowing, each carrying a
 * System.ComponentModel.Description text as its display label. Members fall into groups marked by
 * the name prefix before the underscore, and the suffix after it usually repeats the label in
 * compact form. Every value is implicit and counts up from Null at 0, so adding, removing or
 * reordering a member shifts the number of each member after it. Label text repeats across groups;
 * for example "2" appears on HeWei_2, KuaDu_2 and Num_2, so a label is only unique together with
 * its prefix.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrow3D
    {
        /// <summary>
        /// Null takes value 0, which is also what default(ENarrow3D) and an unassigned field of
        /// this type yield, so it stays apart from every labelled member.
        /// </summary>
        Null,
        /// <summary>
        /// HeWei_0 through HeWei_9 take values 1 to 10, one above the digit in each label.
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
        /// This group starts at 2 rather than 0 and ends at 10, so KuaDu_2 has value 11 and
        /// KuaDu_10 has value 19.
        /// </summary>
        [System.ComponentModel.Description("2")]KuaDu_2,
        [System.ComponentModel.Description("3")]KuaDu_3,
        [System.ComponentModel.Description("4")]KuaDu_4,
        [System.ComponentModel.Description("5")]KuaDu_5,
        [System.ComponentModel.Description("6")]KuaDu_6,
        [System.ComponentModel.Description("7")]KuaDu_7,
        [System.ComponentModel.Description("8")]KuaDu_8,
        [System.ComponentModel.Description("9")]KuaDu_9,
        [System.ComponentModel.Description("10")]KuaDu_10,
        /// <summary>
        /// Num_1 through Num_30 take values 20 to 49, so each value is the label plus 19.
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
        /// <summary>
        /// The three ratio groups share the same four labels, "0:3" to "3:0", whose two parts
        /// always add up to 3; DaXiaoBi takes values 50 to 53, JiOuBi 54 to 57 and ZhiHeBi 58 to
        /// 61.
        /// </summary>
        [System.ComponentModel.Description("0:3")]DaXiaoBi_03,
        [System.ComponentModel.Description("1:2")]DaXiaoBi_12,
        [System.ComponentModel.Description("2:1")]DaXiaoBi_21,
        [System.ComponentModel.Description("3:0")]DaXiaoBi_30,
        [System.ComponentModel.Description("0:3")]JiOuBi_03,
        [System.ComponentModel.Description("1:2")]JiOuBi_12,
        [System.ComponentModel.Description("2:1")]JiOuBi_21,
        [System.ComponentModel.Description("3:0")]JiOuBi_30,
        [System.ComponentModel.Description("0:3")]ZhiHeBi_03,
        [System.ComponentModel.Description("1:2")]ZhiHeBi_12,
        [System.ComponentModel.Description("2:1")]ZhiHeBi_21,
        [System.ComponentModel.Description("3:0")]ZhiHeBi_30,
        /// <summary>
        /// These labels are Chinese words rather than the digit-plus-word form ENarrow4D and
        /// ENarrow5D use for the same member names, and there is no L1 member; the three take
        /// values 62 to 64.
        /// </summary>
        [System.ComponentModel.Description("不连")]LianHao_L0,
        [System.ComponentModel.Description("二连")]LianHao_L2,
        [System.ComponentModel.Description("三连")]LianHao_L3,
        [System.ComponentModel.Description("凸形号")]XinTai_TuXin,
        [System.ComponentModel.Description("凹形号")]XinTai_OuXin,
        [System.ComponentModel.Description("上山号")]XinTai_123,
        [System.ComponentModel.Description("下山号")]XinTai_321,
        /// <summary>
        /// In the DaXiao, JiOu and ZhiHe groups the three-digit suffix matches the label character
        /// by character, 1 for the first character of the pair (大, 奇, 质) and 0 for the second,
        /// running from 111 down to 000; DaXiao_111 is 69, JiOu_111 is 77 and ZhiHe_111 is 85.
        /// </summary>
        [System.ComponentModel.Description("大大大")]DaXiao_111,
        [System.ComponentModel.Description("大大小")]DaXiao_110,
        [System.ComponentModel.Description("大小大")]DaXiao_101,
        [System.ComponentModel.Description("大小小")]DaXiao_100,
        [System.ComponentModel.Description("小大大")]DaXiao_011,
        [System.ComponentModel.Description("小大小")]DaXiao_010,
        [System.ComponentModel.Description("小小大")]DaXiao_001,
        [System.ComponentModel.Description("小小小")]DaXiao_000,
        [System.ComponentModel.Description("奇奇奇")]JiOu_111,
        [System.ComponentModel.Description("奇奇偶")]JiOu_110,
        [System.ComponentModel.Description("奇偶奇")]JiOu_101,
        [System.ComponentModel.Description("奇偶偶")]JiOu_100,
        [System.ComponentModel.Description("偶奇奇")]JiOu_011,
        [System.ComponentModel.Description("偶奇偶")]JiOu_010,
        [System.ComponentModel.Description("偶偶奇")]JiOu_001,
        [System.ComponentModel.Description("偶偶偶")]JiOu_000,
        [System.ComponentModel.Description("质质质")]ZhiHe_111,
        [System.ComponentModel.Description("质质合")]ZhiHe_110,
        [System.ComponentModel.Description("质合质")]ZhiHe_101,
        [System.ComponentModel.Description("质合合")]ZhiHe_100,
        [System.ComponentModel.Description("合质质")]ZhiHe_011,
        [System.ComponentModel.Description("合质合")]ZhiHe_010,
        [System.ComponentModel.Description("合合质")]ZhiHe_001,
        [System.ComponentModel.Description("合合合")]ZhiHe_000,
        /// <summary>
        /// LouSou suffixes use only the digits 0, 1 and 2 and match their labels, giving 27
        /// combinations split into three blocks by first digit.
        /// </summary>
        [System.ComponentModel.Description("000")]LouSou_000,
        [System.ComponentModel.Description("001")]LouSou_001,
        [System.ComponentModel.Description("002")]LouSou_002,
        [System.ComponentModel.Description("010")]LouSou_010,
        [System.ComponentModel.Description("011")]LouSou_011,
        [System.ComponentModel.Description("012")]LouSou_012,
        [System.ComponentModel.Description("020")]LouSou_020,
        [System.ComponentModel.Description("021")]LouSou_021,
        [System.ComponentModel.Description("022")]LouSou_022,
        /// <summary>
        /// With this entry and HiddenItemB in place, the blocks starting at LouSou_000, LouSou_100
        /// and LouSou_200 sit at values 93, 103 and 113, exactly ten apart. Both entries share the
        /// label "HiddenItem", so a label lookup cannot tell them apart.
        /// </summary>
        [System.ComponentModel.Description("HiddenItem")]LouSou_HiddenItemA,
        [System.ComponentModel.Description("100")]LouSou_100,
        [System.ComponentModel.Description("101")]LouSou_101,
        [System.ComponentModel.Description("102")]LouSou_102,
        [System.ComponentModel.Description("110")]LouSou_110,
        [System.ComponentModel.Description("111")]LouSou_111,
        [System.ComponentModel.Description("112")]LouSou_112,
        [System.ComponentModel.Description("120")]LouSou_120,
        [System.ComponentModel.Description("121")]LouSou_121,
        [System.ComponentModel.Description("122")]LouSou_122,
        /// <summary>
        /// Like HiddenItemA, this entry sits in a block gap, putting LouSou_200 at 113, ten after
        /// LouSou_100 at 103.
        /// </summary>
        [System.ComponentModel.Description("HiddenItem")]LouSou_HiddenItemB,
        [System.ComponentModel.Description("200")]LouSou_200,
        [System.ComponentModel.Description("201")]LouSou_201,
        [System.ComponentModel.Description("202")]LouSou_202,
        [System.ComponentModel.Description("210")]LouSou_210,
        [System.ComponentModel.Description("211")]LouSou_211,
        [System.ComponentModel.Description("212")]LouSou_212,
        [System.ComponentModel.Description("220")]LouSou_220,
        [System.ComponentModel.Description("221")]LouSou_221,
        [System.ComponentModel.Description("222")]LouSou_222,      
    }
}
