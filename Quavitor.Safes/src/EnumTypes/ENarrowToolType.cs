/*
 * Narrow1D through Narrow5D take values 1 to 5, the same as their digit counts.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrowToolType
    {
        Null,
        Narrow1D,
        Narrow2D,
        Narrow3D,
        Narrow4D,
        Narrow5D,
    }
}
