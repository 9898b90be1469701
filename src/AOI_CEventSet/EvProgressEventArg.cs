namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Progress as a count done out of a total. No range check is made, so current may exceed total.
   /// </summary>
   public class EvProgressEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="current">Current</param>
        /// <param name="total">Total</param>
        public EvProgressEventArg(int current, int total)
        {
            Current = current;
            Total = total;
        }
        /// <summary>
        /// Gets or sets the Current
        /// </summary>
        public int Current { get; set; }
        /// <summary>
        /// Gets or Sets the Total
        /// </summary>
        public int Total { get; set; }
    }
}
