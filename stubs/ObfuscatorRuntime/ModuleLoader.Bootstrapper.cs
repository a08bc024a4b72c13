// No-op stand-in for a call into the obfuscator's own runtime; it does nothing for the program.
namespace ModuleLoader
{
    internal static class Bootstrapper
    {
        internal static void Run() { }
    }
}
