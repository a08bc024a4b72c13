using System.Xml.Linq;
using AttributeWriter;
using Quavitor.Safes;

namespace PlanTestXml
{
    class PlanTestXmlWriter
    {
        /// <summary>
        /// Writes every QQSendPlanTestSetUp value as one child element of a SendPlanTestSetUps root
        /// and saves it to the configured path. It returns true on every path that reaches the end;
        /// an exception from any step goes to the caller.
        /// </summary>
        internal static bool PiYHQp34b()
        {
        
            XElement xElement = null;
            // Element names become the tags in the saved file, so renaming any of them changes the
            // stored document. Children keep the order they are added.
            xElement = new XElement("SendPlanTestSetUps");
            // A null setting adds no content, so its element is saved empty.
            xElement.Add(new XElement("SendText", App.PlanTestProject.QQSendPlanTestSetUp.SendText));
            xElement.Add(new XElement("SendImg", App.PlanTestProject.QQSendPlanTestSetUp.SendImg));
            xElement.Add(new XElement("IsTitleLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery));
            xElement.Add(new XElement("IsLastLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery));
            xElement.Add(new XElement("IsWinIndex", App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex));
            xElement.Add(new XElement("IsWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery));
            xElement.Add(new XElement("IsAllWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery));
            xElement.Add(new XElement("BetValueIsBottom", App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom));
            xElement.Add(new XElement("PlanStartStrIsLeft", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft));
            xElement.Add(new XElement("IsWinOrLossMoneySum", App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum));
            xElement.Add(new XElement("PlanStartStr", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
            xElement.Add(new XElement("PlanRight", App.PlanTestProject.QQSendPlanTestSetUp.PlanRight));
            xElement.Add(new XElement("PlanError", App.PlanTestProject.QQSendPlanTestSetUp.PlanError));
            xElement.Add(new XElement("PlanWait", App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
            xElement.Add(new XElement("PlanSepar", App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar));
            xElement.Add(new XElement("TitleText", App.PlanTestProject.QQSendPlanTestSetUp.TitleText));
            xElement.Add(new XElement("LastText", App.PlanTestProject.QQSendPlanTestSetUp.LastText));
            xElement.Add(new XElement("ImgFontSize", App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize));
            xElement.Add(new XElement("ImgWidth", App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth));
            xElement.Add(new XElement("ImgBackground", App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground));
            xElement.Add(new XElement("ImgForeground", App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground));

            ElementAppender.Save(xElement, App.QuavitorPathProject._QQSendSetPlanTestFilePath);
            return true;
        }
    }


}
