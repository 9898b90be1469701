namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Reports a new system state together with the alarm that caused it.
   /// </summary>
   public class EvStateChangeEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State</param>
        /// <param name="cause">Cause</param>
        public EvStateChangeEventArg(AOInEngine.SystemState state, AOInEngine.Alarm cause)
        {
            State = state;
            Cause = cause;
        }

        /// <summary>
        /// Gets or Sets the State
        /// </summary>
        public AOInEngine.SystemState State { get; set; }
        /// <summary>
        /// Gets or Sets the Cause
        /// </summary>
        public AOInEngine.Alarm Cause { get; set; }
    }
}
