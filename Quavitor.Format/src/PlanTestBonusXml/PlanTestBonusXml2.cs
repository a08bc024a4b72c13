/*
 * Saves and restores the project's bonus settings as XML. Export writes one PlanTestBonus element
 * per entry in App.PlanTestProject.BonusSetUps, holding its type and BonusEdit value. Import reads
 * the same file back and matches each element to an existing entry by type. Import only updates
 * entries already in the collection and never adds new ones.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using AttributeWriter;
using CacheNamespace;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;

namespace PlanTestBonusXml
{
    /// ■■■■■■■■■■■■■■■■■■■■■■■■■■
    /// ■ 상과금 설정정보를 컨버팅한다.■
    /// ■■■■■■■■■■■■■■■■■■■■■■■■■■
    internal class PlanTestBonusXml2
    {
        internal static bool ExportBonusSetUps()
        {
            XElement xelement = new XElement("PlanTestBonusSetUp");
            foreach (var item in App.PlanTestProject.BonusSetUps)
            {
                xelement.Add(new XElement("PlanTestBonus",
                                new XAttribute("eBonus", item.PlanTestBonusType),
                                new XAttribute("강도", item.BonusEdit)));
            }
            ElementAppender.XMLWriteSave(xelement, App.QuavitorPathProject._BonusPlanTestFilePath);
            return true;
        }

        internal static bool ImportBonusSetUps()
        {
            XElement xelement = ElementAppender.XmlReadLoad(App.QuavitorPathProject._BonusPlanTestFilePath);
            // Returns false only when loading yields null; otherwise the result is true even if
            // nothing matched.
            if (xelement == null) return false;
            
            // Every child element is read, whatever its name.
            foreach (var item in xelement.Elements())
            {
                string strbonus = string.Empty;
                double? value = 0.0;
                CBonusSetUp cbonus = null;
                strbonus = item.Attribute("eBonus").SValue();
                value = item.Attribute("강도").DValue();
                // Elements whose type or value reads back as null are skipped rather than ending
                // the import.
                if (strbonus == null) continue;
                if (!value.HasValue) continue;

                EPlanTestBonus eBonus = new EPlanTestBonus();
                // Type names that fail to parse are ignored.
                if (Enum.TryParse(strbonus, out eBonus))
                {
                    cbonus = App.PlanTestProject.BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType == eBonus);
                    if (cbonus != null)
                    {
                        cbonus.BonusEdit = value.Value;
                    }
                }
            }

            return true;
        }
    }
}
