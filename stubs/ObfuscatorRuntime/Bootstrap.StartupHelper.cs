// No-op stand-in for a call into the obfuscator's own runtime; it does nothing for the program.
namespace Bootstrap
{
    internal static class StartupHelper
    {
        internal static void Run() { }
    }
}
