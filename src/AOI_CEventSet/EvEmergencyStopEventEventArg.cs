namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Gives the alarm that caused an emergency stop.
   /// </summary>
   public class EvEmergencyStopEventEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cause">Cause</param>
        public EvEmergencyStopEventEventArg(AOInEngine.Alarm cause)
        {
            Cause = cause;
        }

        /// <summary>
        /// Gets or Sets the Cause
        /// </summary>
        public AOInEngine.Alarm Cause { get; set; }
    }
}
