namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Gives the alarm that caused a critical stop.
   /// </summary>
   public class EvCriticalStopEventEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cause">Cause</param>
        public EvCriticalStopEventEventArg(AOInEngine.Alarm cause)
        {
            Cause = cause;
        }

        /// <summary>
        /// Gets or Sets the Cause
        /// </summary>
        public AOInEngine.Alarm Cause { get; set; }
    }
}
