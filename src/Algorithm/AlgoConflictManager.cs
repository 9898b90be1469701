/*
 * Groups algorithms that clash on a shared key, such as a part number, device name, EPLX value or
 * OCV name, so that conflict counts can be reported. Each Add method either appends an
 * algorithm–program pair to the group already stored under that key or starts a new group. The
 * four dictionaries are the only state; the Total properties read them at call time by walking
 * every group. Calls may come in any order, and totals reflect whatever has been added so far.
 */
using System.Collections.Generic;

namespace RalbeRex.Algorithm
{
    public class AlgoConflictManager
    {
        #region Private Members
        /// <summary>
        /// Each dictionary maps a conflict key to the group of algorithm–program pairs sharing it;
        /// keys use the default case-sensitive string comparer.
        /// </summary>
        Dictionary<string, ConflictAlgorithm> partNumConflictAlgorithms;
        Dictionary<string, ConflictAlgorithm> deviceConflictAlgorithms;
        Dictionary<string, ConflictAlgorithm> ocvConflictAlgorithms;
        Dictionary<string, ConflictAlgorithm> eplxConflictAlgorithms;
        #endregion

        #region Public Properties
        /// <summary>
        /// 获取Part Number冲突的总个数
        /// </summary>
        public long TotalPartNumConflict
        {
            get
            {
                long num = 0;
                foreach (var item in partNumConflictAlgorithms)
                {
                    // Counts pairs, not keys, so part numbers with 3 and 2 pairs give 5.
                    num += item.Value.AlgoProgramPairs.Count;                    
                }

                return num;
            }

        }

        /// <summary>
        /// 获取Device Name冲突的总个数
        /// </summary>
        public long TotalDeviceConflict
        {
            get
            {
                long num = 0;
                foreach (var item in deviceConflictAlgorithms)
                {
                    // Same summing as the part-number total, here over device-name groups.
                    num += item.Value.AlgoProgramPairs.Count;
                }

                return num;
            }

        }
        /// <summary>
        /// 获取OCV Name冲突的总个数
        /// </summary>
         public long TotalOcvConflict
        {
            get
            {
                long num = 0;
                foreach (var item in ocvConflictAlgorithms)
                {
                    // Same summing over OCV-name groups; a manager with no OCV additions returns
                    // 0.
                    num += item.Value.AlgoProgramPairs.Count;
                }

                return num;
            }

        }
        /// <summary>
        /// 获取冲突组内，内容完全一致的Device个数
        /// </summary>
        public long TotalIdenticalConflictDevice
        {
            get
            {
                long num = 0;
                AlgorithmProgramPair app1, app2;

                // Groups of 1 or 3+ pairs are skipped, so sizes 2, 3 and 1 count at most one
                // device; this total plus the different-device total equals the number of two-pair
                // groups.
                foreach (var item in deviceConflictAlgorithms)
                {
                    //只有冲突的组内个数=2时才有意义
                    if (item.Value.AlgoProgramPairs.Count == 2)
                    {
                        app1 = item.Value.AlgoProgramPairs[0];
                        app2 = item.Value.AlgoProgramPairs[1];

                        // IsIdentical decides the match between the only two algorithms in the
                        // group.
                        if (app1.Algo.IsIdentical(app2.Algo))
                            num++;
                    }
                }

                return num;
            }

        }
        /// <summary>
        /// 获取冲突组内，内容不同的Device个数
        /// </summary>
        public long TotalDifferentConflictDevice
        {
            get
            {
                long num = 0;
                AlgorithmProgramPair app1, app2;

                foreach (var item in deviceConflictAlgorithms)
                {
                    //只有冲突的组内个数=2时才有意义
                    if (item.Value.AlgoProgramPairs.Count == 2)
                    {
                        app1 = item.Value.AlgoProgramPairs[0];
                        app2 = item.Value.AlgoProgramPairs[1];

                        // The negated test makes this the complement of the identical count over
                        // the same two-pair groups.
                        if (!app1.Algo.IsIdentical(app2.Algo))
                            num++;
                    }
                }

                return num;
            }

        }

        /// <summary>
        /// Setting null here makes the matching Total property and Add method throw
        /// NullReferenceException, since none of them check for null.
        /// </summary>
        public Dictionary<string, ConflictAlgorithm> PartNumConflictAlgorithms
        {
            get { return partNumConflictAlgorithms; }
            set { partNumConflictAlgorithms = value; }
        }

