namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// A message for display, with its type, style, display time and icon.
    /// </summary>
    public class EvGeneralMessageEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="category">Category</param>
        /// <param name="asynchronous">Asynchronous</param>
        /// <param name="displayTime">DisplayTime</param>
        /// <param name="messageString">MessageString</param>
        /// <param name="iconResourceId">IconResourceId</param>
        /// <param name="information">Information</param>
        public EvGeneralMessageEventArg(AOInEngine.MessageType type, AOInEngine.MessageStyle category, bool asynchronous
            , int displayTime, string messageString, int iconResourceId, string information)
        {
            Type = type;
            Category = category;
            // Tells whether the message is shown without waiting for the user.
            Asynchronous = asynchronous;
            // Display time is passed through as received, with no unit conversion.
            DisplayTime = displayTime;
            MessageString = messageString;
            IconResourceId = iconResourceId;
            // Extra text shown alongside the main message string.
            Information = information;
        }
        /// <summary>
        /// Gets or Sets the Type
        /// </summary>
        public AOInEngine.MessageType Type { get; set; }
        /// <summary>
        /// Gets or Sets the Category
        /// </summary>
        public AOInEngine.MessageStyle Category { get; set; }
        /// <summary>
        /// Gets or Sets the Asynchronous
        /// </summary>
        public bool Asynchronous { get; set; }
        /// <summary>
        /// Gets or Sets the Display Time
        /// </summary>
        public int DisplayTime { get; set; }
        /// <summary>
        /// Gets or Sets the MessageString
        /// </summary>
        public string MessageString { get; set; }
        /// <summary>
        /// Gets or Sets the IconResourceId
        /// </summary>
        public int IconResourceId { get; set; }
        /// <summary>
        /// Gets or Sets the Information
        /// </summary>
        public string Information { get; set; }
    }
}
