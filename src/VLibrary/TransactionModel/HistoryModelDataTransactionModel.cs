/*
 * Holds a history batch for one mode: an action type and a JSON array of model records. The
 * defaults are an empty mode string, UNCATEGORIZED and an empty array.
 */
using Newtonsoft.Json.Linq;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class HistoryModelDataTransactionModel
    {
        public string mode { get; set; }
        public ModeActionType action { get; set; }
        public JArray models { get; set; }

        public HistoryModelDataTransactionModel()
        {
            mode = string.Empty;
            action = ModeActionType.UNCATEGORIZED;
            models = new JArray();
        }
    }
}
