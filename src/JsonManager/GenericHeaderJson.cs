/*
 * Builds a JSON envelope: GenericJson pairs a header of type T with a body of type X, written as
 * "header" first and "body" second. GenericHeaderJson is a header type. Its argument constructor
 * stamps a revision, a type name taken from JSON_TYPE, a creation time and an id, all as strings.
 * Clone returns a separate header holding the same four values.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;
using System.Globalization;

#endregion // Using Directives

namespace RalbeRex.JsonManager
{
    [DataContract]
    public class GenericHeaderJson
    {
        #region Property Json Header

        [DataMember(Order = 1)]
        public string json_metadata_revision { get; set; }

        [DataMember(Order = 2)]
        public string json_metadata_type { get; set; }

        [DataMember(Order = 3)]
        public string json_metadata_datetime_creation { get; set; }

        [DataMember(Order = 4)]
        public string json_metadata_uuid { get; set; }

        #endregion // Property Json Header

        #region Constructor

        /// <summary>
        /// Leaves every member null; Clone starts from this and then sets each one.
        /// </summary>
        public GenericHeaderJson()
        {
        }

        public GenericHeaderJson(string revision, JSON_TYPE type)
        {
            // A single reading of the local clock feeds both the readable creation time and the id
            // prefix, so the two always agree.
            DateTime creationTime = DateTime.Now;

            json_metadata_revision = revision;
            json_metadata_type = type.ToString(); ;
            // Invariant culture keeps the month abbreviation the same on every machine, giving a
            // two-digit day, a three-letter month, a four-digit year and 24-hour time.
            json_metadata_datetime_creation = creationTime.ToString("dd-MMM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // The id is a 17-digit timestamp down to milliseconds, then an underscore and a new
            // GUID. Ids made on one clock therefore sort by creation time, and the GUID keeps
            // apart two headers made in the same millisecond.
            json_metadata_uuid = creationTime.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString();
        }

        #endregion // Constructor

        #region public Method

        /// <summary>
        /// Strings are immutable, so copying the references gives a header that can be changed
        /// without affecting this one.
        /// </summary>
        public GenericHeaderJson Clone ()
        {
            return new GenericHeaderJson()
            {
                json_metadata_type = json_metadata_type,
                json_metadata_revision = json_metadata_revision,
                json_metadata_datetime_creation = json_metadata_datetime_creation,
                json_metadata_uuid = json_metadata_uuid
            };
        }

        #endregion // Public Method

        #region enum

        public enum JSON_TYPE
        {
            rest_program_library_package,
            rest_program_library_package_checksum,
            rest_program_library_package_custom_filter,
            rest_program_library_file,
            rest_program_library_layer,
            rest_program_library_privillege,
        }

        #endregion // enum
    }

    [DataContract]
    public class GenericJson<T, X>
    {
        [DataMember(Name = "header", Order = 1)]
        public T header { get; set; }

        [DataMember(Name = "body", Order = 2)]
        public X body { get; set; }

        #region Constructor

        public GenericJson()
        {
        }

        #endregion // Constructor
    }
}
