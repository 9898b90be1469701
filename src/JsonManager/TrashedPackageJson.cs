/*
 * Plain property holder for one deletion-history entry: the wrapped package info plus mode, uuid
 * and creation time as text.
 */
using RalbeRex.UserManager;

namespace RalbeRex.JsonManager
{
    public class TrashedPackageJson
    {
        public GenericJson<GenericHeaderJson,PackageJson> package_info {get;set;}
        public string mode {get;set;}
        public string uuid { get; set; }
        public string datetime_creation { get; set; }
    }
}
