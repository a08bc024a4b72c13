// No-op stand-in for the obfuscator's own runtime (type handles by metadata token of the original
// binary): it resolves nothing and hands back an empty handle.
namespace TypeHandleResolver
{
    internal static class a80sOm0ADmdvKKLkw5
    {
        internal static System.RuntimeTypeHandle BPYmgF7WHlgI7(int token) { return default(System.RuntimeTypeHandle); }
    }
}
