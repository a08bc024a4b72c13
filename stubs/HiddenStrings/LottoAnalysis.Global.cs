// Stand-in for the program's hidden string resources read by name (the texts are not in the
// sources).
// It holds no text: each name returns a token made from the name alone.
namespace LottoAnalysis
{
    internal static class Global
    {
        internal static string AllSee_325Days { get { return "s" + nameof(AllSee_325Days); } }
        internal static string Count { get { return "s" + nameof(Count); } }
        internal static string DX { get { return "s" + nameof(DX); } }
        internal static string DuXiang { get { return "s" + nameof(DuXiang); } }
        internal static string HeShuDaXiao { get { return "s" + nameof(HeShuDaXiao); } }
        internal static string WeiShuDaXiao { get { return "s" + nameof(WeiShuDaXiao); } }
        internal static string JO { get { return "s" + nameof(JO); } }
        internal static string MinCount { get { return "s" + nameof(MinCount); } }
        internal static string NumberConst { get { return "s" + nameof(NumberConst); } }
        internal static string Str1351 { get { return "s" + nameof(Str1351); } }
        internal static string Str2355 { get { return "s" + nameof(Str2355); } }
        internal static string Str4379 { get { return "s" + nameof(Str4379); } }
        internal static string Str6791 { get { return "s" + nameof(Str6791); } }
        internal static string Str8995 { get { return "s" + nameof(Str8995); } }
    }
}
