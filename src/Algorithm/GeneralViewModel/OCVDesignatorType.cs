/*
 * Two-member enum: RefDes has value 0 and PartNumber value 1.
 */
namespace RalbeRex.Algorithm.GeneralViewModel
{
    public enum OCVDesignatorType
    {
        RefDes,
        PartNumber
    }
}
