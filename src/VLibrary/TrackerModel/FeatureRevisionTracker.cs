/*
 * Pairs a feature file name with the tracker of the revision in use, and Clone copies both deeply.
 */
namespace RalbeRex.VLibrary.TrackerModel
{
    public class FeatureRevisionTracker
    {
        // Name of feature file
        public string file_name { get; set; }

        // Tracker of current revision file being used
        public FileRevisionTracker file_tracker { get; set; }

        public FeatureRevisionTracker()
        {
            file_name = string.Empty;
            file_tracker = new FileRevisionTracker();
        }

        /// <summary>
        /// The file tracker is cloned too, so changing the copy's uuid, checksum or revision leaves
        /// the original unchanged.
        /// </summary>
        public FeatureRevisionTracker Clone()
        {
            return new FeatureRevisionTracker()
            {
                file_name = this.file_name,
                file_tracker = this.file_tracker.Clone()
            };
        }
    }
}
