namespace RalbeRex.VLibrary.TransactionModel
{
    /// <summary>
    /// Links a customer part number (CPN) to a manufacturer part number (MPN): one row of a
    /// program's .empn file and of the server's MPN/CPN linkage table.
    /// </summary>
    public class MpnLinkageTransactionModel
    {
        public string cpn { get; set; }
        public string mpn { get; set; }
        public string vendor_name { get; set; }
        public string description { get; set; }

        public MpnLinkageTransactionModel()
        {
            cpn = string.Empty;
            mpn = string.Empty;
            vendor_name = string.Empty;
            description = string.Empty;
        }
    }
}
