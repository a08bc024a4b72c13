namespace Quavitor.Main
{
    /// <summary>
    /// Names of the advert images in the advert pack (looked up by name without extension).
    /// </summary>
    internal static class ResourceDictionaryUris
    {
        internal const string Big_AdvImg = "Big_AdvImg";
    }
}
