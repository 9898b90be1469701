/*
 * Describes one file of a feature for the library: its path, an optional checksum, its bare name,
 * last write time and change state. Only file_name and checksum reach JSON; the other three
 * properties are JsonIgnore and exist for local use. The file-reading constructor fills everything
 * from disk and logs rather than throws on failure.
 */
using Newtonsoft.Json;

using System;
using System.IO;

using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using System.Security.Cryptography;

namespace RalbeRex.VLibrary
{
    public class FeatureFileViewModel
    {
        public string file_name { get; set; }
        public string checksum { get; set; }

        [JsonIgnore]
        public string short_file_name { get; set; }
        [JsonIgnore]
        public DateTime last_update { get; set; }
        [JsonIgnore]
        public LibraryModificationMode modification_mode { get; set; }

        #region Constructor

        /// <summary>
        /// Makes an empty entry that claims no change and is stamped with the current time instead
        /// of a file time.
        /// </summary>
        public FeatureFileViewModel()
        {
            this.file_name = string.Empty;
            this.checksum = string.Empty;
            this.short_file_name = string.Empty;
            this.last_update = DateTime.Now;
            this.modification_mode = LibraryModificationMode.NONE;
        }
        /// <summary>
        /// Steps run in order inside the try, so a failure leaves the properties already assigned
        /// and the rest at their type defaults (null strings, default DateTime). For example, if
        /// the checksum call throws, only file_name is set and checksum stays null, not empty.
        /// Passing false for m_compute_checksum skips reading the file's contents and leaves
        /// checksum empty.
        /// </summary>
        public FeatureFileViewModel(string m_file_name, bool m_compute_checksum)
        {
            try
            {
                this.file_name          = m_file_name;
                this.checksum           = m_compute_checksum ? ChecksumManager.EncodedFileChecksum(this.file_name) : string.Empty;
                // Strips the directory part, so a path such as lib\parts\a.bin gives a.bin.
                this.short_file_name    = System.IO.Path.GetFileName(this.file_name);
                this.last_update        = System.IO.File.GetLastWriteTime(this.file_name);
                this.modification_mode  = LibraryModificationMode.NONE;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
            }
        }
        #endregion
    }
}
