using System.Collections.Generic;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// A group of algorithms that clash on one name (part number, device, OCV or extended
    /// property), each with the program it came from; IsSelected marks the group to resolve.
    /// </summary>
    public class ConflictAlgorithm
    {
        public string Name { get; set; }
        public List<AlgorithmProgramPair> AlgoProgramPairs { get; set; }
        public bool IsSelected { get; set; }
        public List<OcvAlgorithm> ConflictOcvAlgorithmList { get; set; }

        public ConflictAlgorithm()
        {
            Name = string.Empty;
            AlgoProgramPairs = new List<AlgorithmProgramPair>();
            ConflictOcvAlgorithmList = new List<OcvAlgorithm>();
        }
    }

    public class AlgorithmProgramPair
    {
        public Algorithm Algo { get; set; }
        public string ProgramName { get; set; }
        public bool IsAlgoSelected { get; set; }

        public AlgorithmProgramPair(Algorithm algo, string programName)
        {
            Algo = algo;
            ProgramName = programName;
        }
    }
}
