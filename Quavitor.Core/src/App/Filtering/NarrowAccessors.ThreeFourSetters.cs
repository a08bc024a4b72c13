/*
 * Gives loosely typed access to the properties of three filter settings objects, NarrowThree,
 * NarrowFour and NarrowFive, so that callers holding only object references can read and write
 * them. Each Get…Project method returns one shared instance held as a static member of
 * Quavitor.Safes.App. Each Set… method casts its first argument to the settings class and its
 * second argument to the slot's item type, then assigns the property. Because of the uniform
 * signatures, the setters fit Action<object, object>, the project getters fit Func<object> and the
 * ResourceBindBinds getters fit Func<object, object>. Type checking happens only at run time, when
 * the casts run.
 */
namespace AppFiltering
{
    partial class NarrowAccessors
    {
        /// <summary>
        /// Reads Quavitor.Safes.App.NarrowThreeProject on every call, so if that member is
        /// reassigned, the next call returns the new value. The result is typed as object, and
        /// callers must cast it before using any NarrowThree member.
        /// </summary>
        internal static object GetNarrowThreeProject()
        {
            return Quavitor.Safes.App.NarrowThreeProject;
        }
        /// <summary>
        /// Every setter in this class works the same way. C# evaluates the target cast before the
        /// value cast, so an a that is not a NarrowThree throws InvalidCastException before i is
        /// looked at. A null a passes the cast but throws NullReferenceException when the property
        /// is assigned. Assigning through the cast is only legal because NarrowThree is a reference
        /// type, so the change lands on the caller's instance rather than on a copy.
        /// </summary>
        internal static void SetNarrowThreeDinWei1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DinWei1 = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// DinWei1, DinWei2 and DinWei3 differ only in the property they write, and all three take
        /// a NarrowItem3D.
        /// </summary>
        internal static void SetNarrowThreeDinWei2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DinWei2 = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// The cast checks only the type, so a NarrowItem3D meant for DinWei1 goes into DinWei3
        /// without any error if the wrong setter is called.
        /// </summary>
        internal static void SetNarrowThreeDinWei3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DinWei3 = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// DanMa1 to DanMa3 take the same NarrowItem3D type as the DinWei slots, so a value built
        /// for one of these groups also fits the other.
        /// </summary>
        internal static void SetNarrowThreeDanMa1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DanMa1 = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeDanMa2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DanMa2 = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeDanMa3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DanMa3 = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// The DanZou slots take a NumbersMatcItem instead. A value is accepted only if it is that
        /// type or derives from it, and anything else throws InvalidCastException.
        /// </summary>
        internal static void SetNarrowThreeDanZou1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DanZou1 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)i;
        }
        /// <summary>
        /// NarrowThree has two DanZou setters here, while the NarrowFour group further down has
        /// four.
        /// </summary>
        internal static void SetNarrowThreeDanZou2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DanZou2 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)i;
        }
        /// <summary>
        /// From HeZhi through LouSou, every NarrowThree slot takes a NarrowItem3D again.
        /// </summary>
        internal static void SetNarrowThreeHeZhi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).HeZhi = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeHeWei(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).HeWei = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeKuaDu(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).KuaDu = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// LianHao and XinTai use the same cast and assignment as HeZhi, HeWei and KuaDu above.
        /// </summary>
        internal static void SetNarrowThreeLianHao(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).LianHao = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeXinTai(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).XinTai = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// The three …Bi setters here (DaXiaoBi, JiOuBi, ZhiHeBi) are distinct from the plain
        /// DaXiao, JiOu and ZhiHe setters below, even though they share a value type.
        /// </summary>
        internal static void SetNarrowThreeDaXiaoBi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DaXiaoBi = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeJiOuBi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).JiOuBi = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeZhiHeBi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ZhiHeBi = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// DaXiao, JiOu and ZhiHe exist here for NarrowThree. The NarrowFour group has no setters
        /// with these names and has ZiDaHaoMa, ZhongJianHaoMa and ZiXinHaoMa in their place.
        /// </summary>
        internal static void SetNarrowThreeDaXiao(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).DaXiao = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeJiOu(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).JiOu = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        internal static void SetNarrowThreeZhiHe(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ZhiHe = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// LouSou is the last NarrowItem3D slot for NarrowThree.
        /// </summary>
        internal static void SetNarrowThreeLouSou(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).LouSou = (Quavitor.Safes.NarrowBind.NarrowItem3D)i;
        }
        /// <summary>
        /// The FuShiPiPen slots take a NumberCompoundMatcItem. NarrowThree has eight of them,
        /// numbered 1 to 8.
        /// </summary>
        internal static void SetNarrowThreeFuShiPiPen1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen1 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowThreeFuShiPiPen2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen2 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowThreeFuShiPiPen3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen3 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowThreeFuShiPiPen4(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen4 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowThreeFuShiPiPen5(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen5 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowThreeFuShiPiPen6(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen6 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowThreeFuShiPiPen7(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen7 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        /// <summary>
        /// FuShiPiPen8 has no NarrowFour counterpart, because the NarrowFour group stops at
        /// FuShiPiPen6.
        /// </summary>
        internal static void SetNarrowThreeFuShiPiPen8(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).FuShiPiPen8 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        /// <summary>
        /// Setter names drop the underscore of the property they write, so
        /// SetNarrowThreeConnectNum2DAll assigns ConnectNum2D_All. Keep that mapping in mind when
        /// searching for a property's setter.
        /// </summary>
        internal static void SetNarrowThreeConnectNum2DAll(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ConnectNum2D_All = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        /// <summary>
        /// NarrowThree has the ConnectNum2D suffixes 12, 13 and 23 plus All. All four take a
        /// NarrowResourceNumItem.
        /// </summary>
        internal static void SetNarrowThreeConnectNum2D12(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ConnectNum2D_12 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowThreeConnectNum2D13(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ConnectNum2D_13 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowThreeConnectNum2D23(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ConnectNum2D_23 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        /// <summary>
        /// ResourceBindBinds is the only NarrowThree slot here with both a setter and a getter, and
        /// it takes a NarrowPublicResourceBind.
        /// </summary>
        internal static void SetNarrowThreeResourceBindBinds(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).ResourceBindBinds = (Quavitor.Safes.NarrowBind.NarrowPublicResourceBind)i;
        }
        /// <summary>
        /// Returns the property's current value typed as object, so the caller must cast it back to
        /// NarrowPublicResourceBind. An a of the wrong type throws InvalidCastException here just
        /// as in the setters.
        /// </summary>
        internal static object GetNarrowThreeResourceBindBinds(object a)
        {
            return ((Quavitor.Safes.NarrowBind.NarrowThree)a).ResourceBindBinds;
        }

        /// <summary>
        /// NarrowResult takes a NarrowResults value. It is the last NarrowThree setter, and after
        /// it the same pattern repeats for NarrowFour.
        /// </summary>
        internal static void SetNarrowThreeNarrowResult(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowThree)a).NarrowResult = (Quavitor.Safes.NarrowBind.NarrowResults)i;
        }
        /// <summary>
        /// Same as the NarrowThree getter, but reads Quavitor.Safes.App.NarrowFourProject.
        /// </summary>
        internal static object GetNarrowFourProject()
        {
            return Quavitor.Safes.App.NarrowFourProject;
        }
        /// <summary>
        /// From here on the target is cast to NarrowFour, and the positional slots take a
        /// NarrowItem4D. Passing a NarrowItem3D fails with InvalidCastException unless that type
        /// derives from NarrowItem4D.
        /// </summary>
        internal static void SetNarrowFourDinWei1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DinWei1 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourDinWei2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DinWei2 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourDinWei3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DinWei3 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        /// <summary>
        /// DinWei4 has no NarrowThree counterpart, since the NarrowThree group stops at DinWei3.
        /// </summary>
        internal static void SetNarrowFourDinWei4(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DinWei4 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourDanMa1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanMa1 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourDanMa2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanMa2 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourDanMa3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanMa3 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        /// <summary>
        /// DanMa4 likewise exists only in the NarrowFour group.
        /// </summary>
        internal static void SetNarrowFourDanMa4(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanMa4 = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        /// <summary>
        /// The four NarrowFour DanZou setters take NumbersMatcItem, the same type the NarrowThree
        /// DanZou slots use.
        /// </summary>
        internal static void SetNarrowFourDanZou1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanZou1 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)i;
        }
        internal static void SetNarrowFourDanZou2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanZou2 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)i;
        }
        internal static void SetNarrowFourDanZou3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanZou3 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)i;
        }
        internal static void SetNarrowFourDanZou4(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DanZou4 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)i;
        }
        /// <summary>
        /// HeZhi through ZhiHeBi mirror the NarrowThree setters of the same names but expect a
        /// NarrowItem4D.
        /// </summary>
        internal static void SetNarrowFourHeZhi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).HeZhi = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourHeWei(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).HeWei = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourKuaDu(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).KuaDu = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourLianHao(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).LianHao = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourXinTai(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).XinTai = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourDaXiaoBi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).DaXiaoBi = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourJiOuBi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).JiOuBi = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourZhiHeBi(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ZhiHeBi = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        /// <summary>
        /// ZiDaHaoMa, ZhongJianHaoMa and ZiXinHaoMa appear only in this group and take a
        /// NarrowItem4D.
        /// </summary>
        internal static void SetNarrowFourZiDaHaoMa(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ZiDaHaoMa = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourZhongJianHaoMa(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ZhongJianHaoMa = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        internal static void SetNarrowFourZiXinHaoMa(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ZiXinHaoMa = (Quavitor.Safes.NarrowBind.NarrowItem4D)i;
        }
        /// <summary>
        /// NarrowFour has six FuShiPiPen setters (1 to 6), each taking a NumberCompoundMatcItem.
        /// </summary>
        internal static void SetNarrowFourFuShiPiPen1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).FuShiPiPen1 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowFourFuShiPiPen2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).FuShiPiPen2 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowFourFuShiPiPen3(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).FuShiPiPen3 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowFourFuShiPiPen4(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).FuShiPiPen4 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowFourFuShiPiPen5(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).FuShiPiPen5 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        internal static void SetNarrowFourFuShiPiPen6(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).FuShiPiPen6 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)i;
        }
        /// <summary>
        /// Besides All, the NarrowFour ConnectNum2D setters cover the six suffixes 12, 13, 14, 23,
        /// 24 and 34. They follow the same underscore-dropping name mapping as the NarrowThree
        /// ones.
        /// </summary>
        internal static void SetNarrowFourConnectNum2DAll(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_All = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum2D12(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_12 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum2D13(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_13 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        /// <summary>
        /// ConnectNum2D_14 has no NarrowThree equivalent, and neither do _24 and _34 below.
        /// </summary>
        internal static void SetNarrowFourConnectNum2D14(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_14 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum2D23(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_23 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum2D24(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_24 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum2D34(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum2D_34 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        /// <summary>
        /// NarrowFour also has ConnectNum3D slots, which the NarrowThree group lacks. There are
        /// five of them: All plus 123, 124, 134 and 234, all taking a NarrowResourceNumItem.
        /// </summary>
        internal static void SetNarrowFourConnectNum3DAll(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum3D_All = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum3D123(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum3D_123 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum3D124(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum3D_124 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        internal static void SetNarrowFourConnectNum3D134(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum3D_134 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        /// <summary>
        /// ConnectNum3D_234 is the last of the four numbered ConnectNum3D setters.
        /// </summary>
        internal static void SetNarrowFourConnectNum3D234(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ConnectNum3D_234 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)i;
        }
        /// <summary>
        /// Writes ResourceBindBinds with the same NarrowPublicResourceBind type as the NarrowThree
        /// setter, so one bind object can be passed to either group.
        /// </summary>
        internal static void SetNarrowFourResourceBindBinds(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).ResourceBindBinds = (Quavitor.Safes.NarrowBind.NarrowPublicResourceBind)i;
        }
        /// <summary>
        /// Returns the NarrowFour ResourceBindBinds as object, the same way as the NarrowThree
        /// getter above.
        /// </summary>
        internal static object GetNarrowFourResourceBindBinds(object a)
        {
            return ((Quavitor.Safes.NarrowBind.NarrowFour)a).ResourceBindBinds;
        }
        /// <summary>
        /// Writes the NarrowResults value into NarrowFour. After this, the same pattern begins for
        /// NarrowFive.
        /// </summary>
        internal static void SetNarrowFourNarrowResult(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFour)a).NarrowResult = (Quavitor.Safes.NarrowBind.NarrowResults)i;
        }
        /// <summary>
        /// Reads Quavitor.Safes.App.NarrowFiveProject at call time and returns it typed as object.
        /// </summary>
        internal static object GetNarrowFiveProject()
        {
            return Quavitor.Safes.App.NarrowFiveProject;
        }
        /// <summary>
        /// The target is cast to NarrowFive and the value to NarrowItem5D. A NarrowItem3D or
        /// NarrowItem4D is accepted only if it derives from NarrowItem5D.
        /// </summary>
        internal static void SetNarrowFiveDinWei1(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFive)a).DinWei1 = (Quavitor.Safes.NarrowBind.NarrowItem5D)i;
        }
        /// <summary>
        /// DinWei2 is the last NarrowFive setter in this class. Like the others, it throws
        /// InvalidCastException for a wrong-typed argument and NullReferenceException for a null
        /// target.
        /// </summary>
        internal static void SetNarrowFiveDinWei2(object a, object i)
        {
            ((Quavitor.Safes.NarrowBind.NarrowFive)a).DinWei2 = (Quavitor.Safes.NarrowBind.NarrowItem5D)i;
        }

    }
}
