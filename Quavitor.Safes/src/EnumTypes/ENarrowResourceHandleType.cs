/*
 * Names how two selections are combined, with Null at 0 as the unset value.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum ENarrowResourceHandleType
    {
        Null,
        Intersect,
        Union,//两个选号的包含关系可以同时存在
        Mutex,//两个选号的包含关系互斥
        ExceptB,//两个选号的关系为除去b
        ExceptA,//两个选号的关系为除去a
    }
}
