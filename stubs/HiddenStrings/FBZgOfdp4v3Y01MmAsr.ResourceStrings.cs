// Stand-in for the program's hidden-string lookup (the table is not in the sources).
// It holds no table and no text: it returns a token made from the key alone.
namespace FBZgOfdp4v3Y01MmAsr
{
    internal static class ResourceStrings
    {
        internal static string OL2jqdhgQ6(int key) { return "s" + key; }
    }
}
