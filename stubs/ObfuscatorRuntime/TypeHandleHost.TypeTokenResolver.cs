// No-op stand-in for a call into the obfuscator's own runtime (it resolved the original binary's
// metadata tokens); it does nothing for the program and gives an empty handle.
namespace TypeHandleHost
{
    internal static class TypeTokenResolver
    {
        internal static System.RuntimeTypeHandle Resolve(int token) { return default(System.RuntimeTypeHandle); }
    }
}
