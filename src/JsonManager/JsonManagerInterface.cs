/*
 * Database content kinds and filter operators with no JSON attributes, so Newtonsoft writes them
 * as numbers by default.
 */
namespace RalbeRex.JsonManager
{
    public enum DBContentValue
    {
        json,
        column_string,
        column_datetime,
        column_int
    }

    public enum FilterType
    {
        LIKE,
        SIMILAR_TO,
        EQUALS,
        MORE_THAN,
        LESS_THAN,
        EQUALS_BOOLEAN,
        SIMILAR_EXACT_TO,
        IN
    }
}
