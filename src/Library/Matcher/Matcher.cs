/*
 * Matcher kinds (string or integer range) and property value types.
 */
namespace RalbeRex.Library.Matcher
{
    public enum MatcherType
    {
        String,
        RangeInt
    }

    public enum PropertyType
    {
        Float,
        Int,
        String
    }
}
