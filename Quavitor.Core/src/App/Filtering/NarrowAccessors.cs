/*
 * Fills the filter slots of a narrow-tool project with freshly built items, chosen by tool type.
 * DispatchToolType picks one binder per ENarrowToolType value. The 2D and 3D binders shown here
 * fetch their project object again for every call and hand each setter the result of a Build
 * helper. In between they create a NarrowPublicResourceBind and fill its eight number and group
 * slots, and each ends by placing a new NarrowResults on the project. Name items take their labels
 * from StringResources.ResourceStrings by numeric ID, and several IDs are shared by both binders.
 */
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;
using System.Runtime.CompilerServices;


namespace AppFiltering
{
	internal partial class NarrowAccessors
	{
		/// <summary>
		/// NoInlining keeps this method out of its callers' JIT-compiled code so it stays a
		/// separate stack frame; each binder below carries the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DispatchToolType(ENarrowToolType a)
		{
			// The switch has no default case, so an enum value not listed binds nothing and the
			// project keeps whatever its slots already held.
			switch (a)
			{
				case ENarrowToolType.Narrow2D:
					BindNarrowResources();
					break;
				case ENarrowToolType.Narrow3D:
					BindNarrowThreeResources();
					break;
				case ENarrowToolType.Narrow4D:
					BindNarrowFourResources();
					break;
				case ENarrowToolType.Narrow5D:
					BindNarrowFiveResources();
					break;
			}
		}

