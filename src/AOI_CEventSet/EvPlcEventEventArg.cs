namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Raw event and error codes from the PLC, passed through as integers.
    /// </summary>
    public class EvPlcEventEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nEvent">Event</param>
        /// <param name="nError">Error</param>
        public EvPlcEventEventArg(int nEvent, int nError)
        {
            NEvent = nEvent;
            NError = nError;
        }

        /// <summary>
        /// Gets or Sets the NEvent
        /// </summary>
        public int NEvent { get; set; }
        /// <summary>
        /// Gets or Sets the Error
        /// </summary>
        public int NError { get; set; }
    }
}
