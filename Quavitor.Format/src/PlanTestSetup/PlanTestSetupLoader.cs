/*
 * Loads an XML settings file from the project's plan-test path and copies what it finds onto the
 * shared App.PlanTestProject.QQSendPlanTestSetUp object, in place. The method keeps no state of
 * its own, so each assignment is visible to the rest of the program as soon as it runs. Flags and
 * numbers change only when their element parses, while the text settings are always overwritten.
 * Colours are converted to SolidColorBrush, background first and then foreground. The result is
 * false only when the file cannot be loaded as an element; otherwise it is true.
 */
using System.Text;
using System.Windows.Media;
using System.Xml.Linq;

using System.Runtime.CompilerServices;

using Quavitor.Safes;

namespace PlanTestSetup
{
    static internal class PlanTestSetupLoader
    {
        /// <summary>
        /// Returns false before any setting changes. Once the root element is loaded, the result is
        /// true even if some elements are missing. If a colour conversion throws, the settings
        /// assigned before it stay changed. NoInlining stops the JIT from inlining this method into
        /// its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal bool TryLoadSetUp()
        {
            // The returned root element is searched by child name for every setting below.
            XElement xe = AttributeWriter.ElementAppender.LoadElement(App.QuavitorPathProject._QQSendSetPlanTestFilePath);
            // This null check guards every later xe.Element call, which would otherwise
            // dereference a null root.
            if (xe == null)
            {
                return false;
            }

            // Each flag is set only when its element parses, so a missing or unreadable entry
            // keeps the current value.
            bool? flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1430)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.SendText = flag.Value;
            }

            // The one flag variable is reused for each setting. Each HasValue check runs straight
            // after its own assignment, so a value parsed for one element can never reach another
            // field.
            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1450)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.SendImg = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1468)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1500)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1530)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1554)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1582)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1616)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1652)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft = flag.Value;
            }

            flag = CacheNamespace.ValueParser.ToNullableBool(xe.Element(StringTable.StringTable.GetString(1692)));
            if (flag.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum = flag.Value;
            }

            // Unlike the flags and numbers, these texts are assigned even when their element is
            // absent, so whatever ToText yields for a missing element replaces the previous text.
            App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1734)));
            // Each text is read independently of the others, so a missing element affects only its
            // own field.
            App.PlanTestProject.QQSendPlanTestSetUp.PlanRight = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1762)));
            App.PlanTestProject.QQSendPlanTestSetUp.PlanError = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1784)));
            App.PlanTestProject.QQSendPlanTestSetUp.PlanWait = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1806)));
            App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1826)));
            App.PlanTestProject.QQSendPlanTestSetUp.TitleText = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1848)));
            App.PlanTestProject.QQSendPlanTestSetUp.LastText = CacheNamespace.ValueParser.ToText(xe.Element(StringTable.StringTable.GetString(1870)));

            // As with the flags, the font size and width keep their current values unless the
            // element holds an integer.
            int? number = CacheNamespace.ValueParser.ToNullableInt(xe.Element(StringTable.StringTable.GetString(1890)));
            if (number.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize = number.Value;
            }

            // The number variable is reused in the same way as flag. For example, if the width
            // element holds no integer, ImgWidth keeps its old value even when ImgFontSize was
            // just updated.
            number = CacheNamespace.ValueParser.ToNullableInt(xe.Element(StringTable.StringTable.GetString(1916)));
            if (number.HasValue)
            {
                App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth = number.Value;
            }

            // The background brush is replaced only when this element exists and has non-empty
            // text.
            XElement colorElement = xe.Element(StringTable.StringTable.GetString(1936));
            if (colorElement != null && !string.IsNullOrEmpty(colorElement.Value))
            {
                // ConvertFromString throws on text it cannot read as a colour; the check above
                // only skips missing or empty values.
                object background = ColorConverter.ConvertFromString(colorElement.Value);
                if (background != null)
                {
                    // The cast unboxes the Color returned by ColorConverter, and a new brush
                    // replaces the previous one.
                    App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground = new SolidColorBrush((Color)background);
                }
            }

            // The same local is reused for the foreground element because the background element
            // is no longer needed at this point.
            colorElement = xe.Element(StringTable.StringTable.GetString(1966));
            // A missing foreground colour is still a successful load, and the background has
            // already been applied by this point.
            if (colorElement == null || string.IsNullOrEmpty(colorElement.Value))
            {
                return true;
            }

            object foreground = ColorConverter.ConvertFromString(colorElement.Value);
            // If the converter gives null, ImgForeground is left as it was and the load still
            // counts as a success.
            if (foreground == null)
            {
                return true;
            }
            App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground = new SolidColorBrush((Color)foreground);
            // This point is reached only when both the element and its converted colour were
            // present.
            return true;
        }
    }
}
