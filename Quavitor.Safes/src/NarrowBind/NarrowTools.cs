namespace Quavitor.Safes.NarrowBind
{
    // The range tools: what NarrowAccessors fills and the matchers and range pages read.
    /// <summary>
    /// 新二范围
    /// </summary>
    public class NarrowTwo
    {
        /// <summary>
        /// There is no constructor, so every condition, including NarrowResult, is null until
        /// assigned. NarrowTwo has no ConnectNum properties, because with two positions the only
        /// pair is the whole number.
        /// </summary>
        public NarrowItem2D DinWei1 { get; set; }
        public NarrowItem2D DinWei2 { get; set; }
        public NarrowItem2D DanMa1 { get; set; }
        public NarrowItem2D DanMa2 { get; set; }
        public NumbersMatcItem DanZou1 { get; set; }
        public NumbersMatcItem DanZou2 { get; set; }
        public NarrowItem2D HeZhi { get; set; }
        public NarrowItem2D HeWei { get; set; }
        public NarrowItem2D KuaDu { get; set; }
        public NarrowItem2D LianHao { get; set; }
        public NarrowItem2D XinTai { get; set; }
        public NarrowItem2D DaXiao { get; set; }
        public NarrowItem2D JiOu { get; set; }
        public NarrowItem2D ZhiHe { get; set; }
        public NarrowItem2D LouSou { get; set; }
        public NarrowItem2D DaZhongXiao { get; set; }
        public NumberCompoundMatcItem FuShiPiPen1 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen2 { get; set; }
        /// <summary>
        /// Holds a reference. Tools that point at the same NarrowPublicResourceBind see each
        /// other's changes to ResourceHandle and the DaDi items.
        /// </summary>
        public NarrowPublicResourceBind ResourceBindBinds { get; set; }
        /// <summary>
        /// NarrowResults creates its own result list, but this property itself stays null until
        /// set.
        /// </summary>
        public NarrowResults NarrowResult { get; set; }
    }

    /// <summary>
    /// 新三范围
    /// </summary>
    public class NarrowThree
    {
        /// <summary>
        /// Each per-position condition has one numbered property per position: three DinWei and
        /// three DanMa here, all typed NarrowItem3D to match the tool's size.
        /// </summary>
        public NarrowItem3D DinWei1 { get; set; }
        public NarrowItem3D DinWei2 { get; set; }
        public NarrowItem3D DinWei3 { get; set; }
        public NarrowItem3D DanMa1 { get; set; }
        public NarrowItem3D DanMa2 { get; set; }
        public NarrowItem3D DanMa3 { get; set; }
        public NumbersMatcItem DanZou1 { get; set; }
        public NumbersMatcItem DanZou2 { get; set; }
        public NarrowItem3D HeZhi { get; set; }
        public NarrowItem3D HeWei { get; set; }
        public NarrowItem3D KuaDu { get; set; }
        public NarrowItem3D LianHao { get; set; }
        public NarrowItem3D XinTai { get; set; }
        public NarrowItem3D DaXiaoBi { get; set; }
        public NarrowItem3D JiOuBi { get; set; }
        public NarrowItem3D ZhiHeBi { get; set; }
        public NarrowItem3D DaXiao { get; set; }
        public NarrowItem3D JiOu { get; set; }
        public NarrowItem3D ZhiHe { get; set; }
        public NarrowItem3D LouSou { get; set; }
        public NumberCompoundMatcItem FuShiPiPen1 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen2 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen3 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen4 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen5 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen6 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen7 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen8 { get; set; }
        /// <summary>
        /// The suffix digits are 1-based position pairs. Three positions give 3 pairs (12, 13, 23),
        /// plus _All.
        /// </summary>
        public NarrowResourceNumItem ConnectNum2D_All { get; set; }
        public NarrowResourceNumItem ConnectNum2D_12 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_13 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_23 { get; set; }
        public NarrowPublicResourceBind ResourceBindBinds { get; set; }
        public NarrowResults NarrowResult { get; set; }
    }

    /// <summary>
    /// 新四范围
    /// </summary>
    public class NarrowFour
    {
        /// <summary>
        /// Same layout as NarrowThree for four positions, with four DanZou instead of two and six
        /// FuShiPiPen instead of eight.
        /// </summary>
        public NarrowItem4D DinWei1 { get; set; }
        public NarrowItem4D DinWei2 { get; set; }
        public NarrowItem4D DinWei3 { get; set; }
        public NarrowItem4D DinWei4 { get; set; }
        public NarrowItem4D DanMa1 { get; set; }
        public NarrowItem4D DanMa2 { get; set; }
        public NarrowItem4D DanMa3 { get; set; }
        public NarrowItem4D DanMa4 { get; set; }
        public NumbersMatcItem DanZou1 { get; set; }
        public NumbersMatcItem DanZou2 { get; set; }
        public NumbersMatcItem DanZou3 { get; set; }
        public NumbersMatcItem DanZou4 { get; set; }
        public NarrowItem4D HeZhi { get; set; }
        public NarrowItem4D HeWei { get; set; }
        public NarrowItem4D KuaDu { get; set; }
        public NarrowItem4D LianHao { get; set; }
        public NarrowItem4D XinTai { get; set; }
        public NarrowItem4D DaXiaoBi { get; set; }
        public NarrowItem4D JiOuBi { get; set; }
        public NarrowItem4D ZhiHeBi { get; set; }
        public NarrowItem4D ZiDaHaoMa { get; set; }
        public NarrowItem4D ZhongJianHaoMa { get; set; }
        public NarrowItem4D ZiXinHaoMa { get; set; }
        public NumberCompoundMatcItem FuShiPiPen1 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen2 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen3 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen4 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen5 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen6 { get; set; }
        /// <summary>
        /// Four positions give 4*3/2 = 6 pairs (_12 to _34) and 4 triples (_123 to _234). Each size
        /// also has _All.
        /// </summary>
        public NarrowResourceNumItem ConnectNum2D_All { get; set; }
        public NarrowResourceNumItem ConnectNum2D_12 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_13 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_14 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_23 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_24 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_34 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_All { get; set; }
        public NarrowResourceNumItem ConnectNum3D_123 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_124 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_134 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_234 { get; set; }
        public NarrowPublicResourceBind ResourceBindBinds { get; set; }
        public NarrowResults NarrowResult { get; set; }
    }

    /// <summary>
    /// 新五范围
    /// </summary>
    public class NarrowFive
    {
        /// <summary>
        /// Five positions give 10 pairs, 10 triples and 5 quads. Each combination is its own
        /// property, so the lists must stay complete and in ascending order.
        /// </summary>
        public NarrowItem5D DinWei1 { get; set; }
        public NarrowItem5D DinWei2 { get; set; }
        public NarrowItem5D DinWei3 { get; set; }
        public NarrowItem5D DinWei4 { get; set; }
        public NarrowItem5D DinWei5 { get; set; }
        public NarrowItem5D DanMa1 { get; set; }
        public NarrowItem5D DanMa2 { get; set; }
        public NarrowItem5D DanMa3 { get; set; }
        public NarrowItem5D DanMa4 { get; set; }
        public NarrowItem5D DanMa5 { get; set; }
        /// <summary>
        /// Only four DanZou for five positions, the same count as NarrowFour.
        /// </summary>
        public NumbersMatcItem DanZou1 { get; set; }
        public NumbersMatcItem DanZou2 { get; set; }
        public NumbersMatcItem DanZou3 { get; set; }
        public NumbersMatcItem DanZou4 { get; set; }
        public NarrowItem5D HeZhi { get; set; }
        public NarrowItem5D HeWei { get; set; }
        public NarrowItem5D KuaDu { get; set; }
        public NarrowItem5D LianHao { get; set; }
        public NarrowItem5D XinTai { get; set; }
        public NarrowItem5D DaXiaoBi { get; set; }
        public NarrowItem5D JiOuBi { get; set; }
        public NarrowItem5D ZhiHeBi { get; set; }
        public NarrowItem5D ZiDaHaoMa { get; set; }
        public NarrowItem5D ZhongJianHaoMa { get; set; }
        public NarrowItem5D ZiXinHaoMa { get; set; }
        public NumberCompoundMatcItem FuShiPiPen1 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen2 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen3 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen4 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen5 { get; set; }
        public NumberCompoundMatcItem FuShiPiPen6 { get; set; }
        /// <summary>
        /// Pairs run in ascending order by first digit, then second, from 12 through 45.
        /// </summary>
        public NarrowResourceNumItem ConnectNum2D_All { get; set; }
        public NarrowResourceNumItem ConnectNum2D_12 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_13 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_14 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_15 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_23 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_24 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_25 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_34 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_35 { get; set; }
        public NarrowResourceNumItem ConnectNum2D_45 { get; set; }
        /// <summary>
        /// Ten triples run from 123 through 345.
        /// </summary>
        public NarrowResourceNumItem ConnectNum3D_All { get; set; }
        public NarrowResourceNumItem ConnectNum3D_123 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_124 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_125 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_134 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_135 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_145 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_234 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_235 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_245 { get; set; }
        public NarrowResourceNumItem ConnectNum3D_345 { get; set; }
        /// <summary>
        /// Each quad drops one position: 2345 drops position 1 and 1234 drops position 5.
        /// </summary>
        public NarrowResourceNumItem ConnectNum4D_All { get; set; }
        public NarrowResourceNumItem ConnectNum4D_1234 { get; set; }
        public NarrowResourceNumItem ConnectNum4D_1235 { get; set; }
        public NarrowResourceNumItem ConnectNum4D_1245 { get; set; }
        public NarrowResourceNumItem ConnectNum4D_1345 { get; set; }
        public NarrowResourceNumItem ConnectNum4D_2345 { get; set; }
        public NarrowPublicResourceBind ResourceBindBinds { get; set; }
        public NarrowResults NarrowResult { get; set; }
    }
}
