/*
 * Describes a request to remove part models, either one model or a whole family. ShouldSerialize
 * methods make sure the JSON holds only the fields relevant to the request. In By_Model mode it
 * sends model_name plus either assign_type and program_name, or mpn, depending on an MPN flag the
 * caller passes to either constructor; other modes drop these fields. permanently_delete appears
 * only when the constructor flag asks for it.
 */
using RalbeRex.Application.Enum;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class PartRemoveTransactionModel
    {
        private bool _should_serialize_permanently_delete;
        private bool _is_mpn_mode;

        public RemoveModelMode mode { get; set; }
        public string model_name { get; set; }
        public string model_family { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public string program_name { get; set; }
        public string mpn { get; set; }
        public bool permanently_delete { get; set; }

        public bool ShouldSerializemodel_name()
        {
            return (mode == RemoveModelMode.By_Model);
        }

        public bool ShouldSerializeassign_type()
        {
            return (mode == RemoveModelMode.By_Model) && (!_is_mpn_mode);
        }

        /// <summary>
        /// program_name travels with assign_type, and both are sent only for a non-MPN by-model
        /// removal. For example, an MPN request sends model_name and mpn but no program_name.
        /// </summary>
        public bool ShouldSerializeprogram_name()
        {
            return (mode == RemoveModelMode.By_Model) && (!_is_mpn_mode);
        }

        public bool ShouldSerializempn()
        {
            return (mode == RemoveModelMode.By_Model) && (_is_mpn_mode);
        }

        public bool ShouldSerializepermanently_delete()
        {
            return _should_serialize_permanently_delete;
        }

        /// <summary>
        /// The default is a non-MPN By_Model request with mpn null and permanently_delete omitted.
        /// </summary>
        public PartRemoveTransactionModel()
        {
            _is_mpn_mode = false;
            mode = RemoveModelMode.By_Model;
            model_name = string.Empty;
            model_family = string.Empty;
            assign_type = LibraryAssignmentType.NONE;
            program_name = string.Empty;
            permanently_delete = false;
            _should_serialize_permanently_delete = false;
        }

        /// <summary>
        /// The is_mpn_mode argument alone decides whether mpn, or assign_type with program_name, is
        /// written in By_Model mode.
        /// </summary>
        public PartRemoveTransactionModel(bool is_mpn_mode, RemoveModelMode _mode, string _model_name, string _model_family, string _mpn, LibraryAssignmentType _assign_type,
                                        string _program_name, bool _is_permanently_delete = false, bool should_serialize_permanently_delete = false)
        {
            _is_mpn_mode = is_mpn_mode;
            mode = _mode;
            model_name = _model_name;
            model_family = _model_family;
            mpn = _mpn;
            assign_type = _assign_type;
            program_name = _program_name;
            permanently_delete = _is_permanently_delete;
            _should_serialize_permanently_delete = should_serialize_permanently_delete;
        }

        /// <summary>
        /// Family removal: is_mpn_mode is stored but has no effect on output, because every
        /// MPN-dependent field also requires By_Model.
        /// </summary>
        public PartRemoveTransactionModel(bool is_mpn_mode, string _model_family, bool _is_permanently_delete = false, bool should_serialize_permanently_delete = false)
        {
            _is_mpn_mode = is_mpn_mode;
            mode = RemoveModelMode.By_Family;
            model_name = string.Empty;
            model_family = _model_family;
            assign_type = LibraryAssignmentType.NONE;
            program_name = string.Empty;
            permanently_delete = _is_permanently_delete;
            _should_serialize_permanently_delete = should_serialize_permanently_delete;
        }
    }
}
