/*
 * System error states; NONE is 0, so an unset ErrorState reads as NONE.
 */
namespace JPSystem
{
    public enum ErrorState
    {
        NONE,
        ERROR_MULTIPLE_JETPOWER,
        ERROR_NO_AOIENGINE,
        ERROR_MISSING_DLL,
        ERROR_OUTDATED
    }
}
