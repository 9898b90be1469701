using RalbeRex.Application.Enum;

namespace RalbeRex.UserManager
{
    /// <summary>
    /// A local user: name, encoded password bytes (as stored in the registry), role, access to the
    /// local tools, and the library privileges the server grants (set once known).
    /// </summary>
    public class UserViewModel
    {
        public string username { get; set; }
        public byte[] password { get; set; }
        public UserRole role { get; set; }
        public UserAccessConfig UserAccessConfig { get; private set; }
        public AccessPrivilegeViewModel access_privilege { get; set; }

        /// <summary>
        /// A user without a stored access configuration may open neither tool.
        /// </summary>
        public UserViewModel(string username, byte[] password, UserRole role)
            : this(username, password, role, new UserAccessConfig(false, false))
        {
        }

        public UserViewModel(string username, byte[] password, UserRole role, UserAccessConfig access_config)
        {
            this.username = username;
            this.password = password;
            this.role = role;
            this.UserAccessConfig = access_config;
        }
    }
}
