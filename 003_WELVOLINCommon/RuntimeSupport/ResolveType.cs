// The ResolveType(object) the constructors in src/RuntimeSupport call: it resolves the object's
// type through HandleResolver, which runs HandleResolver's static constructor first.
namespace RuntimeSupport
{
    partial class RuntimeGuard
    {
        static System.Type ResolveType(object c) { return RuntimeHandles.HandleResolver.ResolveType(c.GetType().TypeHandle); }
    }
}
namespace RuntimeHandles
{
    partial class HandleResolver
    {
        static System.Type ResolveType(object c) { return ResolveType(c.GetType().TypeHandle); }
    }
}
