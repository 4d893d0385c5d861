// Stand-in for Boo's runtime: its + joins two strings.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object op_Addition(object left, object right) => string.Concat(left, right);
    }
}
