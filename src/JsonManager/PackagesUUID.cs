/*
 * Holds a list of strings serialized as a data member; it starts empty, so callers can add to it
 * at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalbeRex.JsonManager
{
    [DataContract]
    public class PackagesUUID
    {
        [DataMember]
        public List<string> packages { get; set; }

        public PackagesUUID()
        {
            packages = new List<string>();
        }
    }
}
