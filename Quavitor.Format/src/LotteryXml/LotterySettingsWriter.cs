/*
 * Saves and restores the lottery calculation settings held in App.LotteryCalcProject as a flat XML
 * document at App.QuavitorPathProject._LotteryCalcFilePath. WritePlanXml builds one root with a
 * child element per setting and passes it to ElementAppender.Save. ReadLotteryCalc loads that file
 * and copies each child back into the same settings. The element names must match exactly in both
 * methods, because reading looks children up by name. A child that is absent, or for which the
 * parser yields no value, leaves the current setting unchanged, so a partial file still loads what
 * it has.
 */
using System.Xml.Linq;

using AttributeWriter;
using CacheNamespace;
using Quavitor.Safes;

namespace LotteryXml
{
    internal class LotterySettingsWriter
    {
        /// <summary>
        /// Always returns true, whatever happens inside Save; LINQ to XML writes the numbers and
        /// booleans in invariant XML form, for example "true" or "2.5".
        /// </summary>
        internal static bool WritePlanXml()
        {
            #region

            XElement root = new XElement("LotteryCalc",
                    new XElement("LotteryCalc-PlanCount", App.LotteryCalcProject.PlanCount),
                    new XElement("LotteryCalc-NumberCount", App.LotteryCalcProject.NumberCount),
                    new XElement("LotteryCalc-OneCost", App.LotteryCalcProject.OneCost),
                    new XElement("LotteryCalc-OneBonus", App.LotteryCalcProject.OneBonus),
                    new XElement("LotteryCalc-ConstProfit", App.LotteryCalcProject.ConstProfit),
                    new XElement("LotteryCalc-Repay", App.LotteryCalcProject.Repay),
                    new XElement("LotteryCalc-IsCheckProfit", App.LotteryCalcProject.IsCheckProfit),
                    new XElement("LotteryCalc-IsCheckRepay", App.LotteryCalcProject.IsCheckRepay)
                    );

            ElementAppender.Save(root, App.QuavitorPathProject._LotteryCalcFilePath);

            #endregion

            return true;
        }

        internal static bool ReadLotteryCalc()
        {
            #region xml

            // When Load yields null, no setting is touched and the method returns false.
            XElement root = ElementAppender.Load(App.QuavitorPathProject._LotteryCalcFilePath);

            if (root != null)
            {
                // These three holders are reused by every section below; each is reassigned before
                // it is tested, so one setting's value never carries into the next.
                int? intValue;
                double? doubleValue;
                bool? boolValue;

                #region PlanCount
                // Element returns null for a missing child; only a parsed value with HasValue
                // replaces the setting.
                intValue = ValueParser.ParseInt(root.Element("LotteryCalc-PlanCount"));
                if (intValue.HasValue)
                {
                    App.LotteryCalcProject.PlanCount = intValue.Value;
                }
                #endregion

                #region NumberCount
                intValue = ValueParser.ParseInt(root.Element("LotteryCalc-NumberCount"));
                if (intValue.HasValue)
                {
                    App.LotteryCalcProject.NumberCount = intValue.Value;
                }
                #endregion

                #region OneCost
                doubleValue = ValueParser.ParseDouble(root.Element("LotteryCalc-OneCost"));
                if (doubleValue.HasValue)
                {
                    App.LotteryCalcProject.OneCost = doubleValue.Value;
                }
                #endregion

                #region OneBonus
                doubleValue = ValueParser.ParseDouble(root.Element("LotteryCalc-OneBonus"));
                if (doubleValue.HasValue)
                {
                    App.LotteryCalcProject.OneBonus = doubleValue.Value;
                }
                #endregion

                #region ConstProfit
                doubleValue = ValueParser.ParseDouble(root.Element("LotteryCalc-ConstProfit"));
                if (doubleValue.HasValue)
                {
                    App.LotteryCalcProject.ConstProfit = doubleValue.Value;
                }
                #endregion

                #region IsCheckProfit
                boolValue = ValueParser.ParseBool(root.Element("LotteryCalc-IsCheckProfit"));
                if (boolValue.HasValue)
                {
                    App.LotteryCalcProject.IsCheckProfit = boolValue.Value;
                }
                #endregion

                #region Repay
                // The read order differs from the write order, which is harmless because each
                // child is found by name rather than position.
                intValue = ValueParser.ParseInt(root.Element("LotteryCalc-Repay"));
                if (intValue.HasValue)
                {
                    App.LotteryCalcProject.Repay = intValue.Value;
                }
                #endregion

                #region IsCheckRepay
                boolValue = ValueParser.ParseBool(root.Element("LotteryCalc-IsCheckRepay"));
                if (boolValue.HasValue)
                {
                    App.LotteryCalcProject.IsCheckRepay = boolValue.Value;
                }
                #endregion
            }

            #endregion

            // True only means the file loaded, not that every setting was present or parsed.
            return root != null;
        }
    }
}
