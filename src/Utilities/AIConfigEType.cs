/*
 * Config entry kinds with explicit values: Group 0, Number 1, Selection 2.
 */
namespace RalbeRex.Utilities
{
    public enum AIConfigEType
    {
        Group = 0,
        Number = 1,
        Selection = 2
    }
}
