/*
 * Restores saved per-page display settings from an XML file into the App's project objects. It
 * loads the file's root element, then looks for one child element per page, and for each attribute
 * that is present and parses, copies the value onto the matching App.*Project property. The whole
 * file is read in one pass and there is no save logic here. Properties whose element or attribute
 * is absent keep the values they already had, so defaults must be set on those project objects
 * before this is called.
 */
using AttributeWriter;
using CacheNamespace;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System;
using System.Text;
using System.Xml.Linq;

namespace MenuState
{
    //Xml 用户文件的读写


    internal class MenuStateLoader
    {


        /// <summary>
        /// 读取用户文件 把数据还原到各页面的设置
        /// </summary>
        internal static bool TryLoadMenuState()
        {


            /*读取用户页面配置文件*/
            XElement a1 = ElementAppender.LoadElement(App.QuavitorPathProject._MenuFilePath);
            // A null root means the file could not be loaded; the method returns false at once and
            // no App setting is touched.
            if (a1 == null)
            {
                return false;
            }

            // These scratch variables are reused by every section below; each is reassigned right
            // before it is tested, so a value parsed in one section never leaks into the next.
            bool? o = null;
            int? x = null;
            string y = string.Empty;
            EDataSost sort;

            XElement b2;

            // Each section runs only if its child element exists. Within a section each attribute
            // is applied on its own: if, say, the int attribute holds "abc", GetInt yields no
            // value and only that property keeps its old value, while the remaining attributes in
            // the section are still applied.
            b2 = a1.Element(StringTable.StringTable.GetString(2208));
            if (b2 != null)
            {
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2228)));
                if (o.HasValue) App.PlanProject.PlanGroupNumb = o.Value;
            }

            // Attribute keys 2280 and 2308 are reused across sections, so every page element
            // stores its two counts under the same attribute names; changing one key changes it
            // for all of these pages.
            b2 = a1.Element(StringTable.StringTable.GetString(2258))/*物资全局*/;
            if (b2 != null)
            {
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2280)));
                if (x.HasValue) App.AllSeeProject.SumDataCount = x.Value;
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2308)));
                if (x.HasValue) App.AllSeeProject.DelayDataCount = x.Value;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2340)));
                if (o.HasValue) App.AllSeeProject.IsUserRecord = o.Value;
            }

            b2 = a1.Element(StringTable.StringTable.GetString(2368))/*冷热趋势*/;
            if (b2 != null)
            {
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2280)));
                if (x.HasValue) App.ColdHeatProject.SumDataCount = x.Value;
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2308)));
                if (x.HasValue) App.ColdHeatProject.DelayDataCount = x.Value;
                // The sort value is read as raw attribute text and parsed by Enum.TryParse, which
                // is case-sensitive here. If parsing fails, the current DataSort is kept.
                if (b2.Attribute(StringTable.StringTable.GetString(2396)) != null)
                {
                    y = b2.Attribute(StringTable.StringTable.GetString(2396)).Value;
                    if (Enum.TryParse<EDataSost>(y, out sort)) App.ColdHeatProject.DataSort = sort;
                }
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2416)));
                if (x.HasValue) App.ColdHeatProject.ChartShape = x.Value;
                // The theme is applied only when GetString returns non-null. A missing attribute
                // therefore leaves the existing ChartTheme unchanged.
                y = ValueParser.GetString(b2.Attribute(StringTable.StringTable.GetString(2440)));
                if (y != null) App.ColdHeatProject.ChartTheme = y;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2464)));
                if (o.HasValue) App.ColdHeatProject.View3D = o.Value;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2480)));
                if (o.HasValue) App.ColdHeatProject.DisDataIndex = o.Value;
            }

            // This section has no SumDataCount read. Only DelayDataCount and the chart settings
            // are restored for MissingProject.
            b2 = a1.Element(StringTable.StringTable.GetString(2508))/*遗失的*/;
            if (b2 != null)
            {
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2308)));
                if (x.HasValue) App.MissingProject.DelayDataCount = x.Value;
                if (b2.Attribute(StringTable.StringTable.GetString(2396)) != null)
                {
                    y = b2.Attribute(StringTable.StringTable.GetString(2396)).Value;
                    if (Enum.TryParse<EDataSost>(y, out sort)) App.MissingProject.DataSort = sort;
                }
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2416)));
                if (x.HasValue) App.MissingProject.ChartShape = x.Value;
                y = ValueParser.GetString(b2.Attribute(StringTable.StringTable.GetString(2440)));
                if (y != null) App.MissingProject.ChartTheme = y;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2464)));
                if (o.HasValue) App.MissingProject.View3D = o.Value;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2480)));
                if (o.HasValue) App.MissingProject.DisDataIndex = o.Value;
            }

            // Unlike the neighbouring chart sections, this one restores neither DataSort nor
            // ChartShape. The same keys 2396 and 2416 would have to be added here if those
            // properties are to be saved for this page.
            b2 = a1.Element(StringTable.StringTable.GetString(2534))/*指数趋势*/;
            if (b2 != null)
            {
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2280)));
                if (x.HasValue) App.IndexTrendProject.SumDataCount = x.Value;
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2308)));
                if (x.HasValue) App.IndexTrendProject.DelayDataCount = x.Value;
                y = ValueParser.GetString(b2.Attribute(StringTable.StringTable.GetString(2440)));
                if (y != null) App.IndexTrendProject.ChartTheme = y;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2464)));
                if (o.HasValue) App.IndexTrendProject.View3D = o.Value;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2480)));
                if (o.HasValue) App.IndexTrendProject.DisDataIndex = o.Value;
            }

            // This section reads the same attribute set as the ColdHeat section, key for key, only
            // targeting IndexSumProject.
            b2 = a1.Element(StringTable.StringTable.GetString(2566))/*指数分析*/;
            if (b2 != null)
            {
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2280)));
                if (x.HasValue) App.IndexSumProject.SumDataCount = x.Value;
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2308)));
                if (x.HasValue) App.IndexSumProject.DelayDataCount = x.Value;
                if (b2.Attribute(StringTable.StringTable.GetString(2396)) != null)
                {
                    y = b2.Attribute(StringTable.StringTable.GetString(2396)).Value;
                    if (Enum.TryParse<EDataSost>(y, out sort)) App.IndexSumProject.DataSort = sort;
                }
                x = ValueParser.GetInt(b2.Attribute(StringTable.StringTable.GetString(2416)));
                if (x.HasValue) App.IndexSumProject.ChartShape = x.Value;
                y = ValueParser.GetString(b2.Attribute(StringTable.StringTable.GetString(2440)));
                if (y != null) App.IndexSumProject.ChartTheme = y;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2464)));
                if (o.HasValue) App.IndexSumProject.View3D = o.Value;
                o = ValueParser.GetBool(b2.Attribute(StringTable.StringTable.GetString(2480)));
                if (o.HasValue) App.IndexSumProject.DisDataIndex = o.Value;
            }



            // True only means the file's root element was loaded. It does not mean that any
            // section or attribute was found and applied.
            return true;



        }

    }
}
