namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Wraps one system error reported by the engine.
   /// </summary>
   public class EvSystemErrorEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="error">Error</param>
        public EvSystemErrorEventArg(AOInEngine.SystemError error)
        {
            Error = error;
        }

        /// <summary>
        /// Gets or Sets the Error
        /// </summary>
        public AOInEngine.SystemError Error { get; set; }
    }
}
