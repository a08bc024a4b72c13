/*
 * Lists position choices for plan tests, each with a Description label and an AnalyPosition string
 * of comma-separated positions from 1 to 5. The ZhiXian block comes first, then the DinMa_DinWei
 * block, then DinMa_BuDinWei, which repeats the ZhiXian position strings in the same order.
 * Several members share a position string, so the string alone does not identify a member.
 */
using System;

namespace Quavitor.Safes.EnumTypes
{
    public enum EPlanTestPosition
    {
        /// <summary>
        /// Null has an empty label and the position string "0", outside the 1 to 5 range that every
        /// other member uses.
        /// </summary>
        [System.ComponentModel.Description("")]
        [AnalyPosition("0")]
        Null,
        [System.ComponentModel.Description("前二")]
        [AnalyPosition("1,2")]
        ZhiXian_ErMin_12,
        [System.ComponentModel.Description("后二")]
        [AnalyPosition("4,5")]
        ZhiXian_ErMin_45,
        [System.ComponentModel.Description("前三")]
        [AnalyPosition("1,2,3")]
        ZhiXian_SanMin_123,
        [System.ComponentModel.Description("中三")]
        [AnalyPosition("2,3,4")]
        ZhiXian_SanMin_234,
        [System.ComponentModel.Description("后三")]
        [AnalyPosition("3,4,5")]
        ZhiXian_SanMin_345,
        [System.ComponentModel.Description("前四")]
        [AnalyPosition("1,2,3,4")]
        ZhiXian_SiMin_1234,
        /// <summary>
        /// This member's position string is "2,3,4,5", the same as DinMa_BuDinWei_HouSi, and its
        /// label is 后四.
        /// </summary>
        [System.ComponentModel.Description("后四")]
        [AnalyPosition("2,3,4,5")]
        ZhiXian_SiMin_3445,
        [System.ComponentModel.Description("五位")]
        [AnalyPosition("1,2,3,4,5")]
        ZhiXian_WuMin_12345,
        /// <summary>
        /// DinMa_DinWei lists all five positions, as ZhiXian_WuMin_12345 and DinMa_BuDinWei_WuWei
        /// do; DinMa_DinWei_1 to DinMa_DinWei_5 below each list only the position in their suffix.
        /// </summary>
        [System.ComponentModel.Description("定位胆")]
        [AnalyPosition("1,2,3,4,5")]
        DinMa_DinWei,
        [System.ComponentModel.Description("第一位")]
        [AnalyPosition("1")]
        DinMa_DinWei_1,
        [System.ComponentModel.Description("第二位")]
        [AnalyPosition("2")]
        DinMa_DinWei_2,
        [System.ComponentModel.Description("第三位")]
        [AnalyPosition("3")]
        DinMa_DinWei_3,
        [System.ComponentModel.Description("第四位")]
        [AnalyPosition("4")]
        DinMa_DinWei_4,
        [System.ComponentModel.Description("第五位")]
        [AnalyPosition("5")]
        DinMa_DinWei_5,
        /// <summary>
        /// The eight DinMa_BuDinWei members take values 15 to 22 and pair one-to-one with ZhiXian
        /// values 1 to 8, so subtracting 14 gives the ZhiXian member with the same positions;
        /// QianEr at 15 maps to ZhiXian_ErMin_12 at 1.
        /// </summary>
        [System.ComponentModel.Description("前二胆码")]
        [AnalyPosition("1,2")]
        DinMa_BuDinWei_QianEr,
        [System.ComponentModel.Description("后二胆码")]
        [AnalyPosition("4,5")]
        DinMa_BuDinWei_HouEr,
        [System.ComponentModel.Description("前三胆码")]
        [AnalyPosition("1,2,3")]
        DinMa_BuDinWei_QianSan,
        [System.ComponentModel.Description("中三胆码")]
        [AnalyPosition("2,3,4")]
        DinMa_BuDinWei_ZhongSan,
        [System.ComponentModel.Description("后三胆码")]
        [AnalyPosition("3,4,5")]
        DinMa_BuDinWei_HouSan,
        [System.ComponentModel.Description("前四胆码")]
        [AnalyPosition("1,2,3,4")]
        DinMa_BuDinWei_QianSi,
        [System.ComponentModel.Description("后四胆码")]
        [AnalyPosition("2,3,4,5")]
        DinMa_BuDinWei_HouSi,
        [System.ComponentModel.Description("五位胆码")]
        [AnalyPosition("1,2,3,4,5")]
        DinMa_BuDinWei_WuWei,
    }
}
