namespace Quavitor.Main.Child.Other
{
    /// <summary>
    /// Texts of the message pop-up.
    /// </summary>
    internal static class Message
    {
        /// <summary>
        /// The link shown when the server's pop-up brings no address of its own.
        /// </summary>
        internal static readonly string CompanySite = global::ResourceStrings.Strings.Get(204);
    }
}
