/*
 * Enums that choose how history, packages and models are removed or restored, the action a history
 * record takes, and the kind of change made to its models.
 */
using Newtonsoft.Json;

namespace RalbeRex.VLibrary.TransactionModel
{
    public enum RemoveHistoryMode
    {
        By_Revision,
        By_Date_Range,
        By_Auto_Delete
    }

    public enum RemovePackageMode
    {
        By_Package,
        By_Program,
        By_Library
    }

    public enum RemoveModelMode
    {
        By_Model,
        By_Family
    }

    public enum RestorePackageMode
    {
        By_Model,
        By_Family
    }

    public enum HistoryAction
    {
        /// <summary>
        /// HistoryAction pins explicit values 0 to 4, so the numbers stay fixed even if members are
        /// reordered.
        /// </summary>
        Update = 0,
        Delete = 1,
        Restore = 2,
        Read = 3,
        Uncategorized = 4
    }

    /// <summary>
    /// What a history entry's models went through; UNCATEGORIZED until one is read.
    /// </summary>
    public enum ModeActionType
    {
        UNCATEGORIZED,
        CREATE,
        UPDATE,
        DELETE
    }
}
