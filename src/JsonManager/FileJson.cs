/*
 * Describes one file record as a data contract: fourteen string members that a DataContract
 * serializer writes in the order set by each DataMember Order, from file_categories at 1 to
 * current_status at 14. The constructor sets every member to an empty string, so a newly built
 * record serializes each field as empty text rather than null. Json_Version is a read-only static
 * value kept beside the contract. It is not part of the contract, because only DataMember instance
 * members are written out.
 */
#region Using Directives

using System.Runtime.Serialization;

#endregion // Using Directives

namespace RalbeRex.JsonManager
{
    [DataContract]
    public class FileJson
    {
        /// <summary>
        /// Only Json_Version returns this value, so changing it changes the version callers read
        /// but no serialized field.
        /// </summary>
        private const string json_version = "1.0.1";

        #region Property

        public static string Json_Version
        {
            get
            {
                return json_version;
            }
        }

        [DataMember(Order = 1)]
        public string file_categories { get; set; }

        [DataMember(Order = 2)]
        public string datetime_creation { get; set; }

        [DataMember(Order = 3)]
        public string datetime_modified { get; set; }

        [DataMember(Order = 4)]
        public string datetime_rest_accepted { get; set; }

        [DataMember(Order = 5)]
        public string datetime_rest_complete_transfer { get; set; }

        [DataMember(Order = 6)]
        public string datetime_service_accepted { get; set; }

        [DataMember(Order = 7)]
        public string creator_name { get; set; }

        [DataMember(Order = 8)]
        public string machine_name { get; set; }

        [DataMember(Order = 9)]
        public string library { get; set; }

        [DataMember(Order = 10)]
        public string revision { get; set; }

        [DataMember(Order = 11)]
        public string uuid { get; set; }

        [DataMember(Order = 12)]
        public string parent_uuid { get; set; }

        [DataMember(Order = 13)]
        public string checksum { get; set; }

        [DataMember(Order = 14)]
        public string current_status { get; set; }
        #endregion // Property

        #region Constructor

        /// <summary>
        /// DataContract deserialization does not run this constructor, so a member missing from the
        /// input stays null after reading, while a record built with new starts with empty strings.
        /// </summary>
        public FileJson()
        {
            file_categories = string.Empty;
            datetime_creation = string.Empty;
            datetime_modified = string.Empty;
            datetime_rest_accepted = string.Empty;
            datetime_rest_complete_transfer = string.Empty;
            datetime_service_accepted = string.Empty;
            creator_name = string.Empty;
            machine_name = string.Empty;
            library = string.Empty;
            revision = string.Empty;
            uuid = string.Empty;
            parent_uuid = string.Empty;
            checksum = string.Empty;
            current_status = string.Empty;
        }
        #endregion // Constructor
    }
}
