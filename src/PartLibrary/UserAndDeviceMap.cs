using RalbeRex.Algorithm.JsonLibrary;

namespace RalbeRex.PartLibrary
{
    /// <summary>
    /// A user (designator of a given type) and the part-library device it is assigned to.
    /// </summary>
    public class UserAndDeviceMap
    {
        public User User { get; }
        public PartLibraryDeviceInfo Device { get; }

        public UserAndDeviceMap(User user, PartLibraryDeviceInfo device)
        {
            User = user;
            Device = device;
        }
    }
}
