// No-op stand-in for a call into the obfuscator's own runtime (warm-up hook): it does nothing
// for the program.
namespace Bootstrap
{
    internal static class Initializer
    {
        internal static void Warmup() { }
    }
}
