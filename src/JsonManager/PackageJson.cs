using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalbeRex.JsonManager
{
    /// <summary>
    /// Body of a deleted package record (TrashedPackageJson.package_info). Nothing reads single
    /// fields of it, so every field the server sends is kept as it came and written back the same.
    /// </summary>
    public class PackageJson
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> fields { get; set; }

        public PackageJson()
        {
            fields = new Dictionary<string, JToken>();
        }
    }
}
