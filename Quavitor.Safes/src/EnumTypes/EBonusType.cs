namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 投注模式：每注 1 元、1 角、1 分
    /// </summary>
    public enum EBonusType
    {
        元模式,
        角模式,
        分模式,
    }
}
