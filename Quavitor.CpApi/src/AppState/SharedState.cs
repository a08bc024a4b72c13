namespace AppState
{
    class SharedState
    {
        /// <summary>
        /// Shared by every export dialog. Empty means the dialog uses its default folder.
        /// </summary>
        internal static object LastDirectory = string.Empty;
    }
}
