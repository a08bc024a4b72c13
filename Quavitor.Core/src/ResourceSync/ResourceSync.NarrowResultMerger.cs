/*
 * Rebuilds the stored result list of one of four shared App projects from a set operation over
 * that project's two bound value collections. MergeNarrowResults picks the project by tool type,
 * calls MergeResourceBinds on its ResourceBindBinds, then refills NarrowResultList in place and
 * sets NarrowResultListLength to match. MergeResourceBinds joins each row into one comma-separated
 * string so that whole rows compare by value, then splits the survivors back into arrays sorted by
 * their first field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ResourceSync
{
	internal class NarrowResultMerger
	{
		internal void MergeNarrowResults(Quavitor.Safes.EnumTypes.ENarrowToolType toolType, Quavitor.Safes.EnumTypes.ENarrowResourceHandleType handleType)
		{
			// A tool type outside these four cases leaves every project's result untouched.
			switch (toolType)
			{
			case Quavitor.Safes.EnumTypes.ENarrowToolType.Narrow3D:
				var threeRows = MergeResourceBinds(Quavitor.Safes.App.NarrowThreeProject.ResourceBindBinds, handleType);
				// Clearing and refilling keeps the same list instance, so other holders of
				// NarrowResultList see the new rows.
				Quavitor.Safes.App.NarrowThreeProject.NarrowResult.NarrowResultList.Clear();
				for (var index = 0; index < threeRows.Count; index++)
				{
					Quavitor.Safes.App.NarrowThreeProject.NarrowResult.NarrowResultList.Add(threeRows[index]);
				}
				Quavitor.Safes.App.NarrowThreeProject.NarrowResult.NarrowResultListLength = Quavitor.Safes.App.NarrowThreeProject.NarrowResult.NarrowResultList.Count;
				break;
			case Quavitor.Safes.EnumTypes.ENarrowToolType.Narrow4D:
				var fourRows = MergeResourceBinds(Quavitor.Safes.App.NarrowFourProject.ResourceBindBinds, handleType);
				Quavitor.Safes.App.NarrowFourProject.NarrowResult.NarrowResultList.Clear();
				for (var index = 0; index < fourRows.Count; index++)
				{
					Quavitor.Safes.App.NarrowFourProject.NarrowResult.NarrowResultList.Add(fourRows[index]);
				}
				Quavitor.Safes.App.NarrowFourProject.NarrowResult.NarrowResultListLength = Quavitor.Safes.App.NarrowFourProject.NarrowResult.NarrowResultList.Count;
				break;
			case Quavitor.Safes.EnumTypes.ENarrowToolType.Narrow5D:
				var fiveRows = MergeResourceBinds(Quavitor.Safes.App.NarrowFiveProject.ResourceBindBinds, handleType);
				Quavitor.Safes.App.NarrowFiveProject.NarrowResult.NarrowResultList.Clear();
				for (var index = 0; index < fiveRows.Count; index++)
				{
					Quavitor.Safes.App.NarrowFiveProject.NarrowResult.NarrowResultList.Add(fiveRows[index]);
				}
				Quavitor.Safes.App.NarrowFiveProject.NarrowResult.NarrowResultListLength = Quavitor.Safes.App.NarrowFiveProject.NarrowResult.NarrowResultList.Count;
				break;

			case Quavitor.Safes.EnumTypes.ENarrowToolType.Narrow2D:
				var twoRows = MergeResourceBinds(Quavitor.Safes.App.NarrowTwoProject.ResourceBindBinds, handleType);
				Quavitor.Safes.App.NarrowTwoProject.NarrowResult.NarrowResultList.Clear();
				for (var index = 0; index < twoRows.Count; index++)
				{
					Quavitor.Safes.App.NarrowTwoProject.NarrowResult.NarrowResultList.Add(twoRows[index]);
				}
				Quavitor.Safes.App.NarrowTwoProject.NarrowResult.NarrowResultListLength = Quavitor.Safes.App.NarrowTwoProject.NarrowResult.NarrowResultList.Count;
				break;
			}
		}

		private List<string[]> MergeResourceBinds(Quavitor.Safes.NarrowBind.NarrowPublicResourceBind resourceBind,
											  Quavitor.Safes.EnumTypes.ENarrowResourceHandleType handleType)
		{
			// Stays empty if handleType matches no case, so the caller then clears its result
			// list.
			var result = new List<string>();
			var mine = resourceBind.DaDiJiHe1.NarrowValue.Select(u => string.Join(",", u)).ToList();
			var theirs = resourceBind.DaDiJiHe2.NarrowValue.Select(u => string.Join(",", u)).ToList();
			// Each of these LINQ operators yields distinct values, so a row duplicated in either
			// input appears at most once.
			switch (handleType)
			{
			case Quavitor.Safes.EnumTypes.ENarrowResourceHandleType.Intersect:
				result = mine.Intersect(theirs).ToList();
				break;
			case Quavitor.Safes.EnumTypes.ENarrowResourceHandleType.Union:
				result = mine.Union(theirs).ToList();
				break;
			// Symmetric difference: with mine {"1,2","3,4"} and theirs {"3,4","5,6"}, removing the
			// shared "3,4" from the union leaves "1,2" and "5,6".
			case Quavitor.Safes.EnumTypes.ENarrowResourceHandleType.Mutex:
				var union = mine.Union(theirs).ToList();
				var intersection = mine.Intersect(theirs).ToList();
				result = union.Except(intersection).ToList();
				break;
			case Quavitor.Safes.EnumTypes.ENarrowResourceHandleType.ExceptB:
				result = mine.Except(theirs).ToList();
				break;
			case Quavitor.Safes.EnumTypes.ENarrowResourceHandleType.ExceptA:
				result = theirs.Except(mine).ToList();
				break;
			}
			// The first field is compared as text, so "10" sorts before "2"; rows with equal first
			// fields keep their set-operation order.
			return result.Select(u => u.Split(',')).OrderBy(u => u.First()).ToList();
		}
	}
}
