namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Reports a change on one digital I/O pin.
   /// </summary>
   public class EvDigitalIOChangeEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pinNumber">PinNumber</param>
        /// <param name="value">Value</param>
        /// <param name="ioType">InputType</param>
        public EvDigitalIOChangeEventArg(int pinNumber, int value, int ioType)
        {
            PinNumber = pinNumber;
            Value = value;
            // The I/O type is a raw integer code, not an enum.
            IOType = ioType;
        }

        /// <summary>
        /// Gets or sets the PinNumber
        /// </summary>
        public int PinNumber { get; set; }
        /// <summary>
        /// Get or sets the Value
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// Gets or Sets the InputType
        /// </summary>
        public int IOType { get; set; }
    }
}
