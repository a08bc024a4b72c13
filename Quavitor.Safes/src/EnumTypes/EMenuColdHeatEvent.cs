/*
 * Two unannotated enums share five member names, but from ChartTheme on their integers differ (4
 * versus 2).
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum EMenuColdHeatEvent
    {
        SumDataCount,
        DelayDataCount,
        DataSort,
        ChartShape,
        ChartTheme,
        View3D,
        DisDataIndex,
    }

    public enum EMenuIndexTrendEvent
    {
        SumDataCount,
        DelayDataCount,
        ChartTheme,
        View3D,
        DisDataIndex,
    }
}
