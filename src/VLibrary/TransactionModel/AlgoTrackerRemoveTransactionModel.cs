/*
 * Request for removing history in one of three ways. The ways are by revision for a device type
 * and database, by date range, or by an auto-delete setting. Newtonsoft's ShouldSerialize
 * convention writes only the fields belonging to the current mode. For example, By_Date_Range
 * sends mode, start_date and end_date and omits revision_id, device_type, database_name and both
 * auto-delete fields. Each constructor fills the unused fields with defaults: revision 1, empty
 * strings, auto delete on, duration 30.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
    public class AlgoTrackerRemoveTransactionModel
    {
        public RemoveHistoryMode mode { get; set; }
        public int revision_id { get; set; }
        public string device_type { get; set; }
        public string database_name { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }

        /// <summary>
        /// Both auto-delete fields are written only in By_Auto_Delete mode.
        /// </summary>
        public bool auto_delete_enabled { get; set; }
        public int auto_delete_duration { get; set; }

        public bool ShouldSerializerevision_id() { return (this.mode == RemoveHistoryMode.By_Revision); }
        public bool ShouldSerializedevice_type() { return (this.mode == RemoveHistoryMode.By_Revision); }
        public bool ShouldSerializedatabase_name() { return (this.mode == RemoveHistoryMode.By_Revision); }

        public bool ShouldSerializestart_date() { return (this.mode == RemoveHistoryMode.By_Date_Range); }
        public bool ShouldSerializeend_date() { return (this.mode == RemoveHistoryMode.By_Date_Range); }

        public bool ShouldSerializeauto_delete_enabled() { return (this.mode == RemoveHistoryMode.By_Auto_Delete); }
        public bool ShouldSerializeauto_delete_duration() { return (this.mode == RemoveHistoryMode.By_Auto_Delete); }

        /// <summary>
        /// Defaults to By_Revision, so a new request serialises revision_id 1 with empty device
        /// type and database name.
        /// </summary>
        public AlgoTrackerRemoveTransactionModel() {
            this.mode = RemoveHistoryMode.By_Revision;
            this.revision_id = 1;
            this.device_type = string.Empty;
            this.database_name = string.Empty;
            this.start_date = string.Empty;
            this.end_date = string.Empty;
            this.auto_delete_enabled = true;
            this.auto_delete_duration = 30;
        }
        /// <summary>
        /// mode is not assigned here, so it keeps the enum's default value, which decides which
        /// fields are written.
        /// </summary>
        public AlgoTrackerRemoveTransactionModel(string device_type, string database_name, int revision_id) {
            this.revision_id = revision_id;
            this.device_type = device_type;
            this.database_name = database_name;
            this.start_date = string.Empty;
            this.end_date = string.Empty;
            this.auto_delete_enabled = true;
            this.auto_delete_duration = 30;
        }

        public AlgoTrackerRemoveTransactionModel(RemoveHistoryMode mode, string device_type, string database_name, int revision_id)
        {
            this.mode = mode;
            this.revision_id = revision_id;
            this.device_type = device_type;
            this.database_name = database_name;
            this.start_date = string.Empty;
            this.end_date = string.Empty;
            this.auto_delete_enabled = true;
            this.auto_delete_duration = 30;
        }

        /// <summary>
        /// Dates are plain strings and are passed through without parsing or validation.
        /// </summary>
        public AlgoTrackerRemoveTransactionModel(RemoveHistoryMode mode, string start_date, string end_date)
        {
            this.mode = mode;
            this.revision_id = 1;
            this.device_type = string.Empty;
            this.database_name = string.Empty;
            this.start_date = start_date;
            this.end_date = end_date;
            this.auto_delete_enabled = true;
            this.auto_delete_duration = 30;
        }

        public AlgoTrackerRemoveTransactionModel(RemoveHistoryMode mode, bool auto_delete_enabled, int auto_delete_duration)
        {
            this.mode = mode;
            this.revision_id = 1;
            this.device_type = string.Empty;
            this.database_name = string.Empty;
            this.start_date = string.Empty;
            this.end_date = string.Empty;
            this.auto_delete_enabled = auto_delete_enabled;
            this.auto_delete_duration = auto_delete_duration;
        }
    }
}
