/*
 * Serializable record of one part assignment: part, model, machine, comment, creator, an integer
 * mode, and creation and completion times kept as text.
 */
using System.Runtime.Serialization;

namespace RalbeRex.Library
{
    [DataContract]
    public class LibraryAssignmentHistoryViewModel
    {
        [DataMember]
        public string part_id { get; set; }
        [DataMember]
        public string model_name { get; set; }
        [DataMember]
        public string machine_name { get; set; }
        [DataMember]
        public string comment { get; set; }
        [DataMember]
        public string creator_name { get; set; }
        [DataMember]
        public int mode { get; set; }
        [DataMember]
        public string datetime_creation { get; set; }
        [DataMember]
        public string datetime_completion { get; set; }

        /// <summary>
        /// Every string starts empty and mode starts at zero, so a new instance has no null member
        /// until a caller sets one.
        /// </summary>
        public LibraryAssignmentHistoryViewModel()
        {
            this.part_id = string.Empty;
            this.model_name = string.Empty;
            this.machine_name = string.Empty;
            this.comment = string.Empty;
            this.creator_name = string.Empty;
            this.mode = 0;
            this.datetime_creation = string.Empty;
            this.datetime_completion = string.Empty;        
        }
    }
}
