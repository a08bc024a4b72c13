/*
 * Loads plan items from XML. A list file under the project path names one file per item, each item
 * file becomes a PlanItem, and each child node of an item file becomes a CFormulaItem in that
 * item's FormulaItems. Attribute names come from StringTable lookups, and each attribute is
 * applied only when it is present and converts, so absent or unparsable values leave the object's
 * defaults. The object-typed helpers hold no state; each casts its arguments and either reads one
 * value or assigns one property, and TryReadPlanItems drives all of them.
 */
namespace PlanItemImport
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using CacheNamespace;
    using Quavitor.Safes;
    using Quavitor.Safes.ClassTypes;
    using Quavitor.Safes.EnumTypes;
    using Quavitor.Safes.Quavitors;

    internal class PlanItemReader
    {
        /// <summary>
        /// Returns false with an empty list and a zero count when the list file loads as null, and
        /// true otherwise. count is read from a root attribute rather than counted, so it can
        /// differ from planItems.Count, and it stays 0 when that attribute is missing or not an
        /// int.
        /// </summary>
        internal static bool TryReadPlanItems(out List<PlanItem> planItems, out int count)
        {
            // Out parameters must be assigned before any return, so the early false path hands
            // back these empty values.
            planItems = new List<PlanItem>();
            count = 0;

            XElement root = (XElement)LoadXmlDocument(GetPlanListFilePath(GetProjectPath()));
            if (root == null)
            {
                return false;
            }

            // Items collect in a local list that is published to planItems only after both loops
            // finish.
            List<PlanItem> result = new List<PlanItem>();
            int storedCount = 0;
            int? number = ValueParser.ToNullableInt(GetAttribute(root, ToXName(StringTable.StringTable.GetString(2620))));
            if (number.HasValue)
            {
                storedCount = number.Value;
            }

            // Each child element of the root is a reference whose text value names one item file.
            IEnumerator<XElement> references = root.Elements().GetEnumerator();
            try
            {
                while (MoveNextElement(references))
                {
                    XElement reference = references.Current;
                    // The path comes from formatting a StringTable pattern with the item folder as
                    // argument 0 and the reference text as argument 1.
                    string itemFilePath = (string)FormatPath(StringTable.StringTable.GetString(484), GetPlanItemFolderPath(GetProjectPath()), GetElementValue(reference));
                    XElement itemElement = (XElement)LoadXmlDocument(itemFilePath);
                    // An item file that loads as null is skipped without failing the call, so the
                    // result can hold fewer items than the root has children.
                    if (itemElement == null)
                    {
                        continue;
                    }

                    PlanItem item = new PlanItem();
                    string text = (string)ConvertToText(GetAttribute(itemElement, ToXName(StringTable.StringTable.GetString(2648))));
                    if (text != null)
                    {
                        SetTitleName(item, text);
                    }
                    text = (string)ConvertToText(GetAttribute(itemElement, ToXName(StringTable.StringTable.GetString(508))));
                    // Enum.TryParse matches member names case-sensitively and also accepts numeric
                    // strings, so a text like "5" parses even when no member has that value.
                    EChoiceItemList choiceItem;
                    if (text != null && System.Enum.TryParse<EChoiceItemList>(text, out choiceItem))
                    {
                        SetChoiceItemName(item, choiceItem);
                    }
                    text = (string)ConvertToText(GetAttribute(itemElement, ToXName(StringTable.StringTable.GetString(528))));
                    EChoiceItemList_Group choiceGroup;
                    if (text != null && System.Enum.TryParse<EChoiceItemList_Group>(text, out choiceGroup))
                    {
                        SetChoiceItemGroupName(item, choiceGroup);
                    }
                    bool? flag = ValueParser.ToNullableBool(GetAttribute(itemElement, ToXName(StringTable.StringTable.GetString(2670))));
                    if (flag.HasValue)
                    {
                        SetIsSure(item, flag.Value);
                    }
                    flag = ValueParser.ToNullableBool(GetAttribute(itemElement, ToXName(StringTable.StringTable.GetString(2686))));
                    if (flag.HasValue)
                    {
                        SetIsQQSend(item, flag.Value);
                    }
                    // number still holds the root count here; it is reassigned and tested for each
                    // item, so a missing index leaves FormulaIndex at its default.
                    number = ValueParser.ToNullableInt(GetAttribute(itemElement, ToXName(StringTable.StringTable.GetString(2706))));
                    if (number.HasValue)
                    {
                        SetFormulaIndex(item, number.Value);
                    }

                    // Each child node of the item file is read as one formula entry, in document
                    // order.
                    IEnumerator<XNode> nodes = itemElement.Nodes().GetEnumerator();
                    try
                    {
                        while (MoveNextElement(nodes))
                        {
                            XElement formulaElement = (XElement)nodes.Current;
                            // A fresh CFormulaItem is created per node, so attributes absent on
                            // one node keep defaults rather than values from the previous formula.
                            CFormulaItem formula = new CFormulaItem();

                            text = (string)ConvertToText(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2734))));
                            if (text != null)
                            {
                                SetFormulaGuid(formula, text);
                            }
                            text = (string)ConvertToText(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2746))));
                            if (text != null)
                            {
                                SetFormulaName(formula, text);
                            }
                            number = ValueParser.ToNullableInt(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2772))));
                            if (number.HasValue)
                            {
                                SetFormulaCode(formula, number.Value);
                            }
                            text = (string)ConvertToText(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2798))));
                            if (text != null)
                            {
                                SetStartIssue(formula, text);
                            }
                            number = ValueParser.ToNullableInt(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2822))));
                            if (number.HasValue)
                            {
                                SetAnalyIssueCount(formula, number.Value);
                            }
                            number = ValueParser.ToNullableInt(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2856))));
                            if (number.HasValue)
                            {
                                SetCodeCount(formula, number.Value);
                            }
                            number = ValueParser.ToNullableInt(GetAttribute(formulaElement, ToXName(StringTable.StringTable.GetString(2878))));
                            if (number.HasValue)
                            {
                                SetPlanCycle(formula, number.Value);
                            }

                            // The formula is appended only after every present attribute has been
                            // applied.
                            item.FormulaItems.Add(formula);
                        }
                    }
                    finally
                    {
                        // Disposes the inner enumerator even when a cast or setter throws, before
                        // the outer finally runs.
                        if (nodes != null)
                        {
                            DisposeEnumerator(nodes);
                        }
                    }
                    result.Add(item);
                }
            }
            finally
            {
                // Exceptions are not caught, only cleaned up, so a failure while reading an item
                // file reaches the caller instead of producing false.
                if (references != null)
                {
                    DisposeEnumerator(references);
                }
            }

            planItems = result;
            count = storedCount;
            return true;
        }

        /// <summary>
        /// Read from App on every call; TryReadPlanItems calls it once for the list file and again
        /// for each reference.
        /// </summary>
        internal static object GetProjectPath()
        {
            return App.QuavitorPathProject;
        }

        internal static object GetPlanListFilePath(object path)
        {
            return ((QuavitorPath)path)._PlanBetListFilePath;
        }

        /// <summary>
        /// TryReadPlanItems treats a null result from ReadElement as a missing or unreadable file.
        /// </summary>
        internal static object LoadXmlDocument(object path)
        {
            return AttributeWriter.ElementAppender.ReadElement(path);
        }

        /// <summary>
        /// Uses string's implicit conversion to XName, so name must be a string.
        /// </summary>
        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }

        internal static object GetAttribute(object element, object name)
        {
            // Returns null when the element has no attribute with that name; the parsers below
            // receive that null.
            return ((XElement)element).Attribute((XName)name);
        }

        internal static object GetPlanItemFolderPath(object path)
        {
            return ((QuavitorPath)path)._PlanBetItemFolderPath;
        }

        internal static object GetElementValue(object element)
        {
            return ((XElement)element).Value;
        }

        internal static object FormatPath(object format, object folder, object fileName)
        {
            return string.Format((string)format, folder, fileName);
        }

        /// <summary>
        /// Callers treat a null result as no value and skip the matching setter.
        /// </summary>
        internal static object ConvertToText(object value)
        {
            return ValueParser.ToText(value);
        }

        internal static void SetTitleName(object item, object value)
        {
            ((PlanItem)item).TitleName = (string)value;
        }

        internal static void SetChoiceItemName(object item, EChoiceItemList value)
        {
            ((PlanItem)item).ChoiceItemName = value;
        }

        internal static void SetChoiceItemGroupName(object item, EChoiceItemList_Group value)
        {
            ((PlanItem)item).ChoiceItemGroupName = value;
        }

        internal static void SetIsSure(object item, bool value)
        {
            ((PlanItem)item).IsSure = value;
        }

        internal static void SetIsQQSend(object item, bool value)
        {
            ((PlanItem)item).IsQQSend = value;
        }

        internal static void SetFormulaIndex(object item, int value)
        {
            ((PlanItem)item).FormulaIndex = value;
        }

        internal static void SetFormulaGuid(object formula, object value)
        {
            ((CFormulaItem)formula).Guid = (string)value;
        }

        internal static void SetFormulaName(object formula, object value)
        {
            ((CFormulaItem)formula).FormulaName = (string)value;
        }

        internal static void SetFormulaCode(object formula, int value)
        {
            ((CFormulaItem)formula).FormulaCode = value;
        }

        internal static void SetStartIssue(object formula, object value)
        {
            ((CFormulaItem)formula).StartIssue = (string)value;
        }

        internal static void SetAnalyIssueCount(object formula, int value)
        {
            ((CFormulaItem)formula).AnalyIssueCount = value;
        }

        internal static void SetCodeCount(object formula, int value)
        {
            ((CFormulaItem)formula).CodeCount = value;
        }

        internal static void SetPlanCycle(object formula, int value)
        {
            ((CFormulaItem)formula).PlanCycle = value;
        }

        /// <summary>
        /// Casting to the non-generic IEnumerator lets one helper advance both the XElement and the
        /// XNode enumerators.
        /// </summary>
        internal static bool MoveNextElement(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// IEnumerator&lt;T&gt; derives from IDisposable, so this cast holds for both enumerators
        /// the reader uses.
        /// </summary>
        internal static void DisposeEnumerator(object enumerator)
        {
            ((System.IDisposable)enumerator).Dispose();
        }
    }
}
