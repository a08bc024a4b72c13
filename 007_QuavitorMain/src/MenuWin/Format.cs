namespace Quavitor.Main.MenuWin
{
    /// <summary>
    /// Names of the two send lists, by the list type QQSendList is opened with (0 plans, 1 plan tests).
    /// </summary>
    internal static class Format
    {
        internal static readonly string[] DATA_TYPE_NAME = { "计划", "计划测试" };
    }
}
