/*
 * Wraps x into 0 to m-1 for positive m: mod(-3, 5) gives 2.
 */
namespace RalbeRex.Utilities
{
    public static class MathUtility
    {
        public static int mod(int x, int m)
        {
            return (x % m + m) % m;
        }
    }
}
