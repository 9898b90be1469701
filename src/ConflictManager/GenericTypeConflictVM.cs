using System.Collections.Generic;
using RalbeRex.Application.Enum;

namespace RalbeRex.ConflictManager
{
    /// <summary>
    /// One compared item (a device, a model, a component): its group header, its name, how it
    /// differs (new, deleted, modified, identical) and the differing parameters.
    /// </summary>
    public class GenericTypeConflictVM
    {
        public string Header { get; set; }
        public string ConflictName { get; set; }
        public LibraryModificationMode Categories { get; set; }
        public List<GenericParameterConflictVM> ParameterConflict { get; set; }

        public int NumOfConflictParameters
        {
            get { return ParameterConflict == null ? 0 : ParameterConflict.Count; }
        }

        public GenericTypeConflictVM()
        {
            Header = string.Empty;
            ConflictName = string.Empty;
            Categories = LibraryModificationMode.NONE;
            ParameterConflict = new List<GenericParameterConflictVM>();
        }
    }
}
