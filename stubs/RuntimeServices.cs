// Stand-in for Boo.Lang.Runtime.RuntimeServices, the helpers that scripts converted from UnityScript
// call (NuGet serves no Boo.Lang here): only the three that btns_product and btns_environment use.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // Equality of two boxed values, as UnityScript's == compares them.
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return Equals(lhs, rhs);
        }

        public static int UnboxInt32(object value)
        {
            return (int)value;
        }

        // String + value: "is environment unlock" + 2 gives "is environment unlock2".
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
