/*
 * RuntimeGuard and HandleResolver are partial classes of low-level runtime helpers.
 * HandleResolver's static constructor finds the first module of its own assembly and keeps its
 * ModuleHandle. ResolveTypeHandle and ResolveFieldHandle then turn metadata tokens into runtime
 * handles from that module. Each helper is marked NoInlining, so it stays a real call that the JIT
 * does not merge into its caller.
 */
using System;
namespace RuntimeSupport
{
    partial class RuntimeGuard
    {
        private static bool isInitialized;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() {
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeGuard() {
            ResolveType(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RuntimeGuard() { }
    }
}
namespace RuntimeHandles {
    partial class HandleResolver {
        /// <summary>
        /// Both resolve methods share this field, which the static constructor sets before any
        /// static member runs, so tokens are always looked up in that one module.
        /// </summary>
        internal static System.ModuleHandle moduleHandle;

        /// <summary>
        /// A token that does not name a type in this module makes the framework call throw instead
        /// of returning a handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) {
      return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
    }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeFieldHandle ResolveFieldHandle(int token) {
      return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HandleResolver() {
            ResolveType(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HandleResolver() {
            // typeof gives this class's handle, and ResolveType turns it into a Type. Its
            // Assembly's GetModules array is indexed at [0], and GetModuleHandle reads that
            // module's handle.
            moduleHandle = GetModuleHandle(((object[])GetModules(ResolveType(typeof(HandleResolver).TypeHandle).Assembly))[0]);
        }

        /// <summary>
        /// These constant results sit behind NoInlining, so a caller's branch on them is not folded
        /// away at JIT time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue() {
      return true;
    }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse() {
      return false;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ResolveType(System.RuntimeTypeHandle c) {
      return System.Type.GetTypeFromHandle(c);
    }
        /// <summary>
        /// Taking object and casting inside means a wrong argument type fails with
        /// InvalidCastException at run time, not at compile time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModules(object c) {
      return ((System.Reflection.Assembly)c).GetModules();
    }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.ModuleHandle GetModuleHandle(object c) {
      return ((System.Reflection.Module)c).ModuleHandle;
    }
    }
}
