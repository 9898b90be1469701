/*
 * Describes a request to restore OCV models, either by model or by whole family. In By_Model mode
 * the OCV model name, assignment type and part model name are serialized. In any other mode the
 * ShouldSerialize methods drop them, leaving only mode and family. Unlike the remove request, it
 * has no MPN variant and no permanently_delete flag.
 */
using RalbeRex.Application.Enum;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class OCVRestoreTransactionModel
    {
        public RestorePackageMode mode { get; set; }
        public string ocv_model_name { get; set; }
        public string model_family { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public string part_model_name { get; set; }

        /// <summary>
        /// All three ShouldSerialize methods use the same mode test, so these fields always appear
        /// or disappear together.
        /// </summary>
        public bool ShouldSerializeocv_model_name()
        {
            return (mode == RestorePackageMode.By_Model);
        }

        public bool ShouldSerializeassign_type()
        {
            return (mode == RestorePackageMode.By_Model);
        }

        public bool ShouldSerializepart_model_name()
        {
            return (mode == RestorePackageMode.By_Model);
        }

        public OCVRestoreTransactionModel()
        {
            mode = RestorePackageMode.By_Model;
            ocv_model_name = string.Empty;
            model_family = string.Empty;
            assign_type = LibraryAssignmentType.NONE;
            part_model_name = string.Empty;
        }

        public OCVRestoreTransactionModel(RestorePackageMode _mode, string _ocv_model_name, string _model_family, LibraryAssignmentType _assign_type, string _part_model_name)
        {
            mode = _mode;
            ocv_model_name = _ocv_model_name;
            model_family = _model_family;
            assign_type = _assign_type;
            part_model_name = _part_model_name;
        }

        /// <summary>
        /// Family restore: it also blanks the per-model fields, although they would not be
        /// serialized in this mode anyway.
        /// </summary>
        public OCVRestoreTransactionModel(string _model_family)
        {
            mode = RestorePackageMode.By_Family;
            ocv_model_name = string.Empty;
            model_family = _model_family;
            assign_type = LibraryAssignmentType.NONE;
            part_model_name = string.Empty;
        }
    }
}
