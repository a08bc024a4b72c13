/*
 * Names two sound cues; the default value 0 is Load.
 */
namespace Quavitor.Safes.EnumTypes
{
    public enum EPlaySound
    {
        Load,
        Remind,
    }
}
