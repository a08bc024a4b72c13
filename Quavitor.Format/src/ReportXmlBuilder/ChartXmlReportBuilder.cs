/*
 * Snapshots the chart and overview settings held on App's static project objects into one XML tree
 * and saves it to the menu file path. BuildReport creates a root element and adds six child
 * elements in a fixed order: one for the plan group number, then one for each overview project's
 * counts and chart options. Attribute names come from StringTable by numeric index, and the same
 * index is reused for the same setting across elements, so a reader can look up one name under any
 * section.
 */
using System;
using System.Xml.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;

namespace ReportXmlBuilder
{
    /// <summary>
    /// Holds no state of its own; everything is read from App at call time.
    /// </summary>
    class ChartXmlReportBuilder
    {
        //保存菜单数据到指定文件路径
        internal static Boolean BuildReport()
        {
            // Root element, which is passed whole to the save call at the end.
            XElement rElement = new XElement(StringTable.StringTable.GetString(2594));

            // Reused for every section; each value is added to the root before it is reassigned,
            // so reuse loses nothing.
            XElement CodeRecordM;

            //A.菜单方案
            CodeRecordM = new XElement(StringTable.StringTable.GetString(2208),
               new XAttribute(StringTable.StringTable.GetString(2228), App.PlanProject.PlanGroupNumb));
            rElement.Add(CodeRecordM);

            //B.1.监测数据概览
            CodeRecordM = new XElement(StringTable.StringTable.GetString(2258),
                new XAttribute(StringTable.StringTable.GetString(2280), App.AllSeeProject.SumDataCount), //设备总数
                new XAttribute(StringTable.StringTable.GetString(2308), App.AllSeeProject.DelayDataCount), //延时数量
                new XAttribute(StringTable.StringTable.GetString(2340), App.AllSeeProject.IsUserRecord));
            // Each XAttribute throws ArgumentNullException if its value is null, so a null project
            // property stops the build before anything is saved.
            rElement.Add(CodeRecordM);

            //B.2.气象数据概览  
            CodeRecordM = new XElement(StringTable.StringTable.GetString(2368),
                new XAttribute(StringTable.StringTable.GetString(2280), App.ColdHeatProject.SumDataCount), //设备总数
                new XAttribute(StringTable.StringTable.GetString(2308), App.ColdHeatProject.DelayDataCount), //延时数量
                new XAttribute(StringTable.StringTable.GetString(2396), App.ColdHeatProject.DataSort), //排序方向 
                new XAttribute(StringTable.StringTable.GetString(2416), App.ColdHeatProject.ChartShape), //图形形状
                new XAttribute(StringTable.StringTable.GetString(2440), App.ColdHeatProject.ChartTheme),  //主题样式
                new XAttribute(StringTable.StringTable.GetString(2464), App.ColdHeatProject.View3D), //3D设置
                new XAttribute(StringTable.StringTable.GetString(2480), App.ColdHeatProject.DisDataIndex)); //显示序号
            // Child order in the saved file follows the order of these Add calls.
            rElement.Add(CodeRecordM);

            //B.3.无测数据概览  
            CodeRecordM = new XElement(StringTable.StringTable.GetString(2508),
                new XAttribute(StringTable.StringTable.GetString(2308), App.MissingProject.DelayDataCount), //延时数量
                new XAttribute(StringTable.StringTable.GetString(2396), App.MissingProject.DataSort), //排序方向 
                new XAttribute(StringTable.StringTable.GetString(2416), App.MissingProject.ChartShape), //图形形状
                new XAttribute(StringTable.StringTable.GetString(2440), App.MissingProject.ChartTheme),  //主题样式
                new XAttribute(StringTable.StringTable.GetString(2464), App.MissingProject.View3D), //3D设置 
                new XAttribute(StringTable.StringTable.GetString(2480), App.MissingProject.DisDataIndex));//显示序号
            // This section has no total-count attribute, unlike the other overview sections.
            rElement.Add(CodeRecordM);

            //B.4.指标趋势排序概览  
            CodeRecordM = new XElement(StringTable.StringTable.GetString(2534),
                new XAttribute(StringTable.StringTable.GetString(2280), App.IndexTrendProject.SumDataCount), //设备总数
                new XAttribute(StringTable.StringTable.GetString(2308), App.IndexTrendProject.DelayDataCount), //延时数量
                new XAttribute(StringTable.StringTable.GetString(2440), App.IndexTrendProject.ChartTheme),  //主题样式
                new XAttribute(StringTable.StringTable.GetString(2464), App.IndexTrendProject.View3D), //3D设置 
                new XAttribute(StringTable.StringTable.GetString(2480), App.IndexTrendProject.DisDataIndex));//显示序号
            // Unlike the sections on either side, this one carries no sort-direction or
            // chart-shape attribute.
            rElement.Add(CodeRecordM);

            //B.5.排序总和趋势概览  
            CodeRecordM = new XElement(StringTable.StringTable.GetString(2566),
                new XAttribute(StringTable.StringTable.GetString(2280), App.IndexSumProject.SumDataCount), //设备总数
                new XAttribute(StringTable.StringTable.GetString(2308), App.IndexSumProject.DelayDataCount), //延时数量
                new XAttribute(StringTable.StringTable.GetString(2396), App.IndexSumProject.DataSort), //排序方向 
                new XAttribute(StringTable.StringTable.GetString(2416), App.IndexSumProject.ChartShape), //图形形状
                new XAttribute(StringTable.StringTable.GetString(2440), App.IndexSumProject.ChartTheme),  //主题样式
                new XAttribute(StringTable.StringTable.GetString(2464), App.IndexSumProject.View3D), //3D设置  
                new XAttribute(StringTable.StringTable.GetString(2480), App.IndexSumProject.DisDataIndex));//显示序号
            rElement.Add(CodeRecordM);

            // Writes the finished tree in one step after all six sections are attached, so the
            // target path receives either the whole tree or, if an earlier step throws, nothing
            // from this call.
            AttributeWriter.ElementAppender.SaveElement(rElement, App.QuavitorPathProject._MenuFilePath);
            // False is never returned; a failure surfaces only as an exception from the calls
            // above.
            return true;
        }
    }
}
