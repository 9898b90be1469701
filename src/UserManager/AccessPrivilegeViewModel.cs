using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.UserManager
{
    /// <summary>
    /// A named access level of the library server (a CLOUD_AUTHORIZATION row): its uuid, its name
    /// and the privileges it grants.
    /// </summary>
    public class AccessPrivilegeViewModel
    {
        public string uuid { get; set; }
        public string access_level { get; set; }
        public List<AccessPrivilegeMode> permission { get; set; }

        public AccessPrivilegeViewModel()
        {
            uuid = string.Empty;
            access_level = string.Empty;
            permission = new List<AccessPrivilegeMode>();
        }

        /// <summary>
        /// A level to be created: with grant_all it holds every single privilege (not the ALL
        /// marker); with new_uuid it gets a fresh uuid, so the server files it as a new level.
        /// </summary>
        public AccessPrivilegeViewModel(string access_level, bool grant_all, bool new_uuid) : this()
        {
            this.access_level = access_level;
            if (grant_all)
            {
                permission = Enum.GetValues(typeof(AccessPrivilegeMode)).Cast<AccessPrivilegeMode>()
                                 .Where(mode => mode != AccessPrivilegeMode.ALL).ToList();
            }
            if (new_uuid)
            {
                uuid = Guid.NewGuid().ToString();
            }
        }

        public bool IsPermissionAllow(AccessPrivilegeMode mode)
        {
            return permission != null && permission.Contains(mode);
        }
    }
}
