using RalbeRex.Application.Enum;
using System;
using System.Collections.Generic;

namespace RalbeRex.VLibrary.TrackerModel
{
    /// <summary>
    /// Records which OCV models are linked to which part models within one package.
    /// </summary>
    public class ProgramOCVLinkageTracker
    {
        // UUID of the package
        public string package_uuid { get; set; }

        /// <summary>
        /// UUID of the ocv to track
        /// </summary>
        public string ocv_trace_uuid { get; set; }
          
        /// <summary>
        /// Model family
        /// </summary>
        public string model_family { get; set; }

        /// <summary>
        /// Model Data
        /// </summary>
        public List<ProgramOCVLinkageTrackerModelData> model_data { get; set; }

        public ProgramOCVLinkageTracker()
        {
            package_uuid = string.Empty;
            ocv_trace_uuid = string.Empty;
            model_family = string.Empty;
            // Starts empty so callers can add links without a null check.
            model_data = new List<ProgramOCVLinkageTrackerModelData>();
        }
    }

    /// <summary>
    /// One link between an OCV model and a part model.
    /// </summary>
    public class ProgramOCVLinkageTrackerModelData
    {
        /// <summary>
        /// OCV Model Name
        /// </summary>
        public string ocv_model_name { get; set; }

        /// <summary>
        /// Part Model Name
        /// </summary>
        public string part_model_name { get; set; }

        /// <summary>
        /// Assign Type
        /// </summary>
        public LibraryAssignmentType assign_type { get; set; }

        public ProgramOCVLinkageTrackerModelData()
        {
            ocv_model_name = string.Empty;
            part_model_name = string.Empty;
            // NONE until an assignment type is set.
            assign_type = LibraryAssignmentType.NONE;
        }
    }
}
