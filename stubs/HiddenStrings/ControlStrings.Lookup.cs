// Stand-in for the program's hidden-string lookup (the table is not in the sources).
// It holds no table and no text: it returns a token made from the key alone.
namespace ControlStrings
{
    internal static class Lookup
    {
        internal static string GetString(int key) { return "s" + key; }
    }
}
