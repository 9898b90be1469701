namespace RalbeRex.VLibrary.TrackerModel
{
    /// <summary>
    /// Identifies one stored file revision by UUID, revision number and checksum.
    /// </summary>
    public class FileRevisionTracker
    {
        /// <summary>
        /// UUID of file stored in library
        /// </summary>
        public string file_uuid { get; set; }

        /// <summary>
        /// Revision tracker of the file uuid
        /// </summary>
        public int revision { get; set; }

        /// <summary>
        /// Checksum of the file, used to detect if there is a change in library
        /// </summary>
        public string checksum { get; set; }

        public FileRevisionTracker()
        {
            this.file_uuid = string.Empty;
            this.checksum = string.Empty;
            // -1 means no revision has been assigned yet, since real revisions are expected to be
            // non-negative.
            this.revision = -1;
        }

        /// <summary>
        /// All members are strings or int, so this member-wise copy is fully independent.
        /// </summary>
        public FileRevisionTracker Clone()
        {
            return new FileRevisionTracker()
            {
                file_uuid = this.file_uuid,
                checksum = this.checksum,
                revision = this.revision
            };
        }
    }
}
