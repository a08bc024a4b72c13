/*
 * Fills the public fields of a type, found at run time, with delegates to methods located by
 * metadata token. The static constructor runs two startup routines and then sets TargetModule to
 * the manifest module of the assembly that defines a token-resolved type. BindEventHandlers needs
 * that module before it can resolve anything. It turns a type row number into a type, then for
 * each public field derives a method token from the field's own token and stores a new delegate in
 * that field.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ReflectionHelpers
{
    internal partial class EventBinder
    {
        /// <summary>
        /// Set only by the static constructor. Every token resolved in this class is looked up in
        /// this module.
        /// </summary>
        internal static object TargetModule;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindEventHandlers(int typemdt)
        {
            // 33554432 is 0x02000000, the TypeDef table prefix of ECMA-335 tokens, so a typemdt of
            // 5 resolves the type with token 0x02000005.
            Type type = ResolveModuleType(TargetModule, 33554432 + typemdt);
            // GetFields returns only public fields, so non-public fields of the type are left
            // untouched.
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo fieldInfo = fields[i];
                // The method token is the field token plus 0x06000000. For example, a field token
                // 0x04000003 becomes 0x0A000003, so each field picks its method by its own row
                // number.
                MethodInfo mi = (MethodInfo)ResolveMethodHandle(TargetModule, GetMetadataToken(fieldInfo) + 100663296);
                // The delegate type is the resolved type itself, and the target object is null.
                // SetValue succeeds only when each field is static and can hold that delegate
                // type.
                SetFieldValue(fieldInfo, null, (MulticastDelegate)CreateDelegate(type, mi));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventBinder()
        {
            InitializeRuntime();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EventBinder()
        {
            InitializeHost();
            InitializeRuntime();
            // This runs after both startup routines, so those routines execute before TargetModule
            // has a value.
            TargetModule = GetManifestModule(ToType(GetTypeHandle(33554462)).Assembly);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveModuleType(Object a, Int32 o)
        {
            return ((Module)a).ResolveType(o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 GetMetadataToken(Object a)
        {
            return ((MemberInfo)a).MetadataToken;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ResolveMethodHandle(Object a, Int32 o)
        {
            return ((Module)a).ResolveMethod(o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object CreateDelegate(Type a, Object o)
        {
            return Delegate.CreateDelegate(a, (MethodInfo)o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldValue(Object a, Object o, Object x)
        {
            ((FieldInfo)a).SetValue(o, x);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Bootstrap.StartupInitializer.Run();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHost()
        {
            Diagnostics.AppBootstrapper.Run();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(Int32 token)
        {
            return TypeHandleHost.TypeTokenResolver.Resolve(token);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ToType(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetManifestModule(Object a)
        {
            return ((Assembly)a).ManifestModule;
        }
    }
}
