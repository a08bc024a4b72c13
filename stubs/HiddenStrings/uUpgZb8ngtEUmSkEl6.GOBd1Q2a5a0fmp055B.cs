// Stand-in for the program's hidden-string lookup (the table is not in the sources).
// It holds no table and no text: it returns a token made from the key alone.
namespace uUpgZb8ngtEUmSkEl6
{
    internal static class GOBd1Q2a5a0fmp055B
    {
        internal static string K2KXLXD1EI(int key) { return "s" + key; }
    }
}
