// No-op stand-in for a call into the obfuscator's own runtime (start-up hook): it does nothing
// for the program.
namespace Bootstrapper
{
    internal static class Startup
    {
        internal static void Run() { }
    }
}
