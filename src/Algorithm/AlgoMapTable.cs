/*
 * Holds nine string-keyed collections of Algorithm, OcvAlgorithm and AlternateAlgo objects for
 * other code to fill and read. The constructor creates every collection empty. Each property
 * returns or replaces that same instance, so entries a caller adds through a getter are seen by
 * every other holder of this table. Nothing here fills, checks or links the collections.
 */
using System.Collections.Generic;

namespace RalbeRex.Algorithm
{
    public class AlgoMapTable
    {
        Dictionary<string, OcvAlgorithm> _ocvAlgos;
        Dictionary<string, Algorithm> _algoWithoutPartnum;
        Dictionary<string, Algorithm> _algoWithPartnum;
        Dictionary<string, Algorithm> _algoDeviceMap;
        Dictionary<string, Algorithm> _algoPartNumMap;
        Dictionary<string, OcvAlgorithm> _ocvAlgoDeviceMap;
        /// <summary>
        /// Unlike the single-value dictionaries, each key maps to a list, so several OcvAlgorithm
        /// entries can share one key; a list must exist for a key before items are appended.
        /// </summary>
        Dictionary<string, List<OcvAlgorithm>> _ocvAlgoPartNumMap;
        List<AlternateAlgo> _alternateAlgoList;
        /// <summary>
        /// Same one-key-to-many shape as the OCV part-number map, holding AlternateAlgo entries.
        /// </summary>
        Dictionary<string, List<AlternateAlgo>> _alternateAlgoMap;

        /// <summary>
        /// After construction no property is null, so callers can add entries at once; a setter
        /// given null leaves that property null, since nothing checks the value.
        /// </summary>
        public AlgoMapTable()
        {
            _ocvAlgos = new Dictionary<string, OcvAlgorithm>();
            _algoWithoutPartnum = new Dictionary<string, Algorithm>();
            _algoWithPartnum = new Dictionary<string, Algorithm>();
            _algoDeviceMap = new Dictionary<string, Algorithm>();
            _algoPartNumMap = new Dictionary<string, Algorithm>();
            _ocvAlgoDeviceMap = new Dictionary<string, OcvAlgorithm>();
            _ocvAlgoPartNumMap = new Dictionary<string, List<OcvAlgorithm>>();
            _alternateAlgoList = new List<AlternateAlgo>();
            _alternateAlgoMap = new Dictionary<string, List<AlternateAlgo>>();
        }

        public Dictionary<string, OcvAlgorithm> OcvAlgos
        {
            get { return _ocvAlgos; }
            set { _ocvAlgos = value; }
        }

        public Dictionary<string, Algorithm> AlgoPartNumMap
        {
            get { return _algoPartNumMap; }
            set { _algoPartNumMap = value; }
        }

        public Dictionary<string, List<OcvAlgorithm>> OcvAlgoPartNumMap
        {
            get { return _ocvAlgoPartNumMap; }
            set { _ocvAlgoPartNumMap = value; }
        }

        public Dictionary<string, Algorithm> AlgoDeviceMap
        {
            get { return _algoDeviceMap; }
            set { _algoDeviceMap = value; }
        }

        public Dictionary<string, OcvAlgorithm> OcvAlgoDeviceMap
        {
            get { return _ocvAlgoDeviceMap; }
            set { _ocvAlgoDeviceMap = value; }
        }

        public Dictionary<string, Algorithm> AlgoWithPartnum
        {
            get { return _algoWithPartnum; }
            set { _algoWithPartnum = value; }
        }

        public Dictionary<string, Algorithm> AlgoWithoutPartnum
        {
            get { return _algoWithoutPartnum; }
            set { _algoWithoutPartnum = value; }
        }

        /// <summary>
        /// Replacing this list leaves AlternateAlgoMap unchanged, so keeping the two consistent is
        /// up to the caller.
        /// </summary>
        public List<AlternateAlgo> AlternateAlgoList
        {
            get { return _alternateAlgoList; }
            set { _alternateAlgoList = value; }
        }

        public Dictionary<string, List<AlternateAlgo>> AlternateAlgoMap
        {
            get { return _alternateAlgoMap; }
            set { _alternateAlgoMap = value; }
        }
    }
}
