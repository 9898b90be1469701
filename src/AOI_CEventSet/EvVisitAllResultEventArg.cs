namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Results are passed as an untyped object, so receivers must cast them.
    /// </summary>
    public class EvVisitAllResultEventArg
    {
        public EvVisitAllResultEventArg(object results)
        {
            Results = results;
        }

        /// <summary>
        /// Gets or Sets the Results
        /// </summary>
        public object Results { get; set; }
    }
}
