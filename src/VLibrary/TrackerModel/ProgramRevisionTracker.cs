using System.Collections.Generic;

namespace RalbeRex.VLibrary.TrackerModel
{
    /// <summary>
    /// Describes one program as stored in the library: its package, library and the revision of
    /// each file.
    /// </summary>
    public class ProgramRevisionTracker
    {
        // Name of the program
        public string program_name { get; set; }

        /// <summary>
        /// UUID of the program stored in library
        /// </summary>
        public string package_uuid { get; set; }
        
        /// <summary>
        /// UUID of the library stored in library
        /// </summary>
        public string library_uuid { get; set; }

        /// <summary>
        /// All files in the program
        /// </summary>
        public List<FeatureRevisionTracker> file_data { get; set; }

        public ProgramRevisionTracker()
        {
            program_name = string.Empty;
            package_uuid = string.Empty;
            library_uuid = string.Empty;
            // Starts empty so file entries can be appended directly.
            file_data = new List<FeatureRevisionTracker>();
        }
    }
}
