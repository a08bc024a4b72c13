/*
 * Loads the plan-bet send settings from an XML file into App.PlanProject.QQSendPlanBetSetUp.
 * ImportSendSetUp reads a root element from the path held in App.QuavitorPathProject, looks up
 * each child by a key name taken from StringTable, and copies the parsed value onto the matching
 * property. Boolean and integer children are applied only when parsing yields a value, so others
 * keep their current setting, while text children are always assigned. Two colour children become
 * SolidColorBrush instances. The method returns false only when no root could be read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Quavitor.Safes;

using System.Xml.XPath;
using System.Xml.Linq;

namespace PlanBetSetup
{
    internal class PlanBetSetupImporter
    {
        /// <summary>
        /// Results are written straight into shared application state rather than returned, so
        /// callers read QQSendPlanBetSetUp after this returns.
        /// </summary>
        internal static bool ImportSendSetUp()
        {
            // intValue and boolValue are reused for every lookup; each is overwritten before it is
            // tested, so a value from an earlier key never carries over into a later one.
            int? intValue = null;
            XElement root;
            XElement element;
            bool? boolValue = null;
            object foreground;
            object background;
            string text = string.Empty;

            root = AttributeWriter.ElementAppender.ReadElement(App.QuavitorPathProject._QQSendSetPlanBetFilePath);
            // A null root ends the method before any property is touched, so the whole setup keeps
            // its previous values.
            if (root == null)
            {
                return false;
            }

            // root.Element returns null for a missing child; only a non-null parse result replaces
            // the property, so a missing or unparsed flag leaves the current value in place.
            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1430)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.SendText = (bool)boolValue;
            }
            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1450)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.SendImg = (bool)boolValue;
            }

            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1468)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.IsTitleLottery  = (bool)boolValue;
            }
            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1500)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.IsLastLottery = (bool)boolValue;
            }
            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1530)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.IsWinIndex = (bool)boolValue;
            }
            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(3264)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.IsWinIssue = (bool)boolValue;
            }
            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1554)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.IsWinLottery = (bool)boolValue;
            }

            boolValue = CacheNamespace.ValueParser.ToNullableBool(root.Element(StringTable.StringTable.GetString(1582)));
            if ((boolValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery = (bool)boolValue;
            }
            // Integers follow the same rule as the booleans: a null result keeps PlanConut
            // unchanged.
            intValue = CacheNamespace.ValueParser.ToNullableInt(root.Element(StringTable.StringTable.GetString(3288)));
            if ((intValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.PlanConut = (int)intValue;
            }

            // Unlike the numeric and boolean settings, the seven text properties from here through
            // LastText are assigned with no null check, so whatever ToText returns for a missing
            // child replaces the stored text.
            App.PlanProject.QQSendPlanBetSetUp.PlanStartStr = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1734)));

            App.PlanProject.QQSendPlanBetSetUp.PlanRight = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1762)));

            App.PlanProject.QQSendPlanBetSetUp.PlanError = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1784)));
            App.PlanProject.QQSendPlanBetSetUp.PlanWait = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1806)));
            App.PlanProject.QQSendPlanBetSetUp.PlanSepar = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1826)));
            App.PlanProject.QQSendPlanBetSetUp.TitleText = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1848)));

            App.PlanProject.QQSendPlanBetSetUp.LastText = CacheNamespace.ValueParser.ToText(root.Element(StringTable.StringTable.GetString(1870)));

            intValue = CacheNamespace.ValueParser.ToNullableInt(root.Element(StringTable.StringTable.GetString(1890)));
            if ((intValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.ImgFontSize = (int)intValue;
            }
            intValue = CacheNamespace.ValueParser.ToNullableInt(root.Element(StringTable.StringTable.GetString(1916)));
            if ((intValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.ImgWidth = (int)intValue;
            }
            // Colours are read as raw element text, and an empty or missing element is skipped so
            // the current brush stays. ColorConverter.ConvertFromString accepts forms such as a
            // colour name or #AARRGGBB and returns a boxed Color, which is unboxed for the brush;
            // a string it cannot parse throws, and nothing here catches that.
            element = root.Element(StringTable.StringTable.GetString(1936));
            if (element != null && !string.IsNullOrEmpty(element.Value))
            {
                background = System.Windows.Media.ColorConverter.ConvertFromString(element.Value);
                if (background != null)
                {
                    App.PlanProject.QQSendPlanBetSetUp.ImgBackground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)background);
                }

            }
            // The foreground colour goes through the same steps as the background, under its own
            // key.
            element = root.Element(StringTable.StringTable.GetString(1966));
            if (element != null && !string.IsNullOrEmpty(element.Value))
            {
                foreground = System.Windows.Media.ColorConverter.ConvertFromString(element.Value);
                if (foreground != null)
                {
                    App.PlanProject.QQSendPlanBetSetUp.ImgForeground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)foreground);
                }
            }

            // SendSpan and SendSleep are applied only when non-null, and no range check is made,
            // so zero or negative numbers are stored as given.
            intValue = CacheNamespace.ValueParser.ToNullableInt(root.Element(StringTable.StringTable.GetString(3310)));
            if ((intValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.SendSpan = (int)intValue;
            }

            intValue = CacheNamespace.ValueParser.ToNullableInt(root.Element(StringTable.StringTable.GetString(3330)));
            if ((intValue != null))
            {
                App.PlanProject.QQSendPlanBetSetUp.SendSleep = (int)intValue;
            }

            // Reached once every lookup has run, even when none of the children existed.
            return true;

        }

    }
}
