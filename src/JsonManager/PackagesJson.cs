/*
 * Wraps a list of strings serialized as "packages"; the list constructor copies the caller's
 * entries into a new list, so later changes to either list don't reach the other.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalbeRex.JsonManager
{
    [DataContract]
    public class PackagesJson
    {
        [DataMember(Name="packages",Order=1)]
        public List<string> packages { get; set; }
        
        public PackagesJson()
        {
            packages = new List<string>();
        }

        public PackagesJson(List<string> packs)
        {
            packages = new List<string>();
            packages.AddRange(packs);
        }
    }
}
