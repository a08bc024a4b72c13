/*
 * Fills the four-digit and five-digit filter projects with their starting filter items. Each
 * statement fetches the project through its getter and passes it to a setter together with a newly
 * built item, so no item object is shared between two filters. Numeric items take a low and a high
 * bound, name items take a list looked up in the string resources by index, and position-link
 * items take a size, a position number and a count. In each method, the shared resource-bind
 * object is stored before its eight items are set through it, and a new results object is stored
 * last.
 */
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Markup;
using Quavitor.Safes.NarrowBind;


namespace AppFiltering
{
    internal partial class NarrowAccessors
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its caller. It also keeps its
        /// own frame in stack traces. BindNarrowFiveResources carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindNarrowFourResources()
        {
            // Every position and chosen-number filter starts from the game's full range, 1..11.
            SetNarrowFourDinWei1(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDinWei2(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDinWei3(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDinWei4(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDanMa1(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDanMa2(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDanMa3(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourDanMa4(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            // The argument, 4, matches the digit count of this game. Every matcher and resource
            // item in this method passes 4, and every one in BindNarrowFiveResources passes 5.
            SetNarrowFourDanZou1(GetNarrowFourProject(), BuildNumbersMatcItem(4));
            SetNarrowFourDanZou2(GetNarrowFourProject(), BuildNumbersMatcItem(4));
            SetNarrowFourDanZou3(GetNarrowFourProject(), BuildNumbersMatcItem(4));
            SetNarrowFourDanZou4(GetNarrowFourProject(), BuildNumbersMatcItem(4));
            // The bounds 10 and 38 are the smallest and largest totals of four different numbers
            // from 1..11. That is 1+2+3+4 = 10 and 8+9+10+11 = 38.
            SetNarrowFourHeZhi(GetNarrowFourProject(), BuildNumericItem4D(10, 38, true));
            // In the four-digit game, HeWei and KuaDu are built as name items from string
            // resources. In BindNarrowFiveResources the same two filters are numeric ranges.
            // Changing one game's kind of item does not change the other's.
            SetNarrowFourHeWei(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(798), true));
            SetNarrowFourKuaDu(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(814), true));
            // The string indexes 830, 850, 962, 984 and 1002 are also used by the five-digit
            // method. Editing those resource entries therefore changes the name lists of both
            // games.
            SetNarrowFourLianHao(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(830), true));
            SetNarrowFourXinTai(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(850), true));
            SetNarrowFourDaXiaoBi(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(962), true));
            SetNarrowFourJiOuBi(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(984), true));
            SetNarrowFourZhiHeBi(GetNarrowFourProject(), BuildNameItem4D(StringResources.ResourceStrings.GetString(1002), true));
            // These three number filters start from the same full 1..11 range as the position
            // filters above.
            SetNarrowFourZiDaHaoMa(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourZhongJianHaoMa(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            SetNarrowFourZiXinHaoMa(GetNarrowFourProject(), BuildNumericItem4D(1, 11, true));
            // Six compound matchers are created, numbered 1 to 6. Each receives its own new item,
            // so adding a seventh needs its own setter and build call.
            SetNarrowFourFuShiPiPen1(GetNarrowFourProject(), BuildNumberCompoundMatcItem(4));
            SetNarrowFourFuShiPiPen2(GetNarrowFourProject(), BuildNumberCompoundMatcItem(4));
            SetNarrowFourFuShiPiPen3(GetNarrowFourProject(), BuildNumberCompoundMatcItem(4));
            SetNarrowFourFuShiPiPen4(GetNarrowFourProject(), BuildNumberCompoundMatcItem(4));
            SetNarrowFourFuShiPiPen5(GetNarrowFourProject(), BuildNumberCompoundMatcItem(4));
            SetNarrowFourFuShiPiPen6(GetNarrowFourProject(), BuildNumberCompoundMatcItem(4));
            // In position-link items the first and third arguments are always equal. The second
            // argument repeats the positions in the setter's name, such as 12 for ConnectNum2D12,
            // and 1234 names all four positions. For this All item the last argument is 6, the
            // number of pairs drawn from four positions: 4·3/2 = 6. That count equals the six
            // single-pair items that follow.
            SetNarrowFourConnectNum2DAll(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 1234, 2, 6, true));
            // Every single-pair or single-triple item passes -1 as its last argument. Only the All
            // items pass a count.
            SetNarrowFourConnectNum2D12(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 12, 2, -1, true));
            SetNarrowFourConnectNum2D13(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 13, 2, -1, true));
            SetNarrowFourConnectNum2D14(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 14, 2, -1, true));
            SetNarrowFourConnectNum2D23(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 23, 2, -1, true));
            SetNarrowFourConnectNum2D24(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 24, 2, -1, true));
            SetNarrowFourConnectNum2D34(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(2, 34, 2, -1, true));
            // Here the last argument is 4, the number of three-position groups from four positions
            // (4·3·2/6 = 4). That matches the four triples 123, 124, 134 and 234 below.
            SetNarrowFourConnectNum3DAll(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(3, 1234, 3, 4, true));
            SetNarrowFourConnectNum3D123(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(3, 123, 3, -1, true));
            SetNarrowFourConnectNum3D124(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(3, 124, 3, -1, true));
            SetNarrowFourConnectNum3D134(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(3, 134, 3, -1, true));
            SetNarrowFourConnectNum3D234(GetNarrowFourProject(), BuildNarrowResourceNumItemWithPositions(3, 234, 3, -1, true));
            // The bind object has to be stored before the next eight lines run. Each of them reads
            // it back through GetNarrowFourResourceBindBinds and writes an item into it. Moving
            // this line later would send those items to whatever object the getter returned
            // before.
            SetNarrowFourResourceBindBinds(GetNarrowFourProject(), new NarrowPublicResourceBind());
            // All six number slots and both group slots get their own item, each built with the
            // four-digit count.
            SetResourceNumOne(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceNumTwo(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceNumThree(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceNumFour(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceNumFive(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceNumSix(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceGroupOne(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            SetResourceGroupTwo(GetNarrowFourResourceBindBinds(GetNarrowFourProject()), BuildNarrowResourceNumItem(4, true));
            // A fresh NarrowResults is stored last, after every filter item has been set. Calling
            // this method again therefore replaces all earlier filter items and results with new
            // ones.
            SetNarrowFourNarrowResult(GetNarrowFourProject(), new NarrowResults());
        }

        /// <summary>
        /// This is the five-digit counterpart of BindNarrowFourResources. It has one more position and one more
        /// chosen-number filter, and it adds four-position links.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindNarrowFiveResources()
        {
            // The five positions and five chosen-number filters start from the same 1..11 range as
            // the four-digit game. The only difference is that they use the 5D builder.
            SetNarrowFiveDinWei1(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetNarrowFiveDinWei2(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDinWei3(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDinWei4(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDinWei5(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDanMa1(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDanMa2(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDanMa3(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDanMa4(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetDanMa5(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            // The matchers pass 5, the digit count of this game, just as the four-digit method
            // passes 4.
            SetDanZou1(GetNarrowFiveProject(), BuildNumbersMatcItem(5));
            SetDanZou2(GetNarrowFiveProject(), BuildNumbersMatcItem(5));
            SetDanZou3(GetNarrowFiveProject(), BuildNumbersMatcItem(5));
            SetDanZou4(GetNarrowFiveProject(), BuildNumbersMatcItem(5));
            // The bounds 15 and 45 are the smallest and largest totals of five different numbers
            // from 1..11. That is 1+2+3+4+5 = 15 and 7+8+9+10+11 = 45.
            SetHeZhi(GetNarrowFiveProject(), BuildNumericItem5D(15, 45, true));
            // Unlike the four-digit game, HeWei is given a numeric range, 0..9, rather than a
            // named list.
            SetHeWei(GetNarrowFiveProject(), BuildNumericItem5D(0, 9, true));
            // The bounds 4 and 10 match the smallest and largest gap between the highest and
            // lowest of five different numbers from 1..11. For example, 5−1 = 4 for 1..5, and 11−1
            // = 10 when both 1 and 11 are drawn.
            SetKuaDu(GetNarrowFiveProject(), BuildNumericItem5D(4, 10, true));
            SetXinTai(GetNarrowFiveProject(), BuildNameItem5D(StringResources.ResourceStrings.GetString(850), true));
            SetLianHao(GetNarrowFiveProject(), BuildNameItem5D(StringResources.ResourceStrings.GetString(830), true));
            SetDaXiaoBi(GetNarrowFiveProject(), BuildNameItem5D(StringResources.ResourceStrings.GetString(962), true));
            SetJiOuBi(GetNarrowFiveProject(), BuildNameItem5D(StringResources.ResourceStrings.GetString(984), true));
            SetZhiHeBi(GetNarrowFiveProject(), BuildNameItem5D(StringResources.ResourceStrings.GetString(1002), true));
            SetZiDaHaoMa(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetZhongJianHaoMa(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetZiXinHaoMa(GetNarrowFiveProject(), BuildNumericItem5D(1, 11, true));
            SetFuShiPiPen1(GetNarrowFiveProject(), BuildNumberCompoundMatcItem(5));
            SetFuShiPiPen2(GetNarrowFiveProject(), BuildNumberCompoundMatcItem(5));
            SetFuShiPiPen3(GetNarrowFiveProject(), BuildNumberCompoundMatcItem(5));
            SetFuShiPiPen4(GetNarrowFiveProject(), BuildNumberCompoundMatcItem(5));
            SetFuShiPiPen5(GetNarrowFiveProject(), BuildNumberCompoundMatcItem(5));
            SetFuShiPiPen6(GetNarrowFiveProject(), BuildNumberCompoundMatcItem(5));
            // Here 12345 names all five positions. The last argument, 10, is the number of pairs
            // from five positions (5·4/2 = 10), and it equals the ten pair items that follow.
            SetConnectNum2DAll(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 12345, 2, 10, true));
            SetConnectNum212(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 12, 2, -1, true));
            SetConnectNum213(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 13, 2, -1, true));
            SetConnectNum214(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 14, 2, -1, true));
            SetConnectNum215(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 15, 2, -1, true));
            SetConnectNum223(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 23, 2, -1, true));
            SetConnectNum224(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 24, 2, -1, true));
            SetConnectNum225(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 25, 2, -1, true));
            SetConnectNum234(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 34, 2, -1, true));
            SetConnectNum235(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 35, 2, -1, true));
            SetConnectNum245(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(2, 45, 2, -1, true));
            // Three-position groups from five positions also come to 10 (5·4·3/6). This is why
            // both All items pass 10, and ten triples follow.
            SetConnectNum3DAll(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 12345, 3, 10, true));
            SetConnectNum3D123(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 123, 3, -1, true));
            SetConnectNum3D124(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 124, 3, -1, true));
            SetConnectNum3D125(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 125, 3, -1, true));
            SetConnectNum3D134(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 134, 3, -1, true));
            SetConnectNum3D135(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 135, 3, -1, true));
            SetConnectNum3D145(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 145, 3, -1, true));
            SetConnectNum3D234(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 234, 3, -1, true));
            SetConnectNum3D235(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 235, 3, -1, true));
            SetConnectNum3D245(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 245, 3, -1, true));
            SetConnectNum3D345(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(3, 345, 3, -1, true));
            // Four-position groups from five positions number 5. The five items below each leave
            // out one position, from 1234 through 2345.
            SetConnectNum4DAll(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(4, 12345, 4, 5, true));
            SetConnectNum4D1234(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(4, 1234, 4, -1, true));
            SetConnectNum4D1235(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(4, 1235, 4, -1, true));
            SetConnectNum4D1245(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(4, 1245, 4, -1, true));
            SetConnectNum4D1345(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(4, 1345, 4, -1, true));
            SetConnectNum4D2345(GetNarrowFiveProject(), BuildNarrowResourceNumItemWithPositions(4, 2345, 4, -1, true));
            // As in the four-digit method, the bind object must be stored before the eight items
            // are written into it. Here it is read back through GetResourceBind.
            SetResourceBind(GetNarrowFiveProject(), new NarrowPublicResourceBind());
            SetResourceNumOne(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceNumTwo(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceNumThree(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceNumFour(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceNumFive(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceNumSix(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceGroupOne(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            SetResourceGroupTwo(GetResourceBind(GetNarrowFiveProject()), BuildNarrowResourceNumItem(5, true));
            // A fresh results object is stored after every filter. A repeated call therefore
            // discards the previous results.
            SetNarrowFiveNarrowResult(GetNarrowFiveProject(), new NarrowResults());
        }
    }
}
