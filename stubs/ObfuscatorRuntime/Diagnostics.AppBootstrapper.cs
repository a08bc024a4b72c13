// No-op stand-in for a call into the obfuscator's own runtime (start-up hook): it does nothing
// for the program.
namespace Diagnostics
{
    internal static class AppBootstrapper
    {
        internal static void Run() { }
    }
}
