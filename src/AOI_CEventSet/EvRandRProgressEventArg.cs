namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Progress of an R and R run. It carries standard deviations on X, Y and A, together with
    /// throughput.
    /// </summary>
    public class EvRandRProgressEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventType">Event Type</param>
        /// <param name="current">Current</param>
        /// <param name="total">Total</param>
        /// <param name="XStdDev">StdDev X</param>
        /// <param name="YStdDev">StdDev Y</param>
        /// <param name="AStdDev">StdDev A</param>
        /// <param name="viewsPerSecond">Views per Second</param>
        /// <param name="time">Time</param>
        /// <param name="isLastIter">Is_Last_Iter</param>
        public EvRandRProgressEventArg(AOInEngine.RandREvent eventType,
            int current, int total, double XStdDev, double YStdDev, double AStdDev, double viewsPerSecond, int time, int isLastIter)
        {
            EventType = eventType;
            Current = current;
            Total = total;
            // The parameters share the property names, so this is needed to assign the properties.
            this.XStdDev = XStdDev;
            this.YStdDev = YStdDev;
            this.AStdDev = AStdDev;
            ViewsPerSecond = viewsPerSecond;
            // Time is taken as an int with no unit shown.
            Time = time;
            // The last-iteration flag is an int rather than a bool, as received.
            IsLastIter = isLastIter;
        }

        /// <summary>
        /// Gets or Sets the EventType
        /// </summary>
        public AOInEngine.RandREvent EventType { get; set; }
        /// <summary>
        /// Gets or Sets the Current
        /// </summary>
        public int Current { get; set; }
        /// <summary>
        /// Gets or Sets the Total
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// Gets or Sets the XStdDev
        /// </summary>
        public double XStdDev { get; set; }
        /// <summary>
        /// Gets or Sets the YStdDev
        /// </summary>
        public double YStdDev { get; set; }
        /// <summary>
        /// Gets or Sets the AStdDev
        /// </summary>
        public double AStdDev { get; set; }
        /// <summary>
        /// Gets or Sets the ViewsPerSecond
        /// </summary>
        public double ViewsPerSecond { get; set; }
        /// <summary>
        /// Gets or Sets the Time
        /// </summary>
        public int Time { get; set; }
        /// <summary>
        /// Gets or Sets the IsLastIter
        /// </summary>
        public int IsLastIter { get; set; }
    }
}
