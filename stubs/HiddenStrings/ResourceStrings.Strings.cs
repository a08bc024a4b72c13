// Stand-in for the program's hidden-string lookup (the table is not in the sources).
// It holds no table and no text: it returns a token made from the key alone.
namespace ResourceStrings
{
    internal static class Strings
    {

        internal static string Get(int key) { return "s" + key; }
    }
}
