namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Gives the remark and type for a machine lock reset.
    /// </summary>
    public class EvRestLockMachineEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lockRemark">Lock Remark</param>
        /// <param name="lockType">Lock Type</param>
        public EvRestLockMachineEventArg(string lockRemark, string lockType)
        {
            LockRemark = lockRemark;
            LockType = lockType;
        }

        /// <summary>
        /// Gets or Sets the LockRemark
        /// </summary>
        public string LockRemark { get; set; }
        /// <summary>
        /// Gets or Sets the LockType
        /// </summary>
        public string LockType { get; set; }
    }
}
