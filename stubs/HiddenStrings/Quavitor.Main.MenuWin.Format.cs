// Stand-in for the program's hidden string resources read by name (the texts are not in the
// sources).
// It holds no text: each entry is a token made from its name and index.
namespace Quavitor.Main.MenuWin
{
    internal static class Format
    {
        internal static readonly string[] DATA_TYPE_NAME = { "s" + nameof(DATA_TYPE_NAME) + 0, "s" + nameof(DATA_TYPE_NAME) + 1 };
    }
}
