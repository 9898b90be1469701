namespace RalbeRex.VLibrary.TransactionModel
{
    /// <summary>
    /// One model family as the master and server keep it in their family tables; the family
    /// column of a library linkage row reads back into model_name too.
    /// </summary>
    public class FamilyTransactionModel
    {
        public string model_name { get; set; }
        public bool is_deleted { get; set; }

        public FamilyTransactionModel()
        {
            model_name = string.Empty;
            is_deleted = false;
        }

        public FamilyTransactionModel(string model_name, bool is_deleted)
        {
            this.model_name = model_name;
            this.is_deleted = is_deleted;
        }
    }
}
