/*
 * Groups the files of one program feature with a checksum merged from those files. The
 * parameterless constructor defaults to the Program feature with no files and an empty checksum.
 */
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.ObjectModel;
using System.Linq;

namespace RalbeRex.VLibrary
{
    public class FeatureViewModel
    {
        public ProgramFeatureMode feature { get; set; }
        public string checksum { get; set; }
        public ObservableCollection<FeatureFileViewModel> file_collection { get; set; }

        #region Constructor

        public FeatureViewModel()
        {
            this.feature = ProgramFeatureMode.Program;
            this.checksum = string.Empty;
            this.file_collection = new ObservableCollection<FeatureFileViewModel>();
        }
        /// <summary>
        /// The checksum is computed from the collection at construction only. Later additions or
        /// removals do not update it unless a caller re-merges, as FeatureLibrary.RefreshFeature
        /// does.
        /// </summary>
        public FeatureViewModel(ProgramFeatureMode feature, ObservableCollection<FeatureFileViewModel> file_collection)
        {
            this.feature = feature;
            this.checksum = ChecksumManager.MergeChecksum((file_collection.Select(x => x.checksum)).ToList());
            this.file_collection = file_collection;
        }
        #endregion
    }
}
