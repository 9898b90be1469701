namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// A PLC maintenance code, passed through as an integer.
   /// </summary>
   public class EvPlcMaintanenceEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nCode">Code</param>
        public EvPlcMaintanenceEventArg(int nCode)
        {
            NCode = nCode;
        }

        /// <summary>
        /// Gets or Sets the NCode
        /// </summary>
        public int NCode { get; set; }
    }
}
