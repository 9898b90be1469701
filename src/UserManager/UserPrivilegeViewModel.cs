namespace RalbeRex.UserManager
{
    /// <summary>
    /// A user of the library server and the access level given to him (CLOUD_USER_PRIVILEGE row).
    /// </summary>
    public class UserPrivilegeViewModel
    {
        public string username { get; set; }
        public string authorization_uuid { get; set; }
        public AccessPrivilegeViewModel privilege { get; set; }

        public UserPrivilegeViewModel()
        {
            username = string.Empty;
            authorization_uuid = string.Empty;
        }

        public UserPrivilegeViewModel(string username, AccessPrivilegeViewModel privilege)
        {
            this.username = username;
            this.privilege = privilege;
            this.authorization_uuid = privilege != null ? privilege.uuid : string.Empty;
        }
    }
}
