namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// A typed progress event that also carries the physical location reached.
   /// </summary>
   public class EvProgressTypeEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventType">EventType</param>
        /// <param name="value">Value</param>
        /// <param name="total">Total</param>
        /// <param name="phyX">PhysicalLocation X</param>
        /// <param name="phyY">PhysicalLocation Y</param>
        public EvProgressTypeEventArg(AOInEngine.ProgressEventType eventType,
            int value, int total, int phyX, int phyY)
        {
            EventType = eventType;
            Value = value;
            Total = total;
            // The physical coordinates are integers. Their units are set by the sender.
            PhyX = phyX;
            PhyY = phyY;
        }

        /// <summary>
        /// Gets or Sets the EventType
        /// </summary>
        public AOInEngine.ProgressEventType EventType { get; set; }
        /// <summary>
        /// Gets or Sets the Value
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// Gets or Sets the Total
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// Gets or Sets the X physical location
        /// </summary>
        public int PhyX { get; set; }
        /// <summary>
        /// Gets or Sets the Y physical location
        /// </summary>
        public int PhyY { get; set; }
    }
}
