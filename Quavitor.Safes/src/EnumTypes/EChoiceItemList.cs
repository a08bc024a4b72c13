/*
 * Catalogues the selectable analysis items and their groups as attribute-tagged enum members with
 * no logic of their own. Each EChoiceItemList member carries four kinds of data: an AnalyPosition
 * string of comma-separated 1-based draw positions, an AnalyDefaultSetUp string of three
 * underscore-joined numbers, and a Description display label; some also carry a TipMessage that
 * states the rule in words. Every EChoiceItemList_Group name equals the name prefix of some item,
 * such as DinWeiDan or RuShou, and every item prefix has a group. The two enums are declared in
 * different orders, so their integer values do not correspond. The attribute data can only be read
 * through reflection on the enum fields.
 */
namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 选号，选球类别
    /// </summary>
    public enum EChoiceItemList
    {
        #region 11项定位胆系列

        /// <summary>
        /// 第一位
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("11_5_3")]
        [System.ComponentModel.Description("第1位")]
        DinWeiDan_1,
        /// <summary>
        /// 第二位
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("11_5_3")]
        [System.ComponentModel.Description("第2位")]
        DinWeiDan_2,
        /// <summary>
        /// 第三位
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("11_5_3")]
        [System.ComponentModel.Description("第3位")]
        DinWeiDan_3,
        /// <summary>
        /// 第四位
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("11_5_3")]
        [System.ComponentModel.Description("第4位")]
        DinWeiDan_4,
        /// <summary>
        /// 第五位
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("11_5_3")]
        [System.ComponentModel.Description("第5位")]
        DinWeiDan_5,

        #endregion 定位胆系列

        #region 11项不定位(胆)系列

        /// <summary>
        /// 前二定位
        /// </summary>
        [AnalyPosition("1,2"), AnalyDefaultSetUp("11_3_3")]
        [System.ComponentModel.Description("前二胆码")]
        BuDinWeiDan_12,
        /// <summary>
        /// 后二定位
        /// </summary>
        [AnalyPosition("4,5"), AnalyDefaultSetUp("11_3_3")]
        [System.ComponentModel.Description("后二胆码")]
        BuDinWeiDan_45,

        /// <summary>
        /// 前三胆码
        /// </summary>
        [AnalyPosition("1,2,3"), AnalyDefaultSetUp("11_2_3")]
        [System.ComponentModel.Description("前三胆码")]
        BuDinWeiDan_123,

        /// <summary>
        /// 中三胆码
        /// </summary>
        [AnalyPosition("2,3,4"), AnalyDefaultSetUp("11_2_3")]
        [System.ComponentModel.Description("中三胆码")]
        BuDinWeiDan_234,

        /// <summary>
        /// 后三胆码
        /// </summary>
        [AnalyPosition("3,4,5"), AnalyDefaultSetUp("11_2_3")]
        [System.ComponentModel.Description("后三胆码")]
        BuDinWeiDan_345,

        /// <summary>
        /// 前四胆码
        /// </summary>
        [AnalyPosition("1,2,3,4"), AnalyDefaultSetUp("11_2_2")]
        [System.ComponentModel.Description("前四胆码")]
        BuDinWeiDan_1234,

        /// <summary>
        /// 后四胆码
        /// </summary>
        [AnalyPosition("2,3,4,5"), AnalyDefaultSetUp("11_2_2")]
        [System.ComponentModel.Description("后四胆码")]
        BuDinWeiDan_2345,

        /// <summary>
        /// 不定位五位
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_1_3")]
        [System.ComponentModel.Description("五位胆码")]
        BuDinWeiDan_12345,

        #endregion 不定位(胆)系列

        #region 任选复式系列

        /// <summary>
        /// 任选一中一
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_1_3")]
        [System.ComponentModel.Description("任选1")]
        RenXian_1,

        /// <summary>
        /// 任选二中二
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_4_3")]
        [System.ComponentModel.Description("任选2")]
        RenXian_2,

        /// <summary>
        /// 任选三中三
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_6_3")]
        [System.ComponentModel.Description("任选3")]
        RenXian_3,

        /// <summary>
        /// 任选四中四
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_8_3")]
        [System.ComponentModel.Description("任选4")]
        RenXian_4,

        /// <summary>
        /// 任选五中五
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_10_3")]
        [System.ComponentModel.Description("任选5")]
        RenXian_5,


        #endregion 任选复式系列

        #region 2项总和系列

        /// <summary>
        /// 和值大小
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("和大：总和值为30-45，和小：总和值为15-29")]
        [System.ComponentModel.Description("和值大小")]
        ZongHe_HeDaXiao,
        /// <summary>
        /// 和值单双
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("和单：总和值为单数，和双：总和值为双数")]
        [System.ComponentModel.Description("和值单双")]
        ZongHe_HeDanShuang,
        /// <summary>
        /// 和尾大小
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("尾大：总和值尾数为0-4，尾小：总和值尾数为5-9")]
        [System.ComponentModel.Description("和尾大小")]
        ZongHe_WeiDaXiao,

        #endregion

        #region 8项龙虎系列

        /// <summary>
        /// 第1位与第5位号码的龙虎和比较
        /// </summary>
        [AnalyPosition("1,5"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("龙：第1位>第5位，虎：第1位<第5位")]
        [System.ComponentModel.Description("龙虎")]
        LongHu_LongHu,

        #endregion 龙虎系列

        #region 10项大小系列

        /// <summary>
        /// 第1位大小
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("小:1-5，大：6-11")]
        [System.ComponentModel.Description("第1位大小")]
        DaXiao_1,
        /// <summary>
        /// 第2位大小
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("小:1-5，大：6-11")]
        [System.ComponentModel.Description("第2位大小")]
        DaXiao_2,
        /// <summary>
        /// 第3位大小
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("小:1-5，大：6-11")]
        [System.ComponentModel.Description("第3位大小")]
        DaXiao_3,
        /// <summary>
        /// 第4位大小
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("小:1-5，大：6-11")]
        [System.ComponentModel.Description("第4位大小")]
        DaXiao_4,
        /// <summary>
        /// 第5位大小
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("小:1-5，大：6-11")]
        [System.ComponentModel.Description("第5位大小")]
        DaXiao_5,

        #endregion 大小系列

        #region 10项单双系列

        /// <summary>
        /// 第1位单双
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("2_1_3")]
        [System.ComponentModel.Description("第1位单双")]
        DanShuang_1,
        /// <summary>
        /// 第2位单双
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("2_1_3")]
        [System.ComponentModel.Description("第2位单双")]
        DanShuang_2,
        /// <summary>
        /// 第3位单双
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("2_1_3")]
        [System.ComponentModel.Description("第3位单双")]
        DanShuang_3,
        /// <summary>
        /// 第4位单双
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("2_1_3")]
        [System.ComponentModel.Description("第4位单双")]
        DanShuang_4,
        /// <summary>
        /// 第5位单双
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("2_1_3")]
        [System.ComponentModel.Description("第5位单双")]
        DanShuang_5,

        #endregion 单双系列

        #region 10项质合系列

        /// <summary>
        /// 第1位质合
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [System.ComponentModel.Description("第1位质合")]
        ZhiHe_1,
        /// <summary>
        /// 第2位质合
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [System.ComponentModel.Description("第2位质合")]
        ZhiHe_2,
        /// <summary>
        /// 第3位质合
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [System.ComponentModel.Description("第3位质合")]
        ZhiHe_3,
        /// <summary>
        /// 第4位质合
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [System.ComponentModel.Description("第4位质合")]
        ZhiHe_4,
        /// <summary>
        /// 第5位质合
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("2_1_3")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [System.ComponentModel.Description("第5位质合")]
        ZhiHe_5,

        #endregion 质合系列

        #region 11项定组直系列

        /// <summary>
        /// 二星直选
        /// </summary>
        [AnalyPosition("1,2"), AnalyDefaultSetUp("11_8_3")]
        [System.ComponentModel.Description("前二")]
        DinZouZhiXian_12,

        /// <summary>
        /// 后二星
        /// </summary>
        [AnalyPosition("4,5"), AnalyDefaultSetUp("11_8_3")]
        [System.ComponentModel.Description("后二")]
        DinZouZhiXian_45,

        /// <summary>
        /// 前三直选
        /// </summary>
        [AnalyPosition("1,2,3"), AnalyDefaultSetUp("11_9_3")]
        [System.ComponentModel.Description("前三")]
        DinZouZhiXian_123,

        /// <summary>
        /// 中三约定
        /// </summary>
        [AnalyPosition("2,3,4"), AnalyDefaultSetUp("11_9_3")]
        [System.ComponentModel.Description("中三")]
        DinZouZhiXian_234,

        /// <summary>
        /// 后三星
        /// </summary>
        [AnalyPosition("3,4,5"), AnalyDefaultSetUp("11_9_3")]
        [System.ComponentModel.Description("后三")]
        DinZouZhiXian_345,

        /// <summary>
        /// 前四直选
        /// </summary>
        [AnalyPosition("1,2,3,4"), AnalyDefaultSetUp("11_10_2")]
        [System.ComponentModel.Description("前四")]
        DinZouZhiXian_1234,

        /// <summary>
        /// 后四直选
        /// </summary>
        [AnalyPosition("2,3,4,5"), AnalyDefaultSetUp("11_10_2")]
        [System.ComponentModel.Description("后四")]
        DinZouZhiXian_2345,

        /// <summary>
        /// 五星直选
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("11_10_3")]
        [System.ComponentModel.Description("五位")]
        DinZouZhiXian_12345,
        #endregion 组选系列

        #region 20项和值系列

        /// <summary>
        /// 前二和直选
        /// </summary>
        [AnalyPosition("1,2"), AnalyDefaultSetUp("21_8_3")]
        [System.ComponentModel.Description("前二和值")]
        HeZhi_12,
        /// <summary>
        /// 后二和直选
        /// </summary>
        [AnalyPosition("4,5"), AnalyDefaultSetUp("21_8_3")]
        [System.ComponentModel.Description("后二和值")]
        HeZhi_45,

        /// <summary>
        /// 前三和直选
        /// </summary>
        [AnalyPosition("1,2,3"), AnalyDefaultSetUp("30_12_3")]
        [System.ComponentModel.Description("前三和值")]
        HeZhi_123,

        /// <summary>
        /// 中三和直选
        /// </summary>
        [AnalyPosition("2,3,4"), AnalyDefaultSetUp("30_12_3")]
        [System.ComponentModel.Description("中三和值")]
        HeZhi_234,

        /// <summary>
        /// 后三和直选
        /// </summary>
        [AnalyPosition("3,4,5"), AnalyDefaultSetUp("30_12_3")]
        [System.ComponentModel.Description("后三和值")]
        HeZhi_345,

        /// <summary>
        /// 前四和直选
        /// </summary>
        [AnalyPosition("1,2,3,4"), AnalyDefaultSetUp("38_18_3")]
        [System.ComponentModel.Description("前四和值")]
        HeZhi_1234,

        /// <summary>
        /// 后四和直选
        /// </summary>
        [AnalyPosition("2,3,4,5"), AnalyDefaultSetUp("38_18_3")]
        [System.ComponentModel.Description("后四和值")]
        HeZhi_2345,

        /// <summary>
        /// 五位和直选
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("45_15_3")]
        [System.ComponentModel.Description("总和值")]
        HeZhi_12345,

        #endregion 和值系列

        #region 20项和尾系列

        /// <summary>
        /// 前二和尾
        /// </summary>
        [AnalyPosition("1,2"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("前二和尾")]
        HeWei_12,
        /// <summary>
        /// 后二和尾
        /// </summary>
        [AnalyPosition("4,5"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("后二和尾")]
        HeWei_45,

        /// <summary>
        /// 前三和尾
        /// </summary>
        [AnalyPosition("1,2,3"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("前三和尾")]
        HeWei_123,

        /// <summary>
        /// 中三和尾
        /// </summary>
        [AnalyPosition("2,3,4"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("中三和尾")]
        HeWei_234,

        /// <summary>
        /// 后三和尾
        /// </summary>
        [AnalyPosition("3,4,5"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("后三和尾")]
        HeWei_345,

        /// <summary>
        /// 前四和尾
        /// </summary>
        [AnalyPosition("1,2,3,4"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("前四和尾")]
        HeWei_1234,

        /// <summary>
        /// 后四和尾
        /// </summary>
        [AnalyPosition("2,3,4,5"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("后四和尾")]
        HeWei_2345,

        /// <summary>
        /// 五位和尾
        /// </summary>
        [AnalyPosition("1,2,3,4,5"), AnalyDefaultSetUp("10_5_3")]
        [System.ComponentModel.Description("总和尾")]
        HeWei_12345,

        #endregion 和尾系列

        #region 15项012路系列

        /// <summary>
        /// Members from here to the end have no XML summary, so their Description text is the only
        /// label. LouSou_1 holds the integer 61 because 61 members precede it: 5 DinWeiDan, 8
        /// BuDinWeiDan, 5 RenXian, 3 ZongHe, 1 LongHu, 5 each of DaXiao, DanShuang and ZhiHe, and 8
        /// each of DinZouZhiXian, HeZhi and HeWei. Inserting any member above shifts this value and
        /// every later one by one, which matters to anything that keeps or compares the numbers.
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("3_2_2")]
        [System.ComponentModel.Description("第1位012路")]
        LouSou_1,
        /// <summary>
        /// Like the other 012-route items, this one reads a single position, so its AnalyPosition
        /// list holds one entry. Summed items such as HeZhi_123 list several, as in "1,2,3". All
        /// five 012-route items share the setup string "3_2_2" and differ only in the position
        /// digit, which in each case equals the number after the underscore in the member name.
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("3_2_2")]
        [System.ComponentModel.Description("第2位012路")]
        LouSou_2,
        /// <summary>
        /// Positions count from 1, as in EChoiceItemPositionAnaly, while ELotteryAnalyPosition uses
        /// "0" only for its Null member. So "3" means the third drawn number, which sits at index 2
        /// if the draw is held in a zero-based array.
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("3_2_2")]
        [System.ComponentModel.Description("第3位012路")]
        LouSou_3,
        /// <summary>
        /// The position string "4" is not unique. DinWeiDan_4, DaXiao_4, DanShuang_4, ZhiHe_4, this
        /// item and both RuShou_4 items carry it, so a search from position text back to a member
        /// finds seven matches. The setup string does not settle the choice either, since DaXiao_4,
        /// DanShuang_4 and ZhiHe_4 all share "2_1_3". Only the member itself identifies the item.
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("3_2_2")]
        [System.ComponentModel.Description("第4位012路")]
        LouSou_4,
        /// <summary>
        /// Description strings are distinct across all 76 members of this enum, unlike the
        /// AnalyPosition and AnalyDefaultSetUp values. The description is therefore the only
        /// attribute that maps back to exactly one member. A new item that reuses an existing label
        /// would make such a reverse lookup ambiguous.
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("3_2_2")]
        [System.ComponentModel.Description("第5位012路")]
        LouSou_5,

        #endregion 012路系列

        #region 30项余数除4,除5系列

        /// <summary>
        /// From here each position has two items, labelled by Description as the remainder on
        /// dividing by 4 and the remainder on dividing by 5. Both items of a pair read the same
        /// AnalyPosition and differ only in their setup strings, "4_2_3" and "5_3_3". Those strings
        /// recur unchanged for all five positions. This first item holds the value 66.
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("4_2_3")]
        [System.ComponentModel.Description("第1位除4余数")]
        RuShou_1_RuSi,
        /// <summary>
        /// Worked example of the labelled rule: balls run from 1 to 11 per the DaXiao tips. A 7 at
        /// position 1 gives 7 mod 4 = 3 for the item above and 7 mod 5 = 2 for this one. Over that
        /// ball range, divide-by-4 remainders span 0 to 3 and divide-by-5 remainders span 0 to 4.
        /// </summary>
        [AnalyPosition("1"), AnalyDefaultSetUp("5_3_3")]
        [System.ComponentModel.Description("第1位除5余数")]
        RuShou_1_RuWu,

        /// <summary>
        /// Items are ordered by position first and divisor second. While nothing is inserted above,
        /// the value for position p is 66 + 2×(p−1), plus 1 for the divide-by-5 item. Here p = 2
        /// with divisor 4 gives 66 + 2 + 0 = 68.
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("4_2_3")]
        [System.ComponentModel.Description("第2位除4余数")]
        RuShou_2_RuSi,
        /// <summary>
        /// The same formula with the divide-by-5 offset gives 66 + 2×(2−1) + 1 = 69. A ball of 10
        /// here yields remainder 0, so zero is a real outcome and not an empty marker.
        /// </summary>
        [AnalyPosition("2"), AnalyDefaultSetUp("5_3_3")]
        [System.ComponentModel.Description("第2位除5余数")]
        RuShou_2_RuWu,

        /// <summary>
        /// The default setup strings are literal copies rather than shared constants. Changing the
        /// divide-by-4 default therefore means editing all five RuSi attributes, this one included,
        /// whose value is 70.
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("4_2_3")]
        [System.ComponentModel.Description("第3位除4余数")]
        RuShou_3_RuSi,
        /// <summary>
        /// The member suffix pairs with the label: each _RuSi member carries "除4余数" and each _RuWu
        /// member carries "除5余数". A new pair should keep that match so the name and the displayed
        /// text agree. This member holds the value 71.
        /// </summary>
        [AnalyPosition("3"), AnalyDefaultSetUp("5_3_3")]
        [System.ComponentModel.Description("第3位除5余数")]
        RuShou_3_RuWu,

        /// <summary>
        /// Value 72 by the formula above (66 + 2×3). Ball 11 here gives 11 mod 4 = 3, the largest
        /// divide-by-4 remainder, while ball 8 gives 0.
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("4_2_3")]
        [System.ComponentModel.Description("第4位除4余数")]
        RuShou_4_RuSi,
        /// <summary>
        /// Value 73. Ball 11 gives 11 mod 5 = 1, and balls 5 and 10 both give 0. The divide-by-4
        /// item above splits the same draws differently, with 10 mod 4 = 2.
        /// </summary>
        [AnalyPosition("4"), AnalyDefaultSetUp("5_3_3")]
        [System.ComponentModel.Description("第4位除5余数")]
        RuShou_4_RuWu,

        /// <summary>
        /// Position 5 is the highest that any item names, and no AnalyPosition string in this enum
        /// goes below "1". Code that checks positions against the five drawn numbers therefore
        /// stays within 1 to 5 for every member. This member holds the value 74.
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("4_2_3")]
        [System.ComponentModel.Description("第5位除4余数")]
        RuShou_5_RuSi,
        /// <summary>
        /// Last member, value 75. Enum.GetValues returns all 76 members sorted by value, which here
        /// equals declaration order, so this item comes last in any list built that way.
        /// </summary>
        [AnalyPosition("5"), AnalyDefaultSetUp("5_3_3")]
        [System.ComponentModel.Description("第5位除5余数")]
        RuShou_5_RuWu,

        #endregion 余数除4,除5系列
    }

    /// <summary>
    /// 选号，选球类别组
    /// </summary>
    public enum EChoiceItemList_Group
    {
        /// <summary>
        /// 11项定位胆系列
        /// </summary>
        [System.ComponentModel.Description("定位胆系列")]
        DinWeiDan,

        /// <summary>
        /// 11项不定位(胆)系列
        /// </summary>
        [System.ComponentModel.Description("不定位胆系列")]
        BuDinWeiDan,

        /// <summary>
        /// 12项任选复式系列
        /// </summary>
        [System.ComponentModel.Description("任选系列")]
        RenXian,

        /// <summary>
        /// 11项定组直系列
        /// </summary>
        [System.ComponentModel.Description("组选系列")]
        DinZouZhiXian,

        /// <summary>
        /// 10项大小系列
        /// </summary>
        [System.ComponentModel.Description("大小系列")]
        DaXiao,

        /// <summary>
        /// 10项单双系列
        /// </summary>
        [System.ComponentModel.Description("单双系列")]
        DanShuang,

        /// <summary>
        /// 10项质合系列
        /// </summary>
        [System.ComponentModel.Description("质合系列")]
        ZhiHe,

        /// <summary>
        /// 15项012路系列
        /// </summary>
        [System.ComponentModel.Description("012路系列")]
        LouSou,

        /// <summary>
        /// 30项余数除4,除5系列
        /// </summary>
        [System.ComponentModel.Description("余数系列")]
        RuShou,

        /// <summary>
        /// 20项和值系列
        /// </summary>
        [System.ComponentModel.Description("和值系列")]
        HeZhi,

        /// <summary>
        /// 20项和尾系列
        /// </summary>
        [System.ComponentModel.Description("和尾系列")]
        HeWei,

        /// <summary>
        /// 8项龙虎系列
        /// </summary>
        [System.ComponentModel.Description("龙虎系列")]
        LongHu,

        /// <summary>
        /// 2项总和系列
        /// </summary>
        [System.ComponentModel.Description("总和系列")]
        ZongHe
    }
}
