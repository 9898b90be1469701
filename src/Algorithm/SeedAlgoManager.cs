using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// The seed algorithms: the default algorithms of the seed library (LibraryConfig's
    /// SeedLibraryPaths, jp_* folders like a golden library) that every generated database gets
    /// when it does not hold a device of that name already.
    /// </summary>
    public class SeedAlgoManager
    {
        readonly List<Algorithm> _seeds;

        public SeedAlgoManager(string seedLibraryPath)
        {
            _seeds = new AlgoLibraryManager(seedLibraryPath).LibraryMapTable.AlgoDeviceMap.Values.ToList();
        }

        public void AddSeedAlgo(AlgoDatabaseManager algoDatabase)
        {
            foreach (Algorithm seed in _seeds)
            {
                if (!algoDatabase.AlgoMapTable.AlgoDeviceMap.ContainsKey(seed.DeviceName))
                {
                    algoDatabase.AddAlgorithm(seed);
                }
            }
        }
    }
}
