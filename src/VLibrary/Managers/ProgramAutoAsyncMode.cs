/*
 * Program auto async modes PACKAGE, LIBRARY and AUTHORIZATION, with NONE last at 3.
 */
namespace RalbeRex.VLibrary.Managers
{
    public enum ProgramAutoAsyncMode
    {
        PACKAGE,
        LIBRARY,
        AUTHORIZATION,
        NONE
    }
}
