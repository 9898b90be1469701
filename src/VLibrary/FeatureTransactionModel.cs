/*
 * Wraps a FeatureViewModel for JSON under a file_uuid. The wrapper exposes the model's checksum,
 * files and feature through pass-through properties, while the model itself is JsonIgnore. Each
 * setter creates a model when none exists, so properties can be assigned in any order during
 * deserialization. Reading checksum fills it lazily from the files and stores it back into the
 * model.
 */
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace RalbeRex.VLibrary
{
    public class FeatureTransactionModel
    {
        public string file_uuid { get; set; }
        public string checksum {
            get
            {
                // An empty checksum is treated as not yet computed. It is merged from the current
                // file checksums and cached, so later file changes are not picked up until the
                // checksum is cleared again.
                if (string.IsNullOrEmpty(this.feature_model.checksum))
                {
                    this.feature_model.checksum = ChecksumManager.MergeChecksum((this.feature_model.file_collection.Select(x => x.checksum)).ToList());
                }
                return this.feature_model.checksum;
            }
            set
            {
                if (this.feature_model == null){
                    this.feature_model = new FeatureViewModel();
                }
                this.feature_model.checksum = value;
            }
        }
        public ObservableCollection<FeatureFileViewModel> file_collection
        {
            get
            {
                return this.feature_model.file_collection;
            }
            set
            {
                if (this.feature_model == null) {
                    this.feature_model = new FeatureViewModel();
                }
                this.feature_model.file_collection = value;
            }
        }
        /// <summary>
        /// StringEnumConverter writes the feature as its enum name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ProgramFeatureMode file_category
        {
            get { 
                return this.feature_model.feature;
            }
            set {
                if (this.feature_model == null) {
                    this.feature_model = new FeatureViewModel();
                }
                this.feature_model.feature = value;
            }
        }

        [JsonIgnore]
        public FeatureViewModel feature_model { get; set; }

        #region Constructor

        public FeatureTransactionModel()
        {
            this.file_uuid = string.Empty;
            this.feature_model = new FeatureViewModel();
            // Leaving the checksum empty means the first read computes it from the files,
            // initially an empty list.
            this.checksum = string.Empty;
        }
        /// <summary>
        /// Overwrites whatever checksum the given model carried with one merged from its current
        /// files.
        /// </summary>
        public FeatureTransactionModel(string file_uuid, FeatureViewModel feature_model)
        {
            this.file_uuid = file_uuid;
            this.feature_model = feature_model;
            this.checksum = ChecksumManager.MergeChecksum((this.file_collection.Select(x => x.checksum)).ToList());
        }
        #endregion
    }
}
