namespace RalbeRex.VLibrary.TransactionModel
{
    /// <summary>
    /// One program of the master's auto-sync list.
    /// </summary>
    public class AutoSyncProgramTransactionModel
    {
        public string program_name { get; set; }

        public AutoSyncProgramTransactionModel()
        {
            program_name = string.Empty;
        }
    }
}
