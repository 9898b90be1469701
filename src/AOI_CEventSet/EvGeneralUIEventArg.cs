namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// A UI event code together with parameters whose shape depends on that code.
   /// </summary>
   public class EvGeneralUIEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventCode">EventCode</param>
        /// <param name="sParams">Specific Parameters</param>
        public EvGeneralUIEventArg(string eventCode, object sParams)
        {
            EventCode = eventCode;
            // The parameters are an untyped object, so receivers must cast them for each event
            // code.
            SParams = sParams;
        }

        /// <summary>
        /// Gets or Sets the EventCode
        /// </summary>
        public string EventCode { get; set; }
        /// <summary>
        /// Gets or Sets the SParams
        /// </summary>
        public object SParams { get; set; }
    }
}