		/// <summary>
		/// Binds every 2D slot on the object returned by GetNarrowTwoProject, which is fetched anew
		/// for each call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindNarrowResources()
		{
			// Each slot gets the result of its own Build call, so no two setters are handed the
			// item from one call.
			SetFirstPosItem2D(GetNarrowTwoProject(), BuildNumericItem2D(1, 11, true));
			SetSecondPosItem2D(GetNarrowTwoProject(), BuildNumericItem2D(1, 11, true));
			SetFirstBandItem2D(GetNarrowTwoProject(), BuildNumericItem2D(1, 11, true));
			SetSecondBandItem2D(GetNarrowTwoProject(), BuildNumericItem2D(1, 11, true));
			// The number-match and compound-match builders take 2 here and 3 in
			// BindNarrowThreeResources, so the argument follows the binder.
			SetFirstBandNumItem(GetNarrowTwoProject(), BuildNumbersMatcItem(2));
			SetSecondBandNumItem(GetNarrowTwoProject(), BuildNumbersMatcItem(2));
			// The check item is the only numeric 2D item built with (3, 21) rather than the (1,
			// 11) used by the four position and band items above.
			SetCheckItem2D(GetNarrowTwoProject(), BuildNumericItem2D(3, 21, true));
			// IDs 798, 814, 830 and 850 are also used, in the same order, for the first four name
			// items of the three-dimension binder.
			SetAltItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(798), true));
			SetSpanItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(814), true));
			SetSerialItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(830), true));
			SetShapeItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(850), true));
			SetSizeItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(868), true));
			SetOddEvenItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(886), true));
			SetValueCheckItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(900), true));
			SetMissItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(916), true));
			SetLargeMidSmallItem2D(GetNarrowTwoProject(), BuildNameItem2D(StringResources.ResourceStrings.GetString(934), true));
			SetFirstCompoundItem(GetNarrowTwoProject(), BuildNumberCompoundMatcItem(2));
			SetSecondCompoundItem(GetNarrowTwoProject(), BuildNumberCompoundMatcItem(2));
			// The eight calls that follow reach the bind holder through GetResourceBinds, so the
			// new instance is stored first for them to fill it.
			SetResourceBinds(GetNarrowTwoProject(), new NarrowPublicResourceBind());
			// All eight number and group slots receive separate items built with the same
			// arguments, 2 and true.
			SetResourceNumOne(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceNumTwo(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceNumThree(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceNumFour(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceNumFive(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceNumSix(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceGroupOne(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			SetResourceGroupTwo(GetResourceBinds(GetNarrowTwoProject()), BuildNarrowResourceNumItem(2, true));
			// The results object is set last, once every filter slot on the project has been
			// bound.
			SetNarrowResult(GetNarrowTwoProject(), new NarrowResults());
		}

		/// <summary>
		/// Same pattern as the 2D binder, but for the object from GetNarrowThreeProject, with three
		/// position-style numeric items per group and more name and compound slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindNarrowThreeResources()
		{
			SetNarrowThreeDinWei1(GetNarrowThreeProject(), BuildNumericItem3D(1, 11, true));
			SetNarrowThreeDinWei2(GetNarrowThreeProject(), BuildNumericItem3D(1, 11, true));
			SetNarrowThreeDinWei3(GetNarrowThreeProject(), BuildNumericItem3D(1, 11, true));
			SetNarrowThreeDanMa1(GetNarrowThreeProject(), BuildNumericItem3D(1, 11, true));
			SetNarrowThreeDanMa2(GetNarrowThreeProject(), BuildNumericItem3D(1, 11, true));
			SetNarrowThreeDanMa3(GetNarrowThreeProject(), BuildNumericItem3D(1, 11, true));
			SetNarrowThreeDanZou1(GetNarrowThreeProject(), BuildNumbersMatcItem(3));
			SetNarrowThreeDanZou2(GetNarrowThreeProject(), BuildNumbersMatcItem(3));
			// HeZhi is the one numeric 3D item built with (6, 30) instead of (1, 11).
			SetNarrowThreeHeZhi(GetNarrowThreeProject(), BuildNumericItem3D(6, 30, true));
			SetNarrowThreeHeWei(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(798), true));
			SetNarrowThreeKuaDu(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(814), true));
			SetNarrowThreeLianHao(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(830), true));
			SetNarrowThreeXinTai(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(850), true));
			// IDs 962, 984 and 1002 appear only in this binder, while 868, 886, 900 and 916 below
			// repeat the 2D binder's IDs.
			SetNarrowThreeDaXiaoBi(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(962), true));
			SetNarrowThreeJiOuBi(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(984), true));
			SetNarrowThreeZhiHeBi(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(1002), true));
			SetNarrowThreeDaXiao(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(868), true));
			SetNarrowThreeJiOu(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(886), true));
			SetNarrowThreeZhiHe(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(900), true));
			SetNarrowThreeLouSou(GetNarrowThreeProject(), BuildNameItem3D(StringResources.ResourceStrings.GetString(916), true));
			// Eight compound slots are filled here, against two in the 2D binder, each from its
			// own call with argument 3.
			SetNarrowThreeFuShiPiPen1(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen2(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen3(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen4(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen5(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen6(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen7(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			SetNarrowThreeFuShiPiPen8(GetNarrowThreeProject(), BuildNumberCompoundMatcItem(3));
			// The second argument equals each setter's name suffix (123, 12, 13, 23). Only the All
			// item passes 3 as the fourth argument; the three pair items pass -1.
			SetNarrowThreeConnectNum2DAll(GetNarrowThreeProject(), BuildNarrowResourceNumItemWithPositions(2, 123, 2, 3, true));
			SetNarrowThreeConnectNum2D12(GetNarrowThreeProject(), BuildNarrowResourceNumItemWithPositions(2, 12, 2, -1, true));
			SetNarrowThreeConnectNum2D13(GetNarrowThreeProject(), BuildNarrowResourceNumItemWithPositions(2, 13, 2, -1, true));
			SetNarrowThreeConnectNum2D23(GetNarrowThreeProject(), BuildNarrowResourceNumItemWithPositions(2, 23, 2, -1, true));
			// As in the 2D binder, the bind holder is stored before the eight calls below read it
			// back through GetNarrowThreeResourceBindBinds.
			SetNarrowThreeResourceBindBinds(GetNarrowThreeProject(), new NarrowPublicResourceBind());
			SetResourceNumOne(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceNumTwo(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceNumThree(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceNumFour(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceNumFive(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceNumSix(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceGroupOne(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			SetResourceGroupTwo(GetNarrowThreeResourceBindBinds(GetNarrowThreeProject()), BuildNarrowResourceNumItem(3, true));
			// The results object again comes last, after every 3D slot has been bound.
			SetNarrowThreeNarrowResult(GetNarrowThreeProject(), new NarrowResults());
		}
	}
}
