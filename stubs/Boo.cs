// Stand-in for Boo's runtime helper (Boo.Lang), which no registry serves: only the member the
// converted scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's string + object: the two joined as text.</summary>
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
