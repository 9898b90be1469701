/*
 * Summarises one FeatureViewModel for display. The summary includes a combined change state, a
 * count and byte total of changed files still on disk, and a colour tag string chosen from that
 * state. The summary is computed once in the constructor, so later edits to the file collection
 * are not reflected until a new FeatureLibrary is built. RefreshFeature separately updates the
 * time and the merged checksum from the current files.
 */
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace RalbeRex.VLibrary
{
    public class FeatureLibrary
    {
        public FeatureViewModel feature_model { get; set; }
        public string color_tag { get; set; }
        public DateTime last_update { get; set; }
        public int total_file { get; set; }
        public int total_conflict { get; set; }
        public long total_conflict_size { get; set; }

        public LibraryModificationMode modification_mode { get; set; }
        public string status { get; set; }
        public string image_name { get; set; }

        public FeatureLibrary()
        {
            this.feature_model      = new FeatureViewModel();

            this.last_update        = DateTime.Now;
            this.total_file         = 0;
            this.total_conflict     = 0;
            this.total_conflict_size = 0;
            this.modification_mode  = LibraryModificationMode.NONE;
            this.status             = string.Empty;
            this.image_name         = string.Empty;
            this.color_tag          = _GetColorTag(this.modification_mode);
        }
        /// <summary>
        /// A null model or collection leaves every total at zero and the state NONE.
        /// </summary>
        public FeatureLibrary(FeatureViewModel feature_vm)
        {
            this.feature_model = feature_vm;
            this.last_update   = DateTime.Now;
            
            // A null model or file collection counts as zero files.
            this.total_file    = 0;
            this.total_conflict = 0;
            this.total_conflict_size = 0;

            this.modification_mode = LibraryModificationMode.NONE;
            this.status = string.Empty;
            this.image_name = string.Empty;

            if (this.feature_model != null && this.feature_model.file_collection != null)
            {
                this.total_file = this.feature_model.file_collection.Count;
                // Any NEW, DELETED or MODIFIED file raises the library to NEW, so a library whose
                // only change is a deletion still reports NEW.
                this.modification_mode = (this.feature_model.file_collection.Any(x => (x.modification_mode == LibraryModificationMode.NEW || x.modification_mode == LibraryModificationMode.DELETED ||  x.modification_mode == LibraryModificationMode.MODIFIED))) ? 
                                                LibraryModificationMode.NEW : LibraryModificationMode.NONE;
                // CONFLICT outranks everything, so this check runs second and overrides the
                // earlier result. Example: files marked NEW, CONFLICT and NONE give CONFLICT.
                this.modification_mode = (this.feature_model.file_collection.Any(x => (x.modification_mode == LibraryModificationMode.CONFLICT))) ? 
                                                LibraryModificationMode.CONFLICT : this.modification_mode;

                // Despite the field names, every file whose state is not NONE or IDENTICAL is
                // counted here, not only CONFLICT files. A changed file that no longer exists on
                // disk adds nothing to either total. Example: a NEW file of 2 048 bytes and a
                // CONFLICT file of 512 bytes, both present, give total_conflict 2 and
                // total_conflict_size 2 560.
                foreach (var file in this.feature_model.file_collection)
                {
                    if (file.modification_mode == LibraryModificationMode.NONE || file.modification_mode == LibraryModificationMode.IDENTICAL)
                        continue;

                    if (File.Exists(file.file_name)) {
                        var file_attribute = new FileInfo(file.file_name);
                
                        this.total_conflict += 1;
                        this.total_conflict_size += file_attribute.Length;
                    }
                }
            }

            // The tag is derived from the final state, so it must follow both state checks above.
            this.color_tag = _GetColorTag(this.modification_mode);
        }

        /// <summary>
        /// Does nothing for an empty collection; otherwise takes the newest file time and re-merges
        /// the file checksums in collection order into the model.
        /// </summary>
        public void RefreshFeature()
        {
            if (this.feature_model.file_collection != null && this.feature_model.file_collection.Count > 0){
                this.last_update = this.feature_model.file_collection.Max(r => r.last_update);
                this.feature_model.checksum = ChecksumManager.MergeChecksum((this.feature_model.file_collection.Select(x => x.checksum)).ToList());
            }
        }

        #region SUPPORT METHODS

        /// <summary>
        /// CONFLICT gets its own tag and DELETED, MODIFIED and NEW share one. IDENTICAL, NONE and
        /// any other value fall to the default tag.
        /// </summary>
        private string _GetColorTag(LibraryModificationMode modification_mode)
        {
            switch (modification_mode)
            {
                case LibraryModificationMode.CONFLICT:
                    return "#F7819F";  
                case LibraryModificationMode.DELETED:
                case LibraryModificationMode.MODIFIED:
                case LibraryModificationMode.NEW:
                    return "#FEB901";
                case LibraryModificationMode.IDENTICAL:
                default:
                    return "#1EBD9D";
            }
        }
        #endregion
    }
}
