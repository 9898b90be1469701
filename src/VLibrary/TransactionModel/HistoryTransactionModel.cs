/*
 * Describes one history record: the action taken, a unique id, the machine id and name, the
 * creator, the creation time, and the affected model data as a JSON array. The default constructor
 * starts every string empty, the array empty and the timestamp at the current local time.
 */
using Newtonsoft.Json.Linq;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class HistoryTransactionModel
    {
        /// <summary>
        /// StringEnumConverter writes action as its enum name instead of its numeric value.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public HistoryAction action { get; set; }
        public string unique_id { get; set; }
        public string machine_uuid { get; set; }
        public JArray model_data { get; set; }
        public string creator_name { get; set; }
        public string machine_name { get; set; }

        private DateTime _datetime_creation;

        public DateTime datetime_creation
        {
            get { return _datetime_creation; }
            set { _datetime_creation = value; }
        }


        public HistoryTransactionModel()
        {
            action = HistoryAction.Uncategorized;
            unique_id = string.Empty;
            machine_uuid = string.Empty;
            model_data = new JArray();
            creator_name = string.Empty;
            machine_name = string.Empty;
            datetime_creation = DateTime.Now;
        }
    }    
}
