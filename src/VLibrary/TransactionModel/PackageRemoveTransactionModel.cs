/*
 * Requests removal of a package by uuid, with By_Package as the default mode. Unlike the part and
 * OCV remove requests, permanently_delete is serialized by default. The public
 * should_serialize_permanently_delete switch turns it off, and JsonIgnore keeps that switch itself
 * out of the JSON.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
    public class PackageRemoveTransactionModel
    {
        public RemovePackageMode mode { get; set; }
        public string uuid { get; set; }
        public bool permanently_delete { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public bool should_serialize_permanently_delete { get; set; }

        public bool ShouldSerializepermanently_delete()
        {
            return should_serialize_permanently_delete;
        }

        public PackageRemoveTransactionModel()
        {
            mode = RemovePackageMode.By_Package;
            uuid = string.Empty;
            permanently_delete = false;
            should_serialize_permanently_delete = true;
        }
    }
}
