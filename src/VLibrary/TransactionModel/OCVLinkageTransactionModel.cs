/*
 * Records which OCV model is linked to which part model within a model family, how the link is
 * assigned, and when it last changed. The defaults are empty names, assignment type NONE and the
 * current local time.
 */
using RalbeRex.Application.Enum;
using System;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class OCVLinkageTransactionModel
    {
        public string model_family { get; set; }
        public string ocv_model_name { get; set; }
        public string part_model_name { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public DateTime datetime_modified { get; set; }

        public OCVLinkageTransactionModel()
        {
            model_family = string.Empty;
            ocv_model_name = string.Empty;
            part_model_name = string.Empty;
            assign_type = LibraryAssignmentType.NONE;
            datetime_modified = DateTime.Now;
        }
    }
}
