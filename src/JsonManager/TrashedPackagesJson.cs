/*
 * Wraps the deletion_history list, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace RalbeRex.JsonManager
{
    public class TrashedPackagesJson
    {
        public List<TrashedPackageJson> deletion_history { get; set; }
    }
}
