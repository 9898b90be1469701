/*
 * Serializable record pairing a categories string and a merged checksum string with a list of
 * FileManager entries; the constructor starts all three empty, so a new instance has no null
 * members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalbeRex.Program
{
    [DataContract]
    public class ChecksumCategoriesData
    {
        [DataMember]
        public string categories { get; set; }

        [DataMember]
        public string checksum_merged_sum { get; set; }

        [DataMember]
        public List<FileManager> checksum_collection { get; set; }

        public ChecksumCategoriesData()
        {
            this.categories = string.Empty;
            this.checksum_merged_sum = string.Empty;
            this.checksum_collection = new List<FileManager>();
        }
    }
}
