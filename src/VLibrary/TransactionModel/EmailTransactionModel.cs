namespace RalbeRex.VLibrary.TransactionModel
{
    /// <summary>
    /// One e-mail address that the server notifies.
    /// </summary>
    public class EmailTransactionModel
    {
        public string email_address { get; set; }

        public EmailTransactionModel()
        {
            email_address = string.Empty;
        }
    }
}
