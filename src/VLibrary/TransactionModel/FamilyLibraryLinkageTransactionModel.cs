/*
 * Holds one library-to-family link as two strings. The parameterless constructor starts both
 * empty, the other takes both values, and Clone copies them into a new instance, so setting a
 * property on either object later leaves the other unchanged.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
    /// <summary>
    /// Links a library, named "folder/name.dat", to the model family its parts belong to.
    /// </summary>
    public class FamilyLibraryLinkageTransactionModel
    {
        public string model_name { get; set; }
        public string library_name { get; set; }

        public FamilyLibraryLinkageTransactionModel()
        {
            model_name = string.Empty;
            library_name = string.Empty;
        }

        public FamilyLibraryLinkageTransactionModel(string model_name, string library_name)
        {
            this.model_name = model_name;
            this.library_name = library_name;
        }

        public FamilyLibraryLinkageTransactionModel Clone()
        {
            return new FamilyLibraryLinkageTransactionModel(model_name, library_name);
        }
    }
}
