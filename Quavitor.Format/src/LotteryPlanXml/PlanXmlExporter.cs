/*
 * Saves the lottery calculation settings held in the static App.LotteryCalcProject object to an
 * XML file and restores them from it. BuildPlanXml copies fourteen properties into child elements
 * of an "app" root and passes the tree to ElementAppender.SaveToFile at
 * QuavitorPathProject._LotteryCalcFilePath. ReadPlanXml loads the same path and copies each
 * element back into the matching property. The two methods must agree on the path, the element
 * names and each value's type, or a written value will not be restored.
 */
using Quavitor.Safes;
using System.Xml.Linq;
using Quavitor.Safes.Quavitors;
using AttributeWriter;
using CacheNamespace;

namespace LotteryPlanXml
{
    internal class PlanXmlExporter
    {
        /// <summary>
        /// Returns true whenever it reaches the end, because the result is never tied to the save.
        /// The elements follow two groups: eight plan settings, then six Push settings that mirror
        /// them and add PushCycle.
        /// </summary>
        internal static bool BuildPlanXml()
        {
            XElement xe = null;
            xe = new XElement("app");
            xe.Add(new XElement("PlanCount", Quavitor.Safes.App.LotteryCalcProject.PlanCount));
            xe.Add(new XElement("NumberCount", Quavitor.Safes.App.LotteryCalcProject.NumberCount));
            xe.Add(new XElement("OneCost", Quavitor.Safes.App.LotteryCalcProject.OneCost));
            xe.Add(new XElement("OneBonus", Quavitor.Safes.App.LotteryCalcProject.OneBonus));
            xe.Add(new XElement("ConstProfit", Quavitor.Safes.App.LotteryCalcProject.ConstProfit));
            xe.Add(new XElement("Repay", Quavitor.Safes.App.LotteryCalcProject.Repay));
            xe.Add(new XElement("IsCheckProfit", Quavitor.Safes.App.LotteryCalcProject.IsCheckProfit));
            xe.Add(new XElement("IsCheckRepay", Quavitor.Safes.App.LotteryCalcProject.IsCheckRepay));

            xe.Add(new XElement("PushPlanCount", Quavitor.Safes.App.LotteryCalcProject.PushPlanCount));
            xe.Add(new XElement("PushNumberCount", Quavitor.Safes.App.LotteryCalcProject.PushNumberCount));
            xe.Add(new XElement("PushOneCost", Quavitor.Safes.App.LotteryCalcProject.PushOneCost));
            xe.Add(new XElement("PushOneBonus", Quavitor.Safes.App.LotteryCalcProject.PushOneBonus));
            xe.Add(new XElement("PushConstProfit", Quavitor.Safes.App.LotteryCalcProject.PushConstProfit));
            xe.Add(new XElement("PushCycle", Quavitor.Safes.App.LotteryCalcProject.PushCycle));
            // The file takes the property values as they stand when this runs. ReadPlanXml must
            // run afterwards for those values to be restored.
            ElementAppender.SaveToFile(xe, Quavitor.Safes.App.QuavitorPathProject._LotteryCalcFilePath);

            return true;
        }


        /// <summary>
        /// Returns false only when LoadFromFile yields null, and then no property changes.
        /// Otherwise it returns true, even if some or all elements are missing. A property is
        /// overwritten only when its parser returns a value. For example, a file without PushCycle
        /// keeps the current PushCycle but still applies the other thirteen.
        /// </summary>
        internal static bool ReadPlanXml()
        {
            XElement xe = null;
            xe = ElementAppender.LoadFromFile(Quavitor.Safes.App.QuavitorPathProject._LotteryCalcFilePath);
            if (xe == null)
            {
                return false;
            }

            int? x3 = null;
            // xe.Element returns null when no element has that name, and that null goes straight
            // to the parser. The parser chosen for each element must match the property's type:
            // int here.
            x3 = ValueParser.ToNullableInt(xe.Element("PlanCount"));
            if (x3 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PlanCount = x3.Value;
            }

            int? x4 = null;
            x4 = ValueParser.ToNullableInt(xe.Element("NumberCount"));
            if (x4 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.NumberCount = x4.Value;
            }

            double? x5 = null;
            // Cost, bonus and profit values are read as doubles, so they keep any fractional part
            // that was written.
            x5 = ValueParser.ToNullableDouble(xe.Element("OneCost"));
            if (x5 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.OneCost = x5.Value;
            }
            double? x6 = null;
            x6 = ValueParser.ToNullableDouble(xe.Element("OneBonus"));
            if (x6 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.OneBonus = x6.Value;
            }

            double? x7 = null;
            x7 = ValueParser.ToNullableDouble(xe.Element("ConstProfit"));
            if (x7 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.ConstProfit = x7.Value;
            }

            int? x8 = null;
            // Repay is read as an int, unlike the double ConstProfit before it. The stored text
            // must therefore parse as an integer, or Repay keeps its current value.
            x8 = ValueParser.ToNullableInt(xe.Element("Repay"));
            if (x8 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.Repay = x8.Value;
            }

            bool? x1 = null;
            // The two check flags are parsed as booleans from whatever text BuildPlanXml wrote for
            // IsCheckProfit and IsCheckRepay.
            x1 = ValueParser.ToNullableBoolean(xe.Element("IsCheckProfit"));
            if (x1 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.IsCheckProfit = x1.Value;
            }

            bool? x2 = null;
            x2 = ValueParser.ToNullableBoolean(xe.Element("IsCheckRepay"));
            if (x2 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.IsCheckRepay = x2.Value;
            }

            int? x9 = null;
            x9 = ValueParser.ToNullableInt(xe.Element("PushPlanCount"));
            if (x9 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PushPlanCount = x9.Value;
            }

            int? x10 = null;
            x10 = ValueParser.ToNullableInt(xe.Element("PushNumberCount"));
            if (x10 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PushNumberCount = x10.Value;
            }

            double? x11 = null;
            x11 = ValueParser.ToNullableDouble(xe.Element("PushOneCost"));
            if (x11 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PushOneCost = x11.Value;
            }
            double? x12 = null;
            x12 = ValueParser.ToNullableDouble(xe.Element("PushOneBonus"));
            if (x12 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PushOneBonus = x12.Value;
            }

            double? x13 = null;
            x13 = ValueParser.ToNullableDouble(xe.Element("PushConstProfit"));
            if (x13 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PushConstProfit = x13.Value;
            }

            double? x14 = null;
            // PushCycle is parsed as a double, while the Push counts above it are ints.
            x14 = ValueParser.ToNullableDouble(xe.Element("PushCycle"));
            if (x14 != null)
            {
                Quavitor.Safes.App.LotteryCalcProject.PushCycle = x14.Value;
            }

            return true;
        }

        /// <summary>
        /// Both methods are static and use only App state, so an instance carries nothing.
        /// </summary>
        public PlanXmlExporter()
        {
        }

    }
}
