namespace RalbeRex.Algorithm
{
    /// <summary>
    /// One alternate of a device, as listed in the .alt file: the alternate's device name and its
    /// parameter (7 unless the file says otherwise).
    /// </summary>
    public class AlternateAlgo
    {
        public string AlgoName { get; set; }
        public int Parameter { get; set; }

        public AlternateAlgo()
        {
            AlgoName = string.Empty;
            Parameter = 7;
        }
    }

    /// <summary>
    /// An alternate linked to its loaded algorithm.
    /// </summary>
    public class AltAlgorithm
    {
        public Algorithm Algo { get; set; }
        public AlternateAlgo AltFile { get; set; }

        public AltAlgorithm(Algorithm algo, AlternateAlgo altFile)
        {
            Algo = algo;
            AltFile = altFile;
        }
    }
}
