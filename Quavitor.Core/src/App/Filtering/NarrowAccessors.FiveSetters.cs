/*
 * Lets callers that hold only object references fill in a NarrowFive and its item objects: each
 * setter casts the target and value to concrete types and assigns one member. Thin wrappers over a
 * type-token resolver, Type.GetTypeFromHandle, Enum.GetNames, Enum.Parse and int.Parse let a
 * caller turn a stored token and text into a Type, enum names, an enum value or an int, and then
 * pass the result to the typed setters below. Two parameterless methods start routines in other
 * classes. A nested BootstrapGuard tests a key/value pair against a resource string and an
 * inclusive integer range. Every method is marked NoInlining, so each call stays a separate frame
 * and is not merged into its caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AppFiltering {
    partial class NarrowAccessors {
        /// <summary>
        /// Casts target to NarrowFive and value to NarrowItem5D, then stores the value in DinWei3.
        /// The target cast runs first, then the value cast, then the assignment. A value of the
        /// wrong type throws InvalidCastException before anything is written. A null target throws
        /// NullReferenceException on the member access. NarrowFive must be a class, because
        /// assigning to a member of an unboxed struct would not compile. Every setter that follows
        /// uses the same cast-then-assign steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDinWei3(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DinWei3 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Same as SetDinWei3 but writes DinWei4; the value must still be a NarrowItem5D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDinWei4(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DinWei4 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes DinWei5 with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDinWei5(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DinWei5 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Starts the DanMa1 to DanMa5 setters, which all take NarrowItem5D values like the DinWei
        /// group. A caller can pass the same object to more than one of them, because only the
        /// reference is stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanMa1(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanMa1 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes DanMa2 with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanMa2(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanMa2 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes DanMa3 with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanMa3(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanMa3 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes DanMa4 with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanMa4(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanMa4 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes DanMa5 with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanMa5(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanMa5 = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Starts the DanZou1 to DanZou4 setters, which switch the value type to NumbersMatcItem.
        /// Passing a NarrowItem5D here fails the cast with InvalidCastException, so the caller must
        /// pick the setter that matches the item's type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanZou1(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanZou1 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)value;
        }
        /// <summary>
        /// Writes DanZou2 with a NumbersMatcItem value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanZou2(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanZou2 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)value;
        }
        /// <summary>
        /// Writes DanZou3 with a NumbersMatcItem value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanZou3(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanZou3 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)value;
        }
        /// <summary>
        /// Writes DanZou4 with a NumbersMatcItem value; this group ends at 4, while the DanMa group
        /// runs to 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDanZou4(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DanZou4 = (Quavitor.Safes.NarrowBind.NumbersMatcItem)value;
        }
        /// <summary>
        /// Returns to NarrowItem5D values; from here through SetZiXinHaoMa each setter writes one
        /// single-named member of NarrowFive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeZhi(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).HeZhi = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes HeWei with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeWei(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).HeWei = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes KuaDu with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKuaDu(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).KuaDu = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes XinTai with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetXinTai(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).XinTai = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes LianHao with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLianHao(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).LianHao = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes DaXiaoBi with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDaXiaoBi(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).DaXiaoBi = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes JiOuBi with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetJiOuBi(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).JiOuBi = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes ZhiHeBi with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZhiHeBi(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ZhiHeBi = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes ZiDaHaoMa with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZiDaHaoMa(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ZiDaHaoMa = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes ZhongJianHaoMa with a NarrowItem5D value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZhongJianHaoMa(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ZhongJianHaoMa = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Writes ZiXinHaoMa, the last NarrowItem5D member in this run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZiXinHaoMa(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ZiXinHaoMa = (Quavitor.Safes.NarrowBind.NarrowItem5D)value;
        }
        /// <summary>
        /// Starts the FuShiPiPen1 to FuShiPiPen6 setters, which need a NumberCompoundMatcItem
        /// value. Neither NarrowItem5D nor NumbersMatcItem can be passed here unless the value's
        /// type can be cast to NumberCompoundMatcItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFuShiPiPen1(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).FuShiPiPen1 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Writes FuShiPiPen2 with a NumberCompoundMatcItem value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFuShiPiPen2(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).FuShiPiPen2 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Writes FuShiPiPen3 with a NumberCompoundMatcItem value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFuShiPiPen3(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).FuShiPiPen3 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Writes FuShiPiPen4 with a NumberCompoundMatcItem value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFuShiPiPen4(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).FuShiPiPen4 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Writes FuShiPiPen5 with a NumberCompoundMatcItem value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFuShiPiPen5(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).FuShiPiPen5 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Writes FuShiPiPen6, the last of the six compound slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFuShiPiPen6(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).FuShiPiPen6 = (Quavitor.Safes.NarrowBind.NumberCompoundMatcItem)value;
        }
        /// <summary>
        /// Starts the ConnectNum setters, all of which take NarrowResourceNumItem values. Each
        /// group has one "All" member plus one member for each combination of the digits 1 to 5:
        /// ten pairs for 2D, ten triples for 3D and five quadruples for 4D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum2DAll(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_All = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// The pair setter names drop the "2D" and the underscore: SetConnectNum212 writes
        /// ConnectNum2D_12, so a caller searching by member name must map it this way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum212(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_12 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_13.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum213(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_13 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_14.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum214(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_14 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_15.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum215(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_15 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_23.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum223(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_23 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum224(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_24 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_25.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum225(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_25 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_34.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum234(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_34 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_35.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum235(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_35 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum2D_45, the tenth and last pair (1-2 through 4-5).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum245(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum2D_45 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Starts the 3D group. Unlike the 2D setters, these names keep "3D", so SetConnectNum3D123
        /// writes ConnectNum3D_123.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3DAll(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_All = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_123.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D123(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_123 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_124.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D124(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_124 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_125.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D125(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_125 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_134.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D134(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_134 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_135.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D135(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_135 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_145.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D145(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_145 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_234.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D234(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_234 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_235.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D235(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_235 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_245.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D245(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_245 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum3D_345, the tenth triple; choosing 3 of the digits 1 to 5 gives 5·4·3/6
        /// = 10 combinations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum3D345(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum3D_345 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Starts the 4D group: the All member plus five quadruples, because choosing 4 of the 5
        /// digits leaves out exactly one digit each time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum4DAll(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum4D_All = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum4D_1234, the quadruple without 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum4D1234(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum4D_1234 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum4D_1235, the quadruple without 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum4D1235(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum4D_1235 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum4D_1245, the quadruple without 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum4D1245(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum4D_1245 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum4D_1345, the quadruple without 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum4D1345(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum4D_1345 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Writes ConnectNum4D_2345, the quadruple without 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectNum4D2345(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ConnectNum4D_2345 = (Quavitor.Safes.NarrowBind.NarrowResourceNumItem)value;
        }
        /// <summary>
        /// Stores a NarrowPublicResourceBind in ResourceBindBinds. The setter name omits the
        /// trailing "Binds" of the member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceBind(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).ResourceBindBinds = (Quavitor.Safes.NarrowBind.NarrowPublicResourceBind)value;
        }
        /// <summary>
        /// Reads back what SetResourceBind stored, so the two form a matching get/set pair for
        /// ResourceBindBinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceBind(object target) {
            // Returns the member typed as object, so the caller must cast it back to
            // NarrowPublicResourceBind to use it; a null target throws NullReferenceException
            // here.
            return ((Quavitor.Safes.NarrowBind.NarrowFive)target).ResourceBindBinds;
        }
        /// <summary>
        /// Writes NarrowResult.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNarrowFiveNarrowResult(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NarrowFive)target).NarrowResult = (Quavitor.Safes.NarrowBind.NarrowResults)value;
        }
        /// <summary>
        /// Turns an int token into a RuntimeTypeHandle by delegating to
        /// TypeHandleHost.TypeTokenResolver. Its result is the input that GetTypeFromHandle
        /// expects, so the two are called in that order to get a Type from a stored number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token) {
            // Any failure or range check for the token happens inside Resolve; this wrapper adds
            // none.
            return TypeHandleHost.TypeTokenResolver.Resolve(token);
        }
        /// <summary>
        /// Converts a handle, for example one from ResolveTypeHandle, into a Type that can be
        /// passed to GetEnumNames or ParseEnum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) {
            // Type.GetTypeFromHandle returns null for a default handle, and passing that null on
            // to the enum helpers makes them throw ArgumentNullException.
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Lists the constant names of an enum type for callers that work with plain objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumNames(Type enumType) {
            // Enum.GetNames returns a string[] that is returned here as object. It throws
            // ArgumentException when the Type is not an enum.
            return Enum.GetNames(enumType);
        }
        /// <summary>
        /// Sets IsSure on a NarrowItem2D. The bool is passed directly, so only the target is cast;
        /// a target of another item type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItem2DIsSure(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowItem2D)target).IsSure = value;
        }
        /// <summary>
        /// Sets IsSure on a NarrowItem3D; the target must be that exact type or one derived from
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItem3DIsSure(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowItem3D)target).IsSure = value;
        }
        /// <summary>
        /// Sets IsSure on a NarrowItem5D, the item type stored by most of the NarrowFive setters
        /// above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItem5DIsSure(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowItem5D)target).IsSure = value;
        }
        /// <summary>
        /// Sets IsSure on a NarrowItem4D; the 2D, 3D, 5D and 4D variants differ only in the target
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItem4DIsSure(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowItem4D)target).IsSure = value;
        }
        /// <summary>
        /// Sets IsRepeat on a NumberMatcItem, a type named apart from the NumbersMatcItem taken by
        /// the DanZou setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumberMatchRepeat(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NumberMatcItem)target).IsRepeat = value;
        }
        /// <summary>
        /// Stores the value as the Numbers string of a NumberMatcItem. A null value casts to a null
        /// string and is stored; a non-string value throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumberMatchNumbers(object target, object value) {
            ((Quavitor.Safes.NarrowBind.NumberMatcItem)target).Numbers = (String)value;
        }
        /// <summary>
        /// Sets IsSure on a NarrowResourceNumItem, the item type held by every ConnectNum member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumIsSure(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowResourceNumItem)target).IsSure = value;
        }
        /// <summary>
        /// Writes NarrowType as a plain int; a value produced by ParseInt can be passed in
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResourceNumType(object target, int value) {
            ((Quavitor.Safes.NarrowBind.NarrowResourceNumItem)target).NarrowType = value;
        }
        /// <summary>
        /// Starts the routine in Bootstrap.StartupHelper.Run. The call takes no arguments and
        /// returns nothing, so any result stays inside that routine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunDeferredInit() {
            Bootstrap.StartupHelper.Run();
        }
        /// <summary>
        /// Sets IsSelect on a NarrowValue2D. The matching EName setter comes next, and the two are
        /// kept as separate calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue2DSelect(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue2D)target).IsSelect = value;
        }
        /// <summary>
        /// Takes ENarrow2D already typed, so an object from ParseEnum must be cast to ENarrow2D by
        /// the caller first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue2DName(object target, Quavitor.Safes.EnumTypes.ENarrow2D value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue2D)target).EName = value;
        }
        /// <summary>
        /// Parses text into a boxed value of the given enum type. The match is case-sensitive. A
        /// numeric string such as "3" is also accepted and becomes the enum value 3, even if no
        /// name is defined for 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ParseEnum(Type enumType, object value) {
            // A value that is not a string throws InvalidCastException; a string that matches no
            // name and is not a number throws ArgumentException.
            return Enum.Parse(enumType, (String)value);
        }
        /// <summary>
        /// Sets IsSelect on a NarrowValue3D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue3DSelect(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue3D)target).IsSelect = value;
        }
        /// <summary>
        /// Writes EName as ENarrow3D; the enum type must match the value class, or the call does
        /// not compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue3DName(object target, Quavitor.Safes.EnumTypes.ENarrow3D value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue3D)target).EName = value;
        }
        /// <summary>
        /// Sets IsSelect on a NarrowValue5D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue5DSelect(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue5D)target).IsSelect = value;
        }
        /// <summary>
        /// Writes EName as ENarrow5D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue5DName(object target, Quavitor.Safes.EnumTypes.ENarrow5D value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue5D)target).EName = value;
        }
        /// <summary>
        /// Sets IsSelect on a NarrowValue4D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue4DSelect(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue4D)target).IsSelect = value;
        }
        /// <summary>
        /// Writes EName as ENarrow4D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue4DName(object target, Quavitor.Safes.EnumTypes.ENarrow4D value) {
            ((Quavitor.Safes.NarrowBind.NarrowValue4D)target).EName = value;
        }
        /// <summary>
        /// Sets IsSelect on a NarrowNumMatcItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumMatchSelect(object target, bool value) {
            ((Quavitor.Safes.NarrowBind.NarrowNumMatcItem)target).IsSelect = value;
        }
        /// <summary>
        /// Writes EName as ENarrowNumMatc, completing the select/name pairs for the five value
        /// kinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumMatchName(object target, Quavitor.Safes.EnumTypes.ENarrowNumMatc value) {
            ((Quavitor.Safes.NarrowBind.NarrowNumMatcItem)target).EName = value;
        }
        /// <summary>
        /// Converts an object that holds a string into an int, for setters such as
        /// SetResourceNumType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object value) {
            // int.Parse uses the current culture and allows surrounding whitespace: " 42 " gives
            // 42. Null throws ArgumentNullException, "4x" throws FormatException, and "3000000000"
            // throws OverflowException.
            return int.Parse((String)value);
        }
        /// <summary>
        /// Starts the routine in ModuleLoader.Bootstrapper.Run; like RunDeferredInit, it passes no
        /// state and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunFinalInit() {
            ModuleLoader.Bootstrapper.Run();
        }

        private sealed partial class BootstrapGuard {
            /// <summary>
            /// Inclusive lower bound that Matches compares against the parsed nameSp; the
            /// constructor leaves it at 0.
            /// </summary>
            public int minValue;
            /// <summary>
            /// Inclusive upper bound for the same comparison; with both fields left at 0, only a
            /// nameSp of "0" can pass.
            /// </summary>
            public int maxValue;
            /// <summary>
            /// The empty constructor sets neither bound, so the caller must assign minValue and
            /// maxValue before calling Matches.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BootstrapGuard() {
            }

            /// <summary>
            /// Returns true only when the key contains the resource string at index 2108 and nameSp
            /// parses to a number within minValue..maxValue, both ends included.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Matches(StringPair<String, String> pair) {
                // The && operators stop at the first false test, so when the key does not contain
                // the text, nameSp is never parsed and non-numeric text cannot throw. With
                // minValue 3 and maxValue 7: "3", "5" and "7" pass, "2" fails the first bound, and
                // "8" fails the second. A null Key throws NullReferenceException, and
                // String.Contains compares ordinally, so case must match.
                return pair.Key.Contains(StringResources.ResourceStrings.GetString(2108)) && int.Parse(pair.nameSp) >= minValue && !(int.Parse(pair.nameSp) > maxValue);
            }
        }
    }
}
