/*
 * Describes a request to remove OCV models, either one model or a whole family. ShouldSerialize
 * methods make sure only the fields that apply to the chosen mode reach the JSON. In By_Model mode
 * it sends the OCV and part model names plus either assign_type or mpn, chosen by a private MPN
 * flag that only the constructor taking an mpn string sets. In any other mode only mode, family
 * and an optionally requested permanently_delete remain.
 */
using RalbeRex.Application.Enum;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class OCVRemoveTransactionModel
    {
        /// <summary>
        /// Set only by the constructors and exposed by no property, so an instance built by the
        /// default constructor keeps false.
        /// </summary>
        bool _should_serialize_permanently_delete;
        /// <summary>
        /// Selects between assign_type and mpn in By_Model output; it is true only through the
        /// constructor that takes an mpn string.
        /// </summary>
        bool _is_mpn_mode;
        public RemoveModelMode mode { get; set; }
        public string ocv_model_name { get; set; }
        public string model_family { get; set; }
        public string mpn { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public string part_model_name { get; set; }
        public bool permanently_delete { get; set; }

        public bool ShouldSerializeocv_model_name()
        {
            return (mode == RemoveModelMode.By_Model);
        }

        /// <summary>
        /// For example, a By_Model request built with the mpn constructor writes mpn and leaves out
        /// assign_type, while one built with the LibraryAssignmentType constructor does the
        /// reverse.
        /// </summary>
        public bool ShouldSerializeassign_type()
        {
            return (mode == RemoveModelMode.By_Model) && (!_is_mpn_mode);
        }

        public bool ShouldSerializepart_model_name()
        {
            return (mode == RemoveModelMode.By_Model);
        }

        public bool ShouldSerializempn()
        {
            return (mode == RemoveModelMode.By_Model) && (_is_mpn_mode);
        }

        /// <summary>
        /// This one depends on the constructor flag rather than on mode, so a family removal can
        /// still carry permanently_delete.
        /// </summary>
        public bool ShouldSerializepermanently_delete()
        {
            return _should_serialize_permanently_delete;
        }

        /// <summary>
        /// The default is a non-MPN By_Model request with mpn left null and permanently_delete
        /// omitted from output.
        /// </summary>
        public OCVRemoveTransactionModel()
        {
            _is_mpn_mode = false;
            mode = RemoveModelMode.By_Model;
            ocv_model_name = string.Empty;
            model_family = string.Empty;
            assign_type = LibraryAssignmentType.NONE;
            part_model_name = string.Empty;
            permanently_delete = false;
            _should_serialize_permanently_delete = false;
        }

        /// <summary>
        /// Request keyed by assignment type: mpn stays null and is not serialized, whatever the
        /// mode.
        /// </summary>
        public OCVRemoveTransactionModel(RemoveModelMode _mode, string _ocv_model_name, string _model_family, LibraryAssignmentType _assign_type, string _part_model_name, 
                                        bool _is_permanently_delete = false, bool should_serialize_permanently_delete = false)
        {
            _is_mpn_mode = false;
            mode = _mode;
            ocv_model_name = _ocv_model_name;
            model_family = _model_family;
            assign_type = _assign_type;
            part_model_name = _part_model_name;
            permanently_delete = _is_permanently_delete;
            _should_serialize_permanently_delete = should_serialize_permanently_delete;
        }

        /// <summary>
        /// Removes a whole family. Because the mode is By_Family, only mode, family and, if
        /// requested, permanently_delete are serialized.
        /// </summary>
        public OCVRemoveTransactionModel(string _model_family, bool _is_permanently_delete = false, bool should_serialize_permanently_delete = false)
        {
            _is_mpn_mode = false;
            mode = RemoveModelMode.By_Family;
            ocv_model_name = string.Empty;
            model_family = _model_family;
            assign_type = LibraryAssignmentType.NONE;
            part_model_name = string.Empty;
            permanently_delete = _is_permanently_delete;
            _should_serialize_permanently_delete = should_serialize_permanently_delete;
        }

        /// <summary>
        /// MPN variant: assign_type is left at the enum's default value and omitted, and mpn takes
        /// its place in By_Model output.
        /// </summary>
        public OCVRemoveTransactionModel(RemoveModelMode _mode, string _ocv_model_name, string _model_family, string _mpn, string _part_model_name,
                                        bool _is_permanently_delete = false, bool should_serialize_permanently_delete = false)
        {
            _is_mpn_mode = true;
            mode = _mode;
            ocv_model_name = _ocv_model_name;
            model_family = _model_family;
            mpn = _mpn;
            part_model_name = _part_model_name;
            permanently_delete = _is_permanently_delete;
            _should_serialize_permanently_delete = should_serialize_permanently_delete;
        }
    }
}
