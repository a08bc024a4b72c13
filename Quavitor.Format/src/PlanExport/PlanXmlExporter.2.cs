/*
 * Saves the app's menu plans to XML files. It first gathers each plan item from the data contexts
 * of the plan tabs. It writes a list document holding the current plan index and every plan title,
 * then clears the plan item folder. Each plan is then written to its own document: the plan's
 * settings become attributes, and each of its formulas becomes a child element with its own
 * attributes. Element and attribute names come from numbered string-table lookups. The small
 * static helpers each cast an object argument and read one member or make one call.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
namespace PlanExport {
    
    
    internal partial class PlanXmlExporter {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExportPlanXml() {
            List<Quavitor.Safes.PlanItem> planItems = new System.Collections.Generic.List<Quavitor.Safes.PlanItem>();
            string planFilePath = string.Empty;
            // AllPlanItems is enumerated as TabItems, so the plan list follows tab order. If the
            // app's plan project is not a MenuPlan, the cast throws before anything is written.
            System.Collections.Generic.IEnumerator<System.Windows.Controls.TabItem> tabEnumerator = ((Quavitor.Safes.MenuPlan)GetPlanProject()).AllPlanItems.GetEnumerator();
            // The items are copied into a list first, so the tab collection is read once before
            // any file work starts. This try/finally disposes the enumerator the same way a
            // foreach would.
            try 
            {
                while (AdvanceEnumerator(tabEnumerator)) 
                {
                    System.Windows.Controls.TabItem tabItem = tabEnumerator.Current;
                    // Each tab's Content must be a UserControl and its DataContext a PlanItem.
                    // Otherwise the cast throws InvalidCastException.
                    Quavitor.Safes.PlanItem planItem = (Quavitor.Safes.PlanItem)GetDataContext((System.Windows.Controls.UserControl)GetContent(tabItem));
                    planItems.Add(planItem);
                }
            }
            finally
            {
                if (tabEnumerator != null) 
                {
                    DisposeEnumerator(tabEnumerator);
                }
            }
            // The list root carries NowPlanItemIndex as an attribute. XAttribute turns the int
            // into its decimal text, so an index of 2 is written as "2".
            XElement listElement = new XElement((XName)ToXName(NameTable.Lookup.GetString(3230)), new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2620)), 
            GetNowPlanItemIndex(GetPlanProject())));
            System.Collections.Generic.List<Quavitor.Safes.PlanItem>.Enumerator listEnumerator = planItems.GetEnumerator();
            try 
            {
                while (listEnumerator.MoveNext()) 
                {
                    Quavitor.Safes.PlanItem planItem = listEnumerator.Current;
                    // Each list entry's text is the plan title. Two plans with the same title
                    // produce two identical entries.
                    AddChild(listElement, new XElement((XName)ToXName(NameTable.Lookup.GetString(1300)), GetTitleName(planItem)));
                }
            }
            finally
            {
                listEnumerator.Dispose();
            }
            // The list is saved to the list file path before the item folder is cleared. A failure
            // during the per-plan loop therefore leaves a list that names plans whose files may
            // not exist yet.
            SetXmlValue(listElement, 
            GetPlanBetListFilePath(GetQuavitorPathProject()));
            // The plan folder is emptied before the loop, so files of plans no longer listed are
            // gone before each plan is rewritten.
            EnsureFolderExists(GetPlanBetItemFolderPath(GetQuavitorPathProject()));
            System.Collections.Generic.List<Quavitor.Safes.PlanItem>.Enumerator itemEnumerator = planItems.GetEnumerator();
            try 
            {
                while (itemEnumerator.MoveNext()) 
                {
                    Quavitor.Safes.PlanItem planItem = itemEnumerator.Current;
                    // The enum-typed choice names are written through ToString, so they appear as
                    // member names. The two bools are written as "true" or "false", and the
                    // formula index as a number.
                    XElement planElement = new XElement((XName)ToXName(NameTable.Lookup.GetString(3258)), new object[] {
                                new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2648)), GetTitleName(planItem)), 
                                new XAttribute((XName)ToXName(NameTable.Lookup.GetString(508)), GetChoiceItemName(planItem)), 
                                new XAttribute((XName)ToXName(NameTable.Lookup.GetString(528)), GetChoiceItemGroupName(planItem)), 
                                new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2670)), 
                            IsSureItem(planItem)), 
                                new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2686)), 
                            IsQqSend(planItem)), 
                                new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2706)), 
                            GetFormulaIndex(planItem))});
                    // Formula elements use the same name lookup as the list entries. They keep the
                    // order of FormulaItems.
                    System.Collections.Generic.IEnumerator<Quavitor.Safes.ClassTypes.CFormulaItem> formulaEnumerator = planItem.FormulaItems.GetEnumerator();
                    try 
                    {
                        while (AdvanceEnumerator(formulaEnumerator)) 
                        {
                            Quavitor.Safes.ClassTypes.CFormulaItem formulaItem = formulaEnumerator.Current;
                            // The start issue goes through GetStartIssue, so it may be the cached
                            // value rather than StartIssue itself.
                            XElement formulaElement = new XElement((XName)ToXName(NameTable.Lookup.GetString(1300)), 
                                new object[] {
                            new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2734)), GetGuid(formulaItem)), 
                                    new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2746)), GetFormulaName(formulaItem)), 
                                    new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2772)), 
                                GetFormulaCode(formulaItem)), 
                                    new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2798)), 
                                GetStartIssue(formulaItem)), 
                                    new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2822)), 
                                GetAnalyIssueCount(formulaItem)), 
                                    new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2856)), 
                                GetCodeCount(formulaItem)), 
                                    new XAttribute((XName)ToXName(StringTable.StringTable.GetString(2878)), 
                                GetPlanCycle(formulaItem))});
                            AddChild(planElement, formulaElement);
                        }
                    }
                    finally
                    {
                        if (formulaEnumerator != null) 
                        {
                            DisposeEnumerator(formulaEnumerator);
                        }
                    }
                    // The file path is formatted from the item folder path and the plan title.
                    // Plans with equal titles format to the same path, so a later plan's save
                    // targets the earlier plan's file. After the loop, planFilePath holds the last
                    // plan's path.
                    planFilePath = (string)FormatString(NameTable.Lookup.GetString(
                        484), GetPlanBetItemFolderPath(GetQuavitorPathProject()), GetTitleName(planItem));
                    SetXmlValue(planElement, planFilePath);
                }
            }
            finally
            {
                itemEnumerator.Dispose();
            }
            return true;
        }
        
        /// <summary>
        /// Each new instance runs Bootstrapper.Startup.Run. The static ExportPlanXml creates no
        /// instance, so calling it does not trigger this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanXmlExporter() : 
                base() {
            InitializeSettings();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanProject() {
            return Quavitor.Safes.App.PlanProject;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContent(object control) {
            return ((System.Windows.Controls.ContentControl)control).Content;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataContext(object element) {
            return ((System.Windows.FrameworkElement)element).DataContext;
        }
        
        /// <summary>
        /// Works for the generic enumerators used above, because IEnumerator&lt;T&gt; derives from
        /// the non-generic IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator) {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object disposable) {
            ((System.IDisposable)disposable).Dispose();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToXName(object name) {
            // The name is cast to string and then converted with XName's implicit conversion from
            // string.
            return (XName)(string)name;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNowPlanItemIndex(object menuPlan) {
            return ((Quavitor.Safes.MenuPlan)menuPlan).NowPlanItemIndex;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTitleName(object planItem) {
            return ((Quavitor.Safes.PlanItem)planItem).TitleName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChild(object container, object content) {
            ((System.Xml.Linq.XContainer)container).Add(content);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuavitorPathProject() {
            return Quavitor.Safes.App.QuavitorPathProject;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanBetListFilePath(object quavitorPath) {
            return ((Quavitor.Safes.Quavitors.QuavitorPath)quavitorPath)._PlanBetListFilePath;
        }
        
        /// <summary>
        /// Hands the element and path to ElementAppender.SaveElement and passes its bool result
        /// back. ExportPlanXml does not read that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetXmlValue(object element, object filePath) {
            return AttributeWriter.ElementAppender.SaveElement(element, filePath);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanBetItemFolderPath(object quavitorPath) {
            return ((Quavitor.Safes.Quavitors.QuavitorPath)quavitorPath)._PlanBetItemFolderPath;
        }
        
        /// <summary>
        /// Despite its name, this only passes the folder path to ElementAppender.DeleteFolder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureFolderExists(object folderPath) {
            AttributeWriter.ElementAppender.DeleteFolder(folderPath);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Quavitor.Safes.EnumTypes.EChoiceItemList GetChoiceItemName(object planItem) {
            return ((Quavitor.Safes.PlanItem)planItem).ChoiceItemName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Quavitor.Safes.EnumTypes.EChoiceItemList_Group GetChoiceItemGroupName(object planItem) {
            return ((Quavitor.Safes.PlanItem)planItem).ChoiceItemGroupName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSureItem(object planItem) {
            return ((Quavitor.Safes.PlanItem)planItem).IsSure;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsQqSend(object planItem) {
            return ((Quavitor.Safes.PlanItem)planItem).IsQQSend;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormulaIndex(object planItem) {
            return ((Quavitor.Safes.PlanItem)planItem).FormulaIndex;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGuid(object formulaItem) {
            return ((Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem).Guid;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormulaName(object formulaItem) {
            return ((Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem).FormulaName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormulaCode(object formulaItem) {
            return ((Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem).FormulaCode;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartIssue(object formulaItem) {
            // A start issue more than 1000 draws before the newest is written as the cached one;
            // one not found gives -1, which passes once there are at least 1000 draws.
            Quavitor.Safes.ClassTypes.CFormulaItem item = (Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem;
            // An empty or null cache skips the linear FindIndex scan and returns StartIssue. For
            // example, with 1500 draws the bound is 500. A start issue at index 200 returns the
            // cache, and one at index 800 returns StartIssue. With 900 draws the bound is -100, so
            // a missing issue (-1) returns StartIssue.
            if (!string.IsNullOrEmpty(item.StartIssueCache)
                && Quavitor.Safes.App.AppCoreProject.LotteryData.FindIndex(a => a.LottIssue.Equals(item.StartIssue)) < Quavitor.Safes.App.AppCoreProject.LotteryData.Count - 1000)
            {
                return item.StartIssueCache;
            }
            return item.StartIssue;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAnalyIssueCount(object formulaItem) {
            return ((Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem).AnalyIssueCount;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCodeCount(object formulaItem) {
            return ((Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem).CodeCount;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPlanCycle(object formulaItem) {
            return ((Quavitor.Safes.ClassTypes.CFormulaItem)formulaItem).PlanCycle;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1) {
            // The format from the name table receives the folder path as {0} and the title as {1}.
            return string.Format((string)format, arg0, arg1);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSettings() {
            Bootstrapper.Startup.Run();
        }
    }
}
