using RalbeRex.Application.Enum;

namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// A message for display with its title and severity.
    /// </summary>
    public class EvJPGeneralMessageEventArg
    {
        public EvJPGeneralMessageEventArg(string message, string messageTitle, MessageIndicator errorType, bool isLog)
        {
            Message = message;
            MessageTitle = messageTitle;
            ErrorType = errorType;
            // Tells whether the message should also be logged.
            IsLog = isLog;
        }

        /// <summary>
        /// Gets or Sets the Message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets the MessageTitle
        /// </summary>
        public string MessageTitle { get; set; }

        /// <summary>
        /// Gets or Sets the ErrorType
        /// </summary>
        public MessageIndicator ErrorType { get; set; }

        /// <summary>
        /// Gets or Sets the IsLog
        /// </summary>
        public bool IsLog { get; set; }
    }
}
