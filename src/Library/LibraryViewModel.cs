using System.Collections.Generic;
using RalbeRex.Application.Enum;

namespace RalbeRex.Library
{
    /// <summary>
    /// One OCV model entry of the library, as exchanged with the V-Library server: its name,
    /// family, part number and assignment, and the model's OCV settings JSON (local and
    /// server copies).
    /// </summary>
    public class LibraryViewModel
    {
        /// <summary>
        /// The file endings that make up an OCV model on disk, appended to the model name.
        /// </summary>
        public static readonly IEnumerable<string> OCV_MODEL_VALID_EXTENSIONS = new List<string>
        {
            ".ocv3l", ".ocv3lt", ".infoOCV", "_model_info.ocv"
        };

        public string model_name { get; set; }
        public string model_family { get; set; }
        public string mpn { get; set; }
        public string part_number { get; set; }
        public LibraryAssignmentType assign_type { get; set; }
        public string package_uuid { get; set; }
        public string storage_drive { get; set; }
        public string storage_drive_server { get; set; }
        public List<ModelDataViewModel> model_data { get; set; }
        public LibraryModificationMode lib_modification_mode { get; set; }
        public string modifier_name { get; set; }
        public string datetime_modified { get; set; }
        public bool is_replace { get; set; }
        public string model_ocv_data { get; set; }
        public string mserver_ocv_data { get; set; }
    }
}