        public Dictionary<string, ConflictAlgorithm> DeviceConflictAlgorithms
        {
            get { return deviceConflictAlgorithms; }
            set { deviceConflictAlgorithms = value; }
        }
        public Dictionary<string, ConflictAlgorithm> EplxConflictAlgorithms
        {
            get { return eplxConflictAlgorithms; }
            set { eplxConflictAlgorithms = value; }
        }
        public Dictionary<string, ConflictAlgorithm> OcvConflictAlgorithms
        {
            get { return ocvConflictAlgorithms; }
            set { ocvConflictAlgorithms = value; }
        }
        #endregion
        #region Costructor
        /// <summary>
        /// All four dictionaries start empty, so every total is 0 until something is added.
        /// </summary>
        public AlgoConflictManager()
        {
            partNumConflictAlgorithms = new Dictionary<string, ConflictAlgorithm>();
            deviceConflictAlgorithms = new Dictionary<string, ConflictAlgorithm>();
            ocvConflictAlgorithms = new Dictionary<string, ConflictAlgorithm>();
            eplxConflictAlgorithms = new Dictionary<string, ConflictAlgorithm>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The group key is the passed part number, not a field of the algorithm; a null key makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        public void AddPartNumberConflict(Algorithm algo, string conflictPartNumber, string programName)
        {
            List<AlgorithmProgramPair> algoPP;

            // The first call for a key creates the group with one pair; later calls append, so
            // adding A then B under one key yields a group of 2.
            if (partNumConflictAlgorithms.ContainsKey(conflictPartNumber))
            {
                algoPP = partNumConflictAlgorithms[conflictPartNumber].AlgoProgramPairs;
                algoPP.Add(new AlgorithmProgramPair(algo, programName));

                partNumConflictAlgorithms[conflictPartNumber].AlgoProgramPairs = algoPP;
            }
            else
            {
                ConflictAlgorithm item = new ConflictAlgorithm();
                item.Name = conflictPartNumber;
                item.AlgoProgramPairs.Add(new AlgorithmProgramPair(algo, programName));
                partNumConflictAlgorithms.Add(conflictPartNumber, item);
            }
        }
        /// <summary>
        /// The key comes from algo.DeviceName, so a null algo or a null DeviceName throws before
        /// anything is stored.
        /// </summary>
        public void AddDeviceNameConflict(Algorithm algo, string programName)
        {
            List<AlgorithmProgramPair> algoPP;

            // Two programs sharing one device name end up as a two-pair group, the only size the
            // identical and different totals consider.
            if (deviceConflictAlgorithms.ContainsKey(algo.DeviceName))
            {
                algoPP = deviceConflictAlgorithms[algo.DeviceName].AlgoProgramPairs;
                algoPP.Add(new AlgorithmProgramPair(algo, programName));

                deviceConflictAlgorithms[algo.DeviceName].AlgoProgramPairs = algoPP;
            }
            else
            {
                ConflictAlgorithm item = new ConflictAlgorithm();
                item.Name = algo.DeviceName;
                item.AlgoProgramPairs.Add(new AlgorithmProgramPair(algo, programName));
                deviceConflictAlgorithms.Add(algo.DeviceName, item);
            }
        }

        /// <summary>
        /// Same append-or-create pattern keyed by the eplx argument; no Total property reads this
        /// dictionary, so it is reached only through EplxConflictAlgorithms.
        /// </summary>
        public void AddEplxConflict(Algorithm algo,string eplx, string programName)
        {
            List<AlgorithmProgramPair> algoPP;

            if (eplxConflictAlgorithms.ContainsKey(eplx))
            {
                algoPP = eplxConflictAlgorithms[eplx].AlgoProgramPairs;
                algoPP.Add(new AlgorithmProgramPair(algo, programName));

                eplxConflictAlgorithms[eplx].AlgoProgramPairs = algoPP;
            }
            else
            {
                ConflictAlgorithm item = new ConflictAlgorithm();
                item.Name = eplx;
                item.AlgoProgramPairs.Add(new AlgorithmProgramPair(algo, programName));
                eplxConflictAlgorithms.Add(eplx, item);
            }
        }

        /// <summary>
        /// Keyed by the passed algorithm name, which feeds TotalOcvConflict.
        /// </summary>
        public void AddOcvNameConflict(Algorithm algo, string conflictAlgoName, string programName)
        {
            List<AlgorithmProgramPair> algoPP;

            // Repeating the same algo and program under one key adds a second, duplicate pair;
            // nothing filters duplicates.
            if (ocvConflictAlgorithms.ContainsKey(conflictAlgoName))
            {
                algoPP = ocvConflictAlgorithms[conflictAlgoName].AlgoProgramPairs;
                algoPP.Add(new AlgorithmProgramPair(algo, programName));

                ocvConflictAlgorithms[conflictAlgoName].AlgoProgramPairs = algoPP;
            }
            else
            {
                ConflictAlgorithm item = new ConflictAlgorithm();
                item.Name = conflictAlgoName;
                item.AlgoProgramPairs.Add(new AlgorithmProgramPair(algo, programName));
                ocvConflictAlgorithms.Add(conflictAlgoName, item);
            }
        }
        #endregion

    }
}
