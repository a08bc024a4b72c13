namespace Quavitor.Core.Converters
{
    /// <summary>
    /// 选号类别描述前的显示名 (参数 "0" / "1"); 原文本不在源码中, 为空时只显示描述
    /// </summary>
    internal static class CPubParams
    {
        internal static string pubEtagDisplayName = string.Empty;
        internal static string pubStage2DisplayName = string.Empty;
    }
}
