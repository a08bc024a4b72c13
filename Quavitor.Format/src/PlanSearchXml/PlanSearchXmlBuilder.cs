/*
 * Saves the plan search settings held in App.PlanSearchProject to an XML file and loads them back.
 * WritePlanSearchXml builds a root with two integer counts and seven option elements, each made by
 * ChangePlanSearchItemToXElement, then saves it through App.QuavitorPathProject. ReadPlanSearchXml
 * looks the same children up by the same keys and rebuilds items with
 * ChangeXElementToPlanSearchItem. A read only overwrites a setting whose element is present and
 * parses, so missing or malformed entries keep their current values.
 */
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using System;
using System.Xml.Linq;

namespace PlanSearchXml
{
    internal class PlanSearchXmlBuilder
    {
        /// <summary>
        /// 寫回
        /// </summary>
        internal static bool WritePlanSearchXml()
        {
            XElement _rootElement;


            //每一次寫入要重新覆蓋建立
            _rootElement = new XElement(/*root*/QuavitorPath.PlanSearchFileRootKey);

            // The counts are stored as element text, which ReadPlanSearchXml reads back from
            // Value.
            _rootElement.Add
            (
                //子元素
                new XElement
                (
                    //子元素名稱
                    /*SearchFormulaCount*/QuavitorPath.SearchFormulaCountKey,
                    //子元素內容
                    App.PlanSearchProject.SearchFormulaCount
                )
            );
            _rootElement.Add
            (
                //子元素
                new XElement
                (
                    //子元素名稱
                    /*AnalyIssueCount*/QuavitorPath.AnalyIssueCountKey,
                    //子元素內容
                    App.PlanSearchProject.AnalyIssueCount
                )
            );

            // Each key must pair with the same property as in ReadPlanSearchXml, e.g. MaxYesRate
            // with YesRate; a mismatch would load one setting into another.
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.FullCycle, App.PlanSearchProject.CompleteCycle));
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.MaxYesRate, App.PlanSearchProject.YesRate));
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.ExcessTitle, App.PlanSearchProject.ExcessIssue));
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.MaxContinuousRightCount, App.PlanSearchProject.MaxRightCycle));
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.NowContinuousRightCount, App.PlanSearchProject.NowRightCycle));
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.MaxContinuousErrorCount, App.PlanSearchProject.MaxErrorCycle));
            _rootElement.Add(ChangePlanSearchItemToXElement(QuavitorPath.OptionPlanSearchItem.NowContinuousErrorCount, App.PlanSearchProject.NowErrorCycle));

            // Nothing here catches exceptions, so a failing Save propagates to the caller instead
            // of returning false.
            App.QuavitorPathProject._PlanSearchFilePath.Save(_rootElement);

            return true;
        }

        /// <summary>
        /// Option is an enum, so XAttribute stores it as its member name, which is the text
        /// Enum.TryParse reads back.
        /// </summary>
        private static XElement ChangePlanSearchItemToXElement(string name, PlanSearchItem planSearchItem)
        {
            return new XElement
            (
                name,
                new XAttribute(/*optionValue*/QuavitorPath.OptionValueKey, planSearchItem.IsUse),
                new XAttribute(/*optionName*/QuavitorPath.OptionNameKey, planSearchItem.Option),
                new XAttribute(/*optionNumber*/QuavitorPath.OptionNumberKey, planSearchItem.Values)
            );
        }

        /// <summary>
        /// 讀取
        /// </summary>
        internal static bool ReadPlanSearchXml()
        {
            XElement _rootElement;
            XElement _xElement;
            int? _number;
            PlanSearchItem _str;


            // A null root returns false before any setting is changed.
            _rootElement = App.QuavitorPathProject._PlanSearchFilePath.ReadToXElement();
            if (_rootElement == null)
                return false;

            //搜尋算式 回合數
            _xElement = _rootElement.Element(QuavitorPath.SearchFormulaCountKey);
            // A missing element or a null from SafeInt32 leaves SearchFormulaCount unchanged
            // rather than resetting it.
            _number = _xElement != null ? _xElement.Value.SafeInt32() : null;
            if (_number != null)
                App.PlanSearchProject.SearchFormulaCount = _number.Value;


            //搜尋階段 回合數
            _xElement = _rootElement.Element(QuavitorPath.AnalyIssueCountKey);
            _number = _xElement != null ? _xElement.Value.SafeInt32() : null;
            if (_number != null)
                App.PlanSearchProject.AnalyIssueCount = _number.Value;


            //全循環
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.FullCycle));
            // Items are replaced whole or not at all; a null result keeps the existing item, so a
            // file lacking some elements still loads the rest.
            if (_str != null)
                App.PlanSearchProject.CompleteCycle = _str;
            //最大贏率
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.MaxYesRate));
            if (_str != null)
                App.PlanSearchProject.YesRate = _str;
            //超額題數
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.ExcessTitle));
            if (_str != null)
                App.PlanSearchProject.ExcessIssue = _str;
            //最大連對題數
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.MaxContinuousRightCount));
            if (_str != null)
                App.PlanSearchProject.MaxRightCycle = _str;
            //當前連對題數
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.NowContinuousRightCount));
            if (_str != null)
                App.PlanSearchProject.NowRightCycle = _str;
            //最大連錯題數
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.MaxContinuousErrorCount));
            if (_str != null)
                App.PlanSearchProject.MaxErrorCycle = _str;
            //當前連錯題數
            _str = ChangeXElementToPlanSearchItem(_rootElement.Element(QuavitorPath.OptionPlanSearchItem.NowContinuousErrorCount));
            if (_str != null)
                App.PlanSearchProject.NowErrorCycle = _str;


            // True means only that the root was read; settings that were skipped go unreported.
            return true;
        }

        /// <summary>
        /// Takes the result of Element as an object and casts it to XElement; null, meaning the
        /// element is absent, returns null so the caller keeps its item.
        /// </summary>
        private static PlanSearchItem ChangeXElementToPlanSearchItem(object o)
        {
            bool? _bool;
            string _str;
            int? _number;
            EPlanSearchOption _optionName;
            PlanSearchItem _planSearchItem;


            if (o == null) return null;


            _bool = ((XElement)o).Attribute(QuavitorPath.OptionValueKey).Value.SafeBool();
            _str = ((XElement)o).Attribute(QuavitorPath.OptionNameKey).Value;
            _number = ((XElement)o).Attribute(QuavitorPath.OptionNumberKey).Value.SafeInt32();


            // Any failed conversion discards the whole item, e.g. unparsable optionNumber text
            // also drops valid IsUse and Option values.
            if (_bool == null) return null;
            if (_str == null) return null;
            if (_number == null) return null;
            // Enum.TryParse here is case-sensitive and also accepts a numeric string, even one no
            // member defines.
            if (!Enum.TryParse(_str, out _optionName)) return null;


            // A new instance is built rather than editing the one in App.PlanSearchProject, so a
            // rejected element never leaves an item half updated.
            _planSearchItem = new PlanSearchItem();
            _planSearchItem.IsUse = _bool.Value;
            _planSearchItem.Option = _optionName;
            _planSearchItem.Values = _number.Value;


            return _planSearchItem;
        }
    }
}
