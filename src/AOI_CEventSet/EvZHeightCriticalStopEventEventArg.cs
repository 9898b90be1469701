namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Gives the alarm that caused a critical stop on Z height.
   /// </summary>
   public class EvZHeightCriticalStopEventEventArg
    {
       /// <summary>
       /// Constructor
       /// </summary>
       /// <param name="cause">Cause</param>
        public EvZHeightCriticalStopEventEventArg(AOInEngine.Alarm cause)
        {
            Cause = cause;
        }

        /// <summary>
        /// Gets or Sets the Cause
        /// </summary>
        public AOInEngine.Alarm Cause { get; set; }
    }
}
