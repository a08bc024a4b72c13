/*
 * Turns the names of three enums into choice lists. Each name is split on underscores, and its
 * first segment is parsed as a value of the matching group enum. The three static builders share
 * this pattern and differ only in which names they keep and what they return. Plain choice items
 * come back as pairs, while charts and plan tests come back as records whose groups start open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ChoiceCatalog
{
    internal class ChoiceBuilder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Quavitor.Safes.EnumTypes.EChoiceItemList, Quavitor.Safes.EnumTypes.EChoiceItemList_Group>> BuildChoiceItems()
        {
            // Enum.GetNames returns names in order of their underlying values, so the list follows
            // that order. No filter is applied here. A name without an underscore keeps its whole
            // text as the first segment. Any first segment that is not a group name makes
            // Enum.Parse throw ArgumentException, which fails the whole call.
            string[] names = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.EChoiceItemList));
            return names.Select(name => new StringPair<string, string[]>(name, name.Split('_'))).Select(pair => new KeyValuePair<Quavitor.Safes.EnumTypes.EChoiceItemList, Quavitor.Safes.EnumTypes.EChoiceItemList_Group>((Quavitor.Safes.EnumTypes.EChoiceItemList)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.EChoiceItemList), pair.Key), (Quavitor.Safes.EnumTypes.EChoiceItemList_Group)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.EChoiceItemList_Group), pair.nameSp[0]))).ToList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<Quavitor.Safes.ClassTypes.SChoiceAnalyChart> BuildAnalyCharts()
        {
            string[] names = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.EChoiceAnalyChart));
            // Only names with at least one underscore are kept. For a name like Alpha_One_Two, the
            // split gives three parts, so the name is kept and Alpha is parsed as the group. Names
            // without an underscore are dropped instead of making the parse fail.
            return names.Select(name => new StringPair<string, string[]>(name, name.Split('_'))).Where(pair => pair.nameSp.Length >= 2).Select(pair => new Quavitor.Safes.ClassTypes.SChoiceAnalyChart
            {
                Name = (Quavitor.Safes.EnumTypes.EChoiceAnalyChart)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.EChoiceAnalyChart), pair.Key),
                GroupItem = new Quavitor.Safes.ClassTypes.SChoiceAnalyChartGroup
                {
                    GroupName = (Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group), pair.nameSp[0]),
                    IsOpenGroup = true
                }
            }).ToList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Collections.Generic.List<Quavitor.Safes.ClassTypes.SChoicePlanTest> BuildPlanTests()
        {
            string[] names = Enum.GetNames(typeof(Quavitor.Safes.EnumTypes.EChoicePlanTestItem));
            // This is stricter than the chart builder because exactly one underscore is required.
            // Alpha_One gives two parts and is kept, but Alpha_One_Two gives three and is dropped.
            return names.Select(name => new StringPair<string, string[]>(name, name.Split('_'))).Where(pair => pair.nameSp.Length == 2).Select(pair => new Quavitor.Safes.ClassTypes.SChoicePlanTest
            {
                Name = (Quavitor.Safes.EnumTypes.EChoicePlanTestItem)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.EChoicePlanTestItem), pair.Key),
                GroupItem = new Quavitor.Safes.ClassTypes.SChoicePlanTestGroup
                {
                    GroupName = (Quavitor.Safes.EnumTypes.EChoicePlanTestItem_Group)Enum.Parse(typeof(Quavitor.Safes.EnumTypes.EChoicePlanTestItem_Group), pair.nameSp[0]),
                    IsOpenGroup = true
                }
            }).ToList();
        }
    }
}
