/*
 * Presents a package id, one binary file range and its feature files as read-only properties. A
 * serializer therefore sees flat file_name, start_offset and end_offset values instead of the
 * nested binary model. All values come from the constructor and none can be changed afterwards.
 * The feature list is exposed as the same list instance that was passed in.
 */
using System.Collections.Generic;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class PackageBinaryTransactionModel
    {
        string _package_uuid;
        public string package_uuid
        {
            get
            {
                return _package_uuid;
            }
        }

        BinaryTransactionModel _binary_model;
        /// <summary>
        /// Reads through to the wrapped binary model on every access, so a null binary_model fails
        /// here rather than in the constructor.
        /// </summary>
        public string file_name
        {
            get
            {
                return _binary_model.file_name;
            }
        }

        public uint start_offset
        {
            get
            {
                return _binary_model.start_offset;
            }
        }

        public uint end_offset
        {
            get
            {
                return _binary_model.end_offset;
            }
        }

        List<FeatureTransactionModel> _feature_models;
        /// <summary>
        /// Feature models are exposed under the name files.
        /// </summary>
        public List<FeatureTransactionModel> files
        {
            get
            {
                return _feature_models;
            }
        }

        public PackageBinaryTransactionModel(string package_uuid, BinaryTransactionModel binary_model, List<FeatureTransactionModel> feature_models)
        {
            _package_uuid = package_uuid;
            _binary_model = binary_model;
            _feature_models = feature_models;
        }
    }  
}
