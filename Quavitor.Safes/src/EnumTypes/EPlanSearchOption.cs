/*
 * Has no Null member, so the default value 0 is Equal.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum EPlanSearchOption
    {
        Equal,
        SmallAndEqual,
        BigAndEqual,
    }
}
