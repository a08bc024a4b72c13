namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// Tip texts of the plan-test menu.
    /// </summary>
    internal static class Local
    {
        internal const string 获取方案测试画面的信息复制成功 = "方案测试信息已复制到剪贴板。";
        internal const string 获取方案测试画面的信息复制失败 = "方案测试信息复制失败！";
        internal const string 没有QQ发送设置 = "请先在【QQ号码列表】中勾选要发送的QQ。";
        internal const string 获取方案测试画面的QQ设置发送窗口打开失败 = "方案测试发送失败！";
        internal const string 获取方案测试图片设置失败 = "方案测试已发送。";
        internal const string 获取方案测试图片设置失败信息 = "以下QQ发送失败：{0}{1}";
        internal const string 获取方案测试QQ设置失败 = "发送失败提示";
    }
}
