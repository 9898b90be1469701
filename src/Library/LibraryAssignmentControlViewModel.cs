using System;
using RalbeRex.Application.Enum;

namespace RalbeRex.Library
{
    /// <summary>
    /// A local part assignment with how it was changed, by whom and when, as a modification
    /// report lists it.
    /// </summary>
    public class LibraryAssignmentControlViewModel
    {
        public LibraryAssignmentViewModel local_assignment_model { get; set; }
        public LibraryModificationMode lib_modification_mode { get; set; }
        public string last_modified_username { get; set; }
        public DateTime last_modified_datetime { get; set; }
    }
}
