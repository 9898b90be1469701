/*
 * Request outcomes; Failed is 0, so an unset value reads as Failed.
 */
namespace RalbeRex.Utilities
{
    public enum RequestStatusCode
    {
        FailedToSend = -1,
        Failed = 0,
        Success = 1
    }
}
