// Stand-in for the program's hidden display names read by name (the texts are not in the
// sources).
// It holds no text: each name is a token made from the name alone.
namespace Quavitor.Core.Converters
{
    internal static class CPubParams
    {
        internal static string pubEtagDisplayName = "s" + nameof(pubEtagDisplayName);
        internal static string pubStage2DisplayName = "s" + nameof(pubStage2DisplayName);
    }
}
