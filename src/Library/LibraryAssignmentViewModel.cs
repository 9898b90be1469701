using System.Collections.Generic;
using RalbeRex.Algorithm;
using RalbeRex.Application.Enum;

namespace RalbeRex.Library
{
    /// <summary>
    /// One part model of the part library: the device assigned to a part number (or MPN) in a
    /// family, as the part model tables and the program part tracker hold it.
    /// </summary>
    public class LibraryAssignmentViewModel
    {
        public string model_name { get; set; }
        public string model_family { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public string device_name { get; set; }
        public string program_name { get; set; }
        public string mpn { get; set; }
        public string machine_name { get; set; }
        public List<AlternateAlgo> alternate_devices { get; set; }
        public string datetime_modified { get; set; }

        public LibraryAssignmentViewModel()
        {
            model_name = string.Empty;
            model_family = string.Empty;
            assign_type = LibraryAssignmentType.NONE;
            device_name = string.Empty;
            program_name = string.Empty;
            mpn = string.Empty;
            machine_name = string.Empty;
            alternate_devices = new List<AlternateAlgo>();
            datetime_modified = string.Empty;
        }
    }
}
