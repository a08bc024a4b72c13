// Stand-in for the program's hidden string resources read by name (the texts are not in the
// sources).
// It holds no text: each name returns a token made from the name alone.
namespace Quavitor.Main.ViewMenu
{
    internal static class Local
    {
        internal static string 获取方案测试画面的信息复制成功 { get { return "s" + nameof(获取方案测试画面的信息复制成功); } }
        internal static string 获取方案测试画面的信息复制失败 { get { return "s" + nameof(获取方案测试画面的信息复制失败); } }
        internal static string 没有QQ发送设置 { get { return "s" + nameof(没有QQ发送设置); } }
        internal static string 获取方案测试画面的QQ设置发送窗口打开失败 { get { return "s" + nameof(获取方案测试画面的QQ设置发送窗口打开失败); } }
        internal static string 获取方案测试图片设置失败 { get { return "s" + nameof(获取方案测试图片设置失败); } }
        internal static string 获取方案测试图片设置失败信息 { get { return "s" + nameof(获取方案测试图片设置失败信息); } }
        internal static string 获取方案测试QQ设置失败 { get { return "s" + nameof(获取方案测试QQ设置失败); } }
    }
}
