/*
 * Links a package UUID to a program revision tracker, which starts with empty names, UUIDs and
 * file list.
 */
namespace RalbeRex.VLibrary.TrackerModel
{
    public class PackageProgramRevisionTracker
    {
        /// <summary>
        /// UUID of package
        /// </summary>
        public string package_uuid { get; set; }

        /// <summary>
        /// Program revision tracker
        /// </summary>
        public ProgramRevisionTracker program_revision_tracker { get; set; }

        /// <summary>
        /// The nested tracker is created here, so it is non-null after construction.
        /// </summary>
        public PackageProgramRevisionTracker()
        {
            package_uuid = string.Empty;
            program_revision_tracker = new ProgramRevisionTracker();
        }
    }
}
