namespace RalbeRex.JsonManager
{
    /// <summary>
    /// Body of a deleted package record (TrashedPackageJson.package_info); nothing in the program
    /// reads its fields.
    /// </summary>
    public class PackageJson
    {
    }
}
