// Stand-in for the program's hidden-string lookup (the table is not in the sources).
// It holds no table and no text: it returns a token made from the key alone.
namespace Sj2e1Jbx3nHlKkhOGl
{
    internal static class wrcj0McwAAbsIwD2KX
    {
        internal static string LWR76kEZIu(int key) { return "s" + key; }
    }
}
