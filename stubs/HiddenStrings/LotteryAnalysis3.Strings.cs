// Stand-in for the program's hidden string resources read by name (the texts are not in the
// sources).
// It holds no text: each name returns a token made from the name alone.
namespace LotteryAnalysis3
{
    internal static class Strings
    {
        internal static string S0003 { get { return "s" + nameof(S0003); } }
        internal static string S0005 { get { return "s" + nameof(S0005); } }
        internal static string S0006 { get { return "s" + nameof(S0006); } }
        internal static string S0007 { get { return "s" + nameof(S0007); } }
        internal static string S0008 { get { return "s" + nameof(S0008); } }
        internal static string S0009 { get { return "s" + nameof(S0009); } }
        internal static string S0028 { get { return "s" + nameof(S0028); } }
        internal static string S0029 { get { return "s" + nameof(S0029); } }
        internal static string S0030 { get { return "s" + nameof(S0030); } }
        internal static string S0031 { get { return "s" + nameof(S0031); } }
        internal static string S0032 { get { return "s" + nameof(S0032); } }
        internal static string S0033 { get { return "s" + nameof(S0033); } }
        internal static string S0034 { get { return "s" + nameof(S0034); } }
    }
}
