/*
 * Records one file's change between a base and a compare file for a feature. Every text field
 * starts empty, and feature and modification_mode start at None.
 */
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;

namespace RalbeRex.VLibrary
{
    public class FileModificationViewModel
    {
        public string file_name { get; set; }
        public ProgramFeatureMode feature { get; set; }
        public string base_file { get; set; }
        public string compare_file { get; set; }
        public LibraryModificationMode modification_mode { get; set; }

        #region Constructor

        public FileModificationViewModel()
        {
            this.file_name = string.Empty;
            this.feature = ProgramFeatureMode.None;
            this.base_file = string.Empty;
            this.compare_file = string.Empty;
            this.modification_mode = LibraryModificationMode.NONE;
        }
        #endregion
    }
}
