/*
 * Collects the plan-sending settings from the application's current plan project into an XML
 * element tree and saves it to the file path held by the application's path project.
 * BuildPlanReport drives the work. It reads the settings object once. For each setting it builds a
 * child element whose name comes from the string table and whose content comes from one of the
 * small typed getters. It then hands the tree and the path to SaveDocument. Each getter casts its
 * Object argument to the settings type, so passing anything else throws InvalidCastException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using AttributeWriter;
using Bootstrap;
using Diagnostics;
using Quavitor.Safes;
using Quavitor.Safes.Quavitors;

namespace PlanReports
{
    internal partial class PlanReportBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean BuildPlanReport()
        {
            // Every element name, the root and each child, is a string table entry passed through
            // ToXName, so each entry has to be a string that forms a valid XML name.
            XElement xe = new XElement((XName)ToXName(StringTable.StringTable.GetString(3352)));
            // The settings object is read once and shared by every getter below, so all children
            // are filled from the same settings instance.
            object setUp = GetSendPlanBetSetUp(GetPlanProject());
            // The order of children in the saved XML follows the order of these calls. Boolean and
            // Int32 values are written through XmlConvert, so a true flag becomes the text "true"
            // and a count of 5 becomes "5". A null Object value adds no content and leaves its
            // element empty.
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1430)), GetSendText(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1450)), GetSendImg(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1468)), GetIsTitleLottery(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1500)), GetIsLastLottery(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1530)), GetIsWinIndex(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(3264)), GetIsWinIssue(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1554)), GetIsWinLottery(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1582)), GetIsAllWinLottery(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(3288)), GetPlanCount(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1734)), GetPlanStartStr(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1762)), GetPlanRight(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1784)), GetPlanError(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1806)), GetPlanWait(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1826)), GetPlanSepar(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1848)), GetTitleText(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1870)), GetLastText(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1890)), GetImgFontSize(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1916)), GetImgWidth(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1936)), GetImgBackground(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(1966)), GetImgForeground(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(3310)), GetSendSpan(setUp)));
            AddChild(xe, new XElement((XName)ToXName(StringTable.StringTable.GetString(3330)), GetSendSleep(setUp)));
            // Saving happens only after all 22 children are attached. The target is the settings
            // file path taken from the application's path project.
            SaveDocument(xe, GetSetPlanBetFilePath(GetQuavitorPathProject()));
            // The Boolean returned by SaveDocument is not used, so callers get true whenever the
            // method returns without an exception.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanReportBuilder()
        {
            // Each new instance calls StartupInitializer.Run through InitializeRuntime.
            InitializeRuntime();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlanReportBuilder()
        {
            // The runtime runs this once, before the first use of the class's static members or
            // the first instance, and it calls AppBootstrapper.Run.
            InitializeStatics();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ToXName(Object a)
        {
            // The cast to String throws InvalidCastException for any other type. The string then
            // converts implicitly to XName, which accepts a plain local name or the
            // "{namespace}local" form.
            return (XName)(String)a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPlanProject()
        {
            // Hands back the plan project as Object, so the caller must cast it.
            // GetSendPlanBetSetUp expects a MenuPlan.
            return App.PlanProject;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSendPlanBetSetUp(Object a)
        {
            // Reads the QQSendPlanBetSetUp member that BuildPlanReport uses as the source of every
            // child value. The argument must be a MenuPlan.
            return ((MenuPlan)a).QQSendPlanBetSetUp;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetSendText(Object a)
        {
            return ((SendPlanBetSetUp)a).SendText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChild(Object a, Object o)
        {
            ((System.Xml.Linq.XContainer)a).Add(o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetSendImg(Object a)
        {
            return ((SendPlanBetSetUp)a).SendImg;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetIsTitleLottery(Object a)
        {
            return ((SendPlanBetSetUp)a).IsTitleLottery;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetIsLastLottery(Object a)
        {
            return ((SendPlanBetSetUp)a).IsLastLottery;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetIsWinIndex(Object a)
        {
            return ((SendPlanBetSetUp)a).IsWinIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetIsWinIssue(Object a)
        {
            return ((SendPlanBetSetUp)a).IsWinIssue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetIsWinLottery(Object a)
        {
            return ((SendPlanBetSetUp)a).IsWinLottery;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetIsAllWinLottery(Object a)
        {
            return ((SendPlanBetSetUp)a).IsAllWinLottery;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetPlanCount(Object a)
        {
            // Reads the PlanConut member, whose value becomes the text of its element.
            return ((SendPlanBetSetUp)a).PlanConut;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPlanStartStr(Object a)
        {
            return ((SendPlanBetSetUp)a).PlanStartStr;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPlanRight(Object a)
        {
            return ((SendPlanBetSetUp)a).PlanRight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPlanError(Object a)
        {
            return ((SendPlanBetSetUp)a).PlanError;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPlanWait(Object a)
        {
            return ((SendPlanBetSetUp)a).PlanWait;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetPlanSepar(Object a)
        {
            return ((SendPlanBetSetUp)a).PlanSepar;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetTitleText(Object a)
        {
            return ((SendPlanBetSetUp)a).TitleText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetLastText(Object a)
        {
            return ((SendPlanBetSetUp)a).LastText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetImgFontSize(Object a)
        {
            return ((SendPlanBetSetUp)a).ImgFontSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetImgWidth(Object a)
        {
            return ((SendPlanBetSetUp)a).ImgWidth;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetImgBackground(Object a)
        {
            return ((SendPlanBetSetUp)a).ImgBackground;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetImgForeground(Object a)
        {
            return ((SendPlanBetSetUp)a).ImgForeground;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetSendSpan(Object a)
        {
            return ((SendPlanBetSetUp)a).SendSpan;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetSendSleep(Object a)
        {
            return ((SendPlanBetSetUp)a).SendSleep;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetQuavitorPathProject()
        {
            // Supplies the path project object that GetSetPlanBetFilePath casts to QuavitorPath.
            return App.QuavitorPathProject;
        }
        /// <summary>
        /// The argument must be an QuavitorPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetSetPlanBetFilePath(Object a)
        {
            // The stored path is returned without checks and goes straight to SaveDocument as the
            // save target.
            return ((QuavitorPath)a)._QQSendSetPlanBetFilePath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean SaveDocument(Object a, Object o)
        {
            // Passes the element first and the path second to ElementAppender.SaveElement and
            // returns its Boolean result unchanged.
            return ElementAppender.SaveElement(a, o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            StartupInitializer.Run();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            AppBootstrapper.Run();
        }
    }
}
