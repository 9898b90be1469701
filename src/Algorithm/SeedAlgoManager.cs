using System.Collections.Generic;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// The seed algorithms: default algorithms (read from a seed .dat) that every generated
    /// database gets when it does not hold a device of that name already.
    /// </summary>
    public class SeedAlgoManager
    {
        readonly List<Algorithm> _seeds;

        public SeedAlgoManager(string seedDatPath)
        {
            AlgoDatabaseManager seedDatabase = new AlgoDatabaseManager();
            seedDatabase.LoadDatabaseFromFile(seedDatPath);
            _seeds = seedDatabase.Algorithms;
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
