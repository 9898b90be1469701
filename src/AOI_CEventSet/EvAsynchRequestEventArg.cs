namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Identifies an asynchronous request and its cause code. Both are raw integers.
   /// </summary>
   public class EvAsynchRequestEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="requestId">Request Id</param>
        /// <param name="cause">Cause</param>
        public EvAsynchRequestEventArg(int requestId, int cause)
        {
            RequestId = requestId;
            Cause = cause;
        }
        /// <summary>
        /// Gets or Sets the RequestId
        /// </summary>
        public int RequestId { get; set; }
        /// <summary>
        /// Gets or Sets the Cause
        /// </summary>
        public int Cause { get; set; }
    }
}
