/*
 * Builds filter items for the 2D, 3D, 4D and 5D enum families by walking every member name of the
 * matching enum, keeping the names that pass a check, turning each kept name into a value, and
 * wrapping the list with the caller's IsSure flag. The numeric builders first convert each name
 * into a pair and test that pair against a BootstrapGuard holding the min and max bounds. The name
 * builders test the raw name string with a NameContainsFilter. Each call creates its own filter
 * object, so calls share no state.
 */
using System;
using System.Linq;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;

namespace AppFiltering
{
    partial class NarrowAccessors
    {
        private NarrowItem2D BuildNumericItem2D(int minValue, int maxValue, bool isSure)
        {
            // The lambda below captures this guard, and the query is not run until ToList is
            // called. Both bounds must therefore be set before ValueList is built.
            BootstrapGuard range = new BootstrapGuard();
            range.minValue = minValue;
            range.maxValue = maxValue;

            // Enum.GetNames returns the names ordered by their underlying values, so ValueList
            // keeps that order. For example, if two of five names pass, ValueList holds those two
            // in enum order.
            var array = Enum.GetNames(typeof(ENarrow2D));
            // The range check and ParseNarrow2D both act on the converted pair, not the raw name.
            // A change to the pair's form affects both steps.
            var result = array.Select(s => CreateStrippedPair(s))
                              .Where(p => range.Matches(p))
                              .Select(p => ParseNarrow2D(p));

            NarrowItem2D item = new NarrowItem2D();
            item.IsSure = isSure;
            // ToList runs the whole query once, so the item holds a fixed list rather than a query
            // that would run again. If no name passes, the list is empty, not null.
            item.ValueList = result.Select(s => BuildNarrowValue2D(s)).ToList();

            return item;
        }

        private NarrowItem2D BuildNameItem2D(string name, bool isSure)
        {
            // The name builders skip the pair conversion, so ContainsName sees each raw enum name.
            NameContainsFilter filter = new NameContainsFilter();
            filter.eName = name;

            var array = Enum.GetNames(typeof(ENarrow2D));
            var result = array.Where(s => filter.ContainsName(s))
                              .Select(s => ReadNarrow2D(s));

            NarrowItem2D item = new NarrowItem2D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildNarrowValue2DFromEnum(s)).ToList();

            return item;
        }

        private NarrowItem3D BuildNameItem3D(string name, bool isSure)
        {
            NameContainsFilter filter = new NameContainsFilter();
            filter.eName = name;

            var arr = Enum.GetNames(typeof(ENarrow3D));
            var result = arr.Where(s => filter.ContainsName(s))
                            .Select(s => ReadNarrow3D(s));

            NarrowItem3D item = new NarrowItem3D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildNarrowValue3D(s)).ToList();

            return item;
        }

        private NarrowItem3D BuildNumericItem3D(int minValue, int maxValue, bool isSure)
        {
            BootstrapGuard range = new BootstrapGuard();
            range.minValue = minValue;
            range.maxValue = maxValue;

            var arr = Enum.GetNames(typeof(ENarrow3D));
            // Same steps as the 2D numeric builder but with the 3D helpers. Changes to the pattern
            // must be repeated in each builder.
            var result = arr.Select(s => CreateStrippedPairAlt(s))
                            .Where(p => range.Matches(p))
                            .Select(p => ParseNarrow3D(p));

            NarrowItem3D item = new NarrowItem3D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildNarrowValue3DFromEnumB(s)).ToList();

            return item;
        }

        private NarrowItem5D BuildNameItem5D(string name, bool isSure)
        {
            NameContainsFilter filter = new NameContainsFilter();
            filter.eName = name;

            var arr = Enum.GetNames(typeof(ENarrow5D));
            var result = arr.Where(s => filter.ContainsName(s))
                            .Select(s => ReadNarrow5D(s));

            NarrowItem5D item = new NarrowItem5D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildValue5D(s)).ToList();

            return item;
        }

        private NarrowItem4D BuildNameItem4D(string name, bool isSure)
        {
            NameContainsFilter filter = new NameContainsFilter();
            filter.eName = name;

            var arr = Enum.GetNames(typeof(ENarrow4D));
            // The 4D name path uses ConvertToNarrow4D where the other name builders use a Read
            // method.
            var result = arr.Where(s => filter.ContainsName(s))
                            .Select(s => ConvertToNarrow4D(s));

            NarrowItem4D item = new NarrowItem4D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildValue4D(s)).ToList();

            return item;
        }

        private NarrowItem4D BuildNumericItem4D(int minValue, int maxValue, bool isSure)
        {
            BootstrapGuard range = new BootstrapGuard();
            range.minValue = minValue;
            range.maxValue = maxValue;

            var arr = Enum.GetNames(typeof(ENarrow4D));
            var result = arr.Select(s => ToCleanedPair(s))
                            .Where(p => range.Matches(p))
                            .Select(p => ParseNarrow4D(p));

            NarrowItem4D item = new NarrowItem4D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildValue4DAlt(s)).ToList();

            return item;
        }

        private NarrowItem5D BuildNumericItem5D(int minValue, int maxValue, bool isSure)
        {
            BootstrapGuard range = new BootstrapGuard();
            range.minValue = minValue;
            range.maxValue = maxValue;

            var arr = Enum.GetNames(typeof(ENarrow5D));
            // The 5D numeric path uses the Alt pair and value helpers, as the 3D and 4D numeric
            // builders do.
            var result = arr.Select(s => ToCleanedPairAlt(s))
                            .Where(p => range.Matches(p))
                            .Select(p => ParseNarrow5D(p));

            NarrowItem5D item = new NarrowItem5D();
            item.IsSure = isSure;
            item.ValueList = result.Select(s => BuildValue5DAlt(s)).ToList();

            return item;
        }
    }
}
