// Stand-in for V510Com.Common.SearchFlags of the machine's inspection engine (reached over COM):
// how a search in the engine's database matches names. The program only asks for exact matches.
namespace V510Com.Common
{
    public enum SearchFlags
    {
        None
    }
}
