// Stand-in for V510Com.Common.Designator of the machine's inspection engine (reached over COM):
// what an assignment or a search in the engine's database is keyed by.
namespace V510Com.Common
{
    public enum Designator
    {
        REFDES,
        PARTNUMBER,
        Devices
    }
}
