/*
 * Carries one OCV model for transfer: its name and family, its model data as a JSON array, its OCV
 * data as a string, its storage drive and its modification time. The defaults are empty strings,
 * an empty array and the current local time.
 */
using Newtonsoft.Json.Linq;
using System;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class OCVModelTransactionModel
    {
        public string model_name { get; set; }
        public string model_family { get; set; }
        public JArray model_data { get; set; }
        public string model_ocv_data { get; set; }
        public DateTime datetime_modified { get; set; }
        public string storage_drive { get; set; }

        public OCVModelTransactionModel()
        {
            model_name = string.Empty;
            model_family = string.Empty;
            model_data = new JArray();
            model_ocv_data = string.Empty;
            datetime_modified = DateTime.Now;
            storage_drive = string.Empty;
        }
    }
}
