namespace RalbeRex.UserManager
{
    /// <summary>
    /// Which local tools a user may open; kept per user, encrypted, in the registry (Account).
    /// </summary>
    public class UserAccessConfig
    {
        public bool EnableGoldenLibraryBuilder { get; set; }
        public bool EnableConfigureUser { get; set; }

        public UserAccessConfig(bool enableGoldenLibraryBuilder, bool enableConfigureUser)
        {
            EnableGoldenLibraryBuilder = enableGoldenLibraryBuilder;
            EnableConfigureUser = enableConfigureUser;
        }
    }
}
