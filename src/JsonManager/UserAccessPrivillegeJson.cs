/*
 * Pairs a username with that user's wrapped access details, both serialized under their property
 * names.
 */
using RalbeRex.UserManager;
using System.Runtime.Serialization;

namespace RalbeRex.JsonManager
{
    [DataContract]
    public class UserAccessPrivillegeJson
    {
        [DataMember]
        public string username { get; set; }
        [DataMember]
        public GenericJson<GenericHeaderJson, AccessPrivilegeViewModel> authorization_details { get; set; }
    }
}
