/*
 * Response envelopes for the web service: a status code with a message, and a generic subclass
 * that adds a list of results.
 */
using System.Collections.Generic;

namespace RalbeRex.Utilities
{
    //For WebService
    public class REQSTATUS
    {
        public RequestStatusCode status { get; set; }
        public string message { get; set; }

        /// <summary>
        /// Starts as Failed with an empty message, so success has to be set explicitly.
        /// </summary>
        public REQSTATUS()
        {
            status = RequestStatusCode.Failed;
            message = string.Empty;
        }
    }
    public class REQSTATUSCONTENT<T> : REQSTATUS
    {
        public List<T> data { get; set; }

        /// <summary>
        /// The data list is not created here and stays null until assigned.
        /// </summary>
        public REQSTATUSCONTENT()
        {
            status = RequestStatusCode.Failed;
            message = string.Empty;
        }
    }
}
