using System.Collections.Generic;
using RalbeRex.Library;

namespace RalbeRex.VLibrary.TrackerModel
{
    /// <summary>
    /// Tracker for part revision and changes
    /// </summary>
    public class ProgramPartTracker
    {
        // UUID of the package
        public string package_uuid { get; set; }

        /// <summary>
        /// UUID of the part to track
        /// </summary>
        public string part_trace_uuid { get; set; }

        /// <summary>
        /// Model Family
        /// </summary>
        public string model_family { get; set; }

        /// <summary>
        /// Model Data
        /// </summary>
        public List<LibraryAssignmentViewModel> model_data { get; set; }

        public ProgramPartTracker()
        {
            package_uuid = string.Empty;
            part_trace_uuid = string.Empty;
            model_family = string.Empty;
            // Starts empty so the list is never null after construction.
            model_data = new List<LibraryAssignmentViewModel>();
        }
    }
}
