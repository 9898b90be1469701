/*
 * Describes a request to restore part models, either by model or by family. In By_Model mode it
 * sends the model name, assignment type and program name. In any other mode the matching
 * ShouldSerialize methods drop those three, so only mode and family are written. It mirrors the
 * OCV restore request, with program_name in place of part_model_name.
 */
using RalbeRex.Application.Enum;

namespace RalbeRex.VLibrary.TransactionModel
{    
    public class PartRestoreTransactionModel
    {
        public RestorePackageMode mode { get; set; }
        public string model_name { get; set; }
        public string model_family { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public string program_name { get; set; }

        public bool ShouldSerializemodel_name()
        {
            return (mode == RestorePackageMode.By_Model);
        }

        public bool ShouldSerializeassign_type()
        {
            return (mode == RestorePackageMode.By_Model);
        }

        public bool ShouldSerializeprogram_name()
        {
            return (mode == RestorePackageMode.By_Model);
        }

        public PartRestoreTransactionModel()
        {
            mode = RestorePackageMode.By_Model;
            model_name = string.Empty;
            model_family = string.Empty;
            assign_type = LibraryAssignmentType.NONE;
            program_name = string.Empty;
        }

        /// <summary>
        /// Copies every argument as given; mode later decides which of them are serialized.
        /// </summary>
        public PartRestoreTransactionModel(RestorePackageMode _mode, string _model_name, string _model_family, LibraryAssignmentType _assign_type, string _program_name)
        {
            mode = _mode;
            model_name = _model_name;
            model_family = _model_family;
            assign_type = _assign_type;
            program_name = _program_name;
        }

        /// <summary>
        /// Family restore sets By_Family and blanks the per-model fields.
        /// </summary>
        public PartRestoreTransactionModel(string _model_family)
        {
            mode = RestorePackageMode.By_Family;
            model_name = string.Empty;
            model_family = _model_family;
            assign_type = LibraryAssignmentType.NONE;
            program_name = string.Empty;
        }
    }   
}
