/*
 * Carries one history entry of parameter differences for a device type and database, with who,
 * where and which software made it. Newtonsoft calls the ShouldSerialize methods by naming
 * convention. Because these return false, revision_id and datetime_creation are never written out,
 * although they are still read when present. Both constructors start revision_id at 1 and stamp
 * the current local time.
 */
using RalbeRex.ConflictManager;
using RalbeRex.Utilities;
using System;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class AlgoTrackerHistoryTransactionModel
    {
        public int revision_id { get; set; }
        public string device_type { get; set; }
        public string database_name { get; set; }
        public GenericTypeConflictVM parameters_difference { get; set; }
        public string user_name { get; set; }
        public string machine_name { get; set; }
        public string software_origin { get; set; }
        public DateTime datetime_creation { get; set; }

        public bool ShouldSerializerevision_id() { return false; }
        public bool ShouldSerializedatetime_creation() { return false; } 

        /// <summary>
        /// All text starts empty and the difference holder is an empty instance rather than null.
        /// </summary>
        public AlgoTrackerHistoryTransactionModel()
        {
            this.revision_id = 1;
            this.device_type = string.Empty;
            this.database_name = string.Empty;
            this.parameters_difference = new GenericTypeConflictVM();
            this.user_name = string.Empty;
            this.machine_name = string.Empty;
            this.software_origin = string.Empty;
            this.datetime_creation = DateTime.Now;
        }
        public AlgoTrackerHistoryTransactionModel(string device_type, string database_name, GenericTypeConflictVM parameters_difference, string user_name, string machine_name, string software_origin)
        {
            this.revision_id = 1;
            this.device_type = device_type;
            this.database_name = database_name;
            this.parameters_difference = parameters_difference;
            this.user_name = user_name;
            this.machine_name = machine_name;
            this.software_origin = software_origin;
            this.datetime_creation = DateTime.Now;
        }
    }
}
