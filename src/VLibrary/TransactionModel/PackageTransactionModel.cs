using System.Collections.Generic;
using RalbeRex.Application.Enum;

namespace RalbeRex.VLibrary.TransactionModel
{
    /// <summary>
    /// One revision of a program package on the server: the program and library it belongs to,
    /// its revision number and the features uploaded in it.
    /// </summary>
    public class PackageTransactionModel
    {
        public string package_uuid { get; set; }
        public string program_name { get; set; }
        public string library_uuid { get; set; }
        public int revision_id { get; set; }
        public List<ProgramFeatureMode> upload_content { get; set; }

        public PackageTransactionModel()
        {
            package_uuid = string.Empty;
            program_name = string.Empty;
            library_uuid = string.Empty;
            revision_id = 0;
            upload_content = new List<ProgramFeatureMode>();
        }
    }
}
