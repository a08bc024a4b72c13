/*
 * Serializes the send settings held in App.PlanTestProject.QQSendPlanTestSetUp into one XML
 * element and passes it to ElementAppender.Save with the project's send-settings file path. Each
 * child element's name comes from a StringTable lookup by numeric id, and its value comes straight
 * from the matching settings property. The class keeps no state of its own, so the export is a
 * single call.
 */
using System.Xml.Linq;
using AttributeWriter;
using Quavitor.Safes;

namespace PlanTestXml
{
    class PlanTestXmlWriter
    {
        /// <summary>
        /// Reads the shared settings object at call time, so any edits must already be applied to
        /// it. Returns true once Save returns; exceptions from the lookups or the save are not
        /// caught here.
        /// </summary>
        internal static bool ExportSendPlanTestSetUp()
        {
        
            XElement xElement = null;
            // The root name is a literal, while every child name is looked up, so a child's
            // element name follows its string table entry.
            xElement = new XElement("SendPlanTestSetUps");
            // Children appear in the file in the order they are added. A null value gives an empty
            // element, and a non-string value is written in LINQ to XML's text form, such as
            // lowercase true or false for a bool.
            xElement.Add(new XElement(StringTable.StringTable.GetString(1430), App.PlanTestProject.QQSendPlanTestSetUp.SendText));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1450), App.PlanTestProject.QQSendPlanTestSetUp.SendImg));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1468), App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1500), App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1530), App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1554), App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1582), App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1616), App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1652), App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1692), App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1734), App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1762), App.PlanTestProject.QQSendPlanTestSetUp.PlanRight));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1784), App.PlanTestProject.QQSendPlanTestSetUp.PlanError));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1806), App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1826), App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1848), App.PlanTestProject.QQSendPlanTestSetUp.TitleText));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1870), App.PlanTestProject.QQSendPlanTestSetUp.LastText));
            // The image settings follow the text settings. Adding a setting means adding one more
            // child in the same name-and-value pattern.
            xElement.Add(new XElement(StringTable.StringTable.GetString(1890), App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1916), App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1936), App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground));
            xElement.Add(new XElement(StringTable.StringTable.GetString(1966), App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground));

            // Save only receives the element after every child above has been built without error.
            ElementAppender.Save(xElement, App.QuavitorPathProject._QQSendSetPlanTestFilePath);
            return true;
        }
    }


}
