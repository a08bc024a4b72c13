// Stand-in for the updater's hidden-string lookup (the table is not in the sources).
// It holds no table and no text: it returns a token made from the key alone.
namespace Quavitor.Update.UpHelpers
{
    partial class QuavitorUp
    {
        private static string FormatText(int key) { return "s" + key; }
    }
}
