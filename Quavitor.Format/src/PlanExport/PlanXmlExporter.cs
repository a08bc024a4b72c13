/*
 * Saves the plan project to XML. It reads each plan item from the data contexts of the open tabs
 * and writes a list file with the current index and every item title. It then clears the item
 * folder and writes one file per item, holding that item's settings and its formula entries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.Quavitors;
namespace PlanExport
{
    internal class PlanXmlExporter
    {
        internal static bool ExportPlanXml()
        {
            List<PlanItem> list = new List<PlanItem>();
            foreach (TabItem tabItem in ((MenuPlan)App.PlanProject).AllPlanItems)
            {
                // Each tab's content must be a UserControl whose DataContext is a PlanItem;
                // otherwise the cast throws.
                PlanItem item = (PlanItem)((UserControl)tabItem.Content).DataContext;
                list.Add(item);
            }
            XElement content = new XElement("EProject", new XAttribute("NowPlanItemIndex", ((MenuPlan)App.PlanProject).NowPlanItemIndex));
            foreach (PlanItem item2 in list)
            {
                content.Add(new XElement("Item", item2.TitleName));
            }
            AttributeWriter.ElementAppender.SaveElement(content, ((QuavitorPath)App.QuavitorPathProject)._PlanBetListFilePath);
            // The folder is deleted before the per-item loop, so afterwards it holds only files
            // for the current items.
            AttributeWriter.ElementAppender.DeleteFolder(((QuavitorPath)App.QuavitorPathProject)._PlanBetItemFolderPath);
            foreach (PlanItem planItem in list)
            {
                XElement xelement = new XElement("Item", new object[]
                {
                    new XAttribute("TitleName", planItem.TitleName),
                    new XAttribute("ChoiceItemName", planItem.ChoiceItemName),
                    new XAttribute("ChoiceItemGroupName", planItem.ChoiceItemGroupName),
                    new XAttribute("IsSure", planItem.IsSure),
                    new XAttribute("IsQQSend", planItem.IsQQSend),
                    new XAttribute("FormulaIndex", planItem.FormulaIndex)
                });
                foreach (CFormulaItem item3 in planItem.FormulaItems)
                {
                    CFormulaItem item = item3;
                    string text = (string)item3.StartIssue;
                    // The saved start issue is StartIssue by default. The cache replaces it only
                    // when the cache is non-empty and StartIssue lies more than 1000 entries
                    // before the end of LotteryData. With Count 5000, index 3500 is below 4000, so
                    // the cache is used; index 4200 keeps StartIssue. When the issue is not found,
                    // FindIndex gives -1, so the cache is used whenever Count is at least 1000.
                    if (!string.IsNullOrEmpty((string)item3.StartIssueCache))
                    {
                        int num = ((AppCore)App.AppCoreProject).LotteryData.FindIndex((CLottDataItem a) => a.LottIssue.Equals(item.StartIssue));
                        if (num < ((AppCore)App.AppCoreProject).LotteryData.Count - 1000)
                        {
                            text = (string)item3.StartIssueCache;
                        }
                    }
                    XElement content2 = new XElement("Item", new object[]
                    {
                        new XAttribute("Guid", item3.Guid),
                        new XAttribute("FormulaName", item3.FormulaName),
                        new XAttribute("FormulaCode", item3.FormulaCode),
                        new XAttribute("StartIssueCache", text),
                        new XAttribute("AnalyIssueCount", item3.AnalyIssueCount),
                        new XAttribute("CodeCount", item3.CodeCount),
                        new XAttribute("PlanCycle", item3.PlanCycle)
                    });
                    xelement.Add(content2);
                }
                // Each file is named by the item's title, so two items with the same title write
                // to the same path.
                string arg = string.Format("{0}\\{1}", ((QuavitorPath)App.QuavitorPathProject)._PlanBetItemFolderPath, planItem.TitleName);
                AttributeWriter.ElementAppender.SaveElement(xelement, arg);
            }
            return true;
        }
    }
}
