/*
 * Matches the components of a parsed PLX program to inspection algorithms and builds an algorithm
 * database from the matches. Link runs a fixed cascade over the parser's part-number groups. It
 * tries the exact part number in the library (unless the program's link setting ignores it), then
 * the shape code looked up in that same part-number map, then the part-number map of a database
 * when one is given, and, in the five-argument form with a database, an extended-property column
 * value looked up in a second library. Each stage hands what it could not match to the next, and
 * the results stay in the instance's dictionaries, exposed through the properties and read later
 * by GenerateLinkedResult, so Link must run first. GenerateBasedOnPartNumAndShape runs the first
 * two stages itself and fills a database in the same pass, and a seed manager may add to either
 * result last.
 */
using RalbeRex.Library;
using RalbeRex.Plx;
using System.Collections.Generic;
using System;
using System.Linq;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// Holds the results of the most recent Link or GenerateBasedOnPartNumAndShape call; each call
    /// replaces the dictionaries it fills instead of clearing them, so a dictionary obtained from a
    /// property before a new call keeps its old contents.
    /// </summary>
    public class AlgorithmLinker
    {

        /// <summary>
        /// Parser from the last call; the Dat and Eplx stages read its PartNumComponentMap and
        /// ListOfePlxComponentMap directly rather than the stage's own filtered lists.
        /// </summary>
        private PlxFileParser _plxParser;
        /// <summary>
        /// Library from the last call; its AlgoPartNumMap serves both the part-number stage and the
        /// shape-code stage.
        /// </summary>
        private AlgoLibraryManager _algoLibrary;

        /// <summary>
        /// Second library, set only by the five-argument Link; its AlgoPartNumMap is looked up with
        /// extended-property values.
        /// </summary>
        private AlgoLibraryManager _algoLibraryEplx;

        /// <summary>
        /// Part number to its full component group from the parser and the library algorithm found
        /// under that exact part number.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _linkedPartNum;
        /// <summary>
        /// Keyed by extended-property value, not part number; each value appears once even when
        /// several part numbers carry it.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _linkedByEplx;

        /// <summary>
        /// Part numbers not matched by part number, with a null algorithm; the input to the
        /// shape-code regrouping.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _remainingUnlinkedPartNum;

        /// <summary>
        /// Shape code to the components of that shape and the algorithm found by using the shape
        /// code as a part-number key.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _linkedShapeCode;

        /// <summary>
        /// Keyed by shape code; the groups whose shape found no algorithm, later split back into
        /// _unlinkedPartNum.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _unlinkedShapeCode;

        /// <summary>
        /// Part number to components still without an algorithm; after the Dat and Eplx stages it
        /// holds only what those stages left.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _unlinkedPartNum;

        /// <summary>
        /// Part numbers matched in the database passed to Link, each paired with the parser's
        /// complete group for that part number.
        /// </summary>
        private Dictionary<string, ComponentsAlgoPair> _linkedPartNumFromDat;

        /// <summary>
        /// Starts with empty results so every property returns an empty dictionary, not null,
        /// before any link call.
        /// </summary>
        public AlgorithmLinker()
        {
            this._linkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            this._linkedByEplx = new Dictionary<string, ComponentsAlgoPair>();
            this._remainingUnlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            this._linkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            this._unlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            this._unlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            this._linkedPartNumFromDat = new Dictionary<string, ComponentsAlgoPair>();
        }

        /// <summary>
        /// 連結演算法，依照PartNum、Shape code的順序
        /// </summary>
        public void Link(PlxFileParser plxParser, AlgoLibraryManager algoLibrary, AlgoLibraryManager algoLibraryEplx, string eplxOption, AlgoDatabaseManager algoDatabase)
        {
            // Stored because the Dat and Eplx stages below read the parser and the second library
            // through these fields.
            this._plxParser = plxParser;
            this._algoLibrary = algoLibrary;
            this._algoLibraryEplx = algoLibraryEplx;

            //clear result Dictionary
            this._linkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            // New dictionaries so results of an earlier call never mix with this one;
            // _linkedByEplx in particular is only ever added to below.
            this._linkedByEplx = new Dictionary<string, ComponentsAlgoPair>();
            this._remainingUnlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            this._linkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            this._unlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            this._unlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();

            this._linkedPartNumFromDat = new Dictionary<string, ComponentsAlgoPair>();

            // Both maps are keyed by part number; the same algorithm map is reused below with
            // shape codes as keys.
            Dictionary<string, List<PlxComponentViewModel>> partNumberComponentMap = plxParser.PartNumComponentMap;
            Dictionary<string, Algorithm> partNumAlgoMap = algoLibrary.LibraryMapTable.AlgoPartNumMap;

            // Per-program setting looked up by the parsed program name; null means no ignore list,
            // so every part number found in the library links.
            ProgramLinkSetting setting = LocalProgramLinkManager.Instance.ProgramLinkManager.GetSetting(_plxParser.ProgramName);

            //分配進連結清單或未連結清單，並將透過PartNum連結過後剩餘的的元件建立清單
            bool isInIgnore = false;
            // Each part number ends up in exactly one of _linkedPartNum and
            // _remainingUnlinkedPartNum. Example: with library keys {P1} and ignore list {P1}, P1
            // still goes to the remaining list and gets another chance by shape code.
            foreach (KeyValuePair<string, List<PlxComponentViewModel>> kvPair in partNumberComponentMap)
            {
                string currentPartNumber = kvPair.Key;

                //如果有設定，則判斷是否在忽略名單
                if (setting != null)
                {
                    // isInIgnore is recomputed for every part number, so a hit on one key never
                    // carries over to the next.
                    if (setting.IgnoreSyncPartNumber.Contains(currentPartNumber))
                    {
                        isInIgnore = true;
                    }
                    else
                    {
                        isInIgnore = false;
                    }
                }
                else
                {
                    isInIgnore = false;
                }

                // An ignored part number is treated as if the library lacked it, even when an
                // algorithm exists.
                if (partNumAlgoMap.ContainsKey(currentPartNumber) && !isInIgnore)
                {
                    _linkedPartNum.Add(currentPartNumber, new ComponentsAlgoPair(kvPair.Value, partNumAlgoMap[currentPartNumber]));
                }
                else
                {
                    // Algo stays null; only the component list matters to the following stages.
                    _remainingUnlinkedPartNum.Add(currentPartNumber, new ComponentsAlgoPair(kvPair.Value, null));
                }
            }

            //將剩下的透過Shape code進行分類
            Dictionary<string, ComponentsAlgoPair> remainingUnlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();//key:shape, value:{元件list, algo}


            // Regroups the remaining components by their own Shape value, so one shape group can
            // mix part numbers. Example: P2 and P3 both with components of shape S1 give one S1
            // group holding both.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _remainingUnlinkedPartNum)
            {
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    string currentShapeCode = comp.Shape;
                    if (remainingUnlinkedShapeCode.ContainsKey(currentShapeCode))
                    {
                        // Appends to the list built in this loop, not to the parser's group list.
                        remainingUnlinkedShapeCode[currentShapeCode].Components.Add(comp);
                    }
                    else
                    {
                        List<PlxComponentViewModel> componentsList = new List<PlxComponentViewModel>();
                        componentsList.Add(comp);
                        remainingUnlinkedShapeCode.Add(currentShapeCode, new ComponentsAlgoPair(componentsList, null));
                    }
                }
            }

            //分配透過Shape code進連結清單或未連結清單
            //未連結的元件經過初步篩選後，退回到以PartNum做為為key的清單
            _linkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            _unlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();//key:part number, value:{元件list, algo}

            // Shape codes are looked up in the part-number algorithm map, so a shape links only
            // when the library has an entry whose part-number key equals that shape code.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in remainingUnlinkedShapeCode)
            {
                string currentShapeCode = kvPair.Key;
                if (partNumAlgoMap.ContainsKey(currentShapeCode))
                {
                    // The pair is reused with its Algo set in place, so _linkedShapeCode shares
                    // the list built in the regrouping loop.
                    kvPair.Value.Algo = partNumAlgoMap[currentShapeCode];
                    _linkedShapeCode.Add(currentShapeCode, kvPair.Value);
                }
                else
                {
                    // Entries here are keyed by the shape code, the loop key.
                    _unlinkedShapeCode.Add(currentShapeCode, kvPair.Value);
                }
            }

            //將未連結的依照partNum來進行分類
            //前提必須連結到腳本後才調整成以partNum為key的清單，反則演算法連結之前先調整成以partNum為key的清單
            _unlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();

            // Splits unmatched shape groups back by each component's PartNumber, so a part number
            // partly matched by shape keeps only its unmatched components. Example: P2 with
            // components of shapes S1 and S9, where only S1 links, stays here with just the S9
            // component.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _unlinkedShapeCode)
            {
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    if (_unlinkedPartNum.ContainsKey(comp.PartNumber))
                    {
                        _unlinkedPartNum[comp.PartNumber].Components.Add(comp);
                    }
                    else
                    {
                        var lst = new List<PlxComponentViewModel>();
                        lst.Add(comp);
                        _unlinkedPartNum.Add(comp.PartNumber, new ComponentsAlgoPair(lst, null));
                    }
                }
            }

            //連結Dat檔
            _linkedPartNumFromDat = new Dictionary<string, ComponentsAlgoPair>();

            // The Dat stage runs only when a database is given; otherwise _linkedPartNumFromDat
            // stays empty and _unlinkedPartNum is left as built above.
            if (algoDatabase != null)
            {
                // A new dictionary is filled instead of removing keys from _unlinkedPartNum,
                // because changing a Dictionary while enumerating it throws.
                Dictionary<string, ComponentsAlgoPair> unlinked = new Dictionary<string, ComponentsAlgoPair>();

                foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _unlinkedPartNum)
                {
                    if (algoDatabase.AlgoMapTable.AlgoPartNumMap.ContainsKey(kvPair.Key))
                    {
                        // Pairs the database algorithm with the parser's full group for the part
                        // number, not kvPair.Value, which holds only the components left after the
                        // shape-code stage.
                        _linkedPartNumFromDat.Add(kvPair.Key, new ComponentsAlgoPair(_plxParser.PartNumComponentMap[kvPair.Key],
                            algoDatabase.AlgoMapTable.AlgoPartNumMap[kvPair.Key]));
                    }
                    else
                    {
                        unlinked.Add(kvPair.Key, kvPair.Value);
                    }
                }

                // From here _unlinkedPartNum holds only part numbers absent from the database's
                // map.
                _unlinkedPartNum = unlinked;

            }

            //透過Eplx連結
            Dictionary<string, ComponentsAlgoPair> unlinkedAfterEplx = new Dictionary<string, ComponentsAlgoPair>();

            // This stage is gated on algoDatabase, not on the second library, so without a
            // database no extended-property linking happens and LinkedEplx stays empty.
            if (algoDatabase != null)
            {
                // Second library's map, looked up with extended-property values rather than part
                // numbers.
                Dictionary<string, Algorithm> t = this._algoLibraryEplx.LibraryMapTable.AlgoPartNumMap;

                foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _unlinkedPartNum)
                {
                    // Only the first component of each part number is read for extended
                    // properties; the other components under the same part number are assumed to
                    // carry the same values. One without the chosen column stays unlinked.
                    if (kvPair.Value.Components[0].ExtendProperties.ExtendPropertiesList.Exists(e => e.Header == eplxOption))
                    {
                        // c counts the entries visited, so after the increment c-1 is the
                        // zero-based position of the current entry, and that position selects the
                        // per-column map in ListOfePlxComponentMap. Example: headers A, X, B with
                        // eplxOption X give c = 2 at X and index 1.
                        int c = 0;

                        foreach (var ee in kvPair.Value.Components[0].ExtendProperties.ExtendPropertiesList)
                        {
                            c += 1;
                            if (ee.Header == eplxOption)
                            {
                                // The column value is the key for both the second library and the
                                // parser's per-column map.
                                string key = ee.Value;
                                if (t.ContainsKey(key))
                                {
                                    // Only the first part number seen with a given value adds an
                                    // entry; a later one with the same value adds nothing and, not
                                    // being put in unlinkedAfterEplx either, drops out of the
                                    // unlinked result.
                                    if (!_linkedByEplx.ContainsKey(key))
                                    {
                                        // Components come from the parser's map for that column
                                        // and value, not from kvPair.Value, so the entry holds
                                        // whatever the parser grouped under that value.
                                        _linkedByEplx.Add(key, new ComponentsAlgoPair(_plxParser.ListOfePlxComponentMap[c - 1][key], t[key]));
                                    }
                                }
                                else
                                {
                                    // A value with no algorithm in the second library keeps the
                                    // whole part-number group unlinked.
                                    unlinkedAfterEplx.Add(kvPair.Key, kvPair.Value);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The first component lacks the chosen column, so the part number stays
                        // unlinked.
                        unlinkedAfterEplx.Add(kvPair.Key, kvPair.Value);
                    }

                }

                // Part numbers linked through a value are absent from this dictionary, so they
                // leave the unlinked result.
                _unlinkedPartNum = unlinkedAfterEplx;
            }

        }

        /// <summary>
        /// 連結演算法，依照PartNum的順序
        /// </summary>
        public void Link(PlxFileParser plxParser, AlgoLibraryManager algoLibrary, AlgoDatabaseManager algoDatabase) 
        {
            // Same cascade as the five-argument form without the Eplx stage; _algoLibraryEplx
            // keeps whatever an earlier call set.
            this._plxParser = plxParser;
            this._algoLibrary = algoLibrary;

            //clear result Dictionary
            this._linkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            // Reset here and never filled, so LinkedEplx is empty after this overload and
            // GenerateLinkedResult's Eplx section adds nothing.
            this._linkedByEplx = new Dictionary<string, ComponentsAlgoPair>();
            this._remainingUnlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();


            Dictionary<string, List<PlxComponentViewModel>> partNumberComponentMap = plxParser.PartNumComponentMap;
            Dictionary<string, Algorithm> partNumAlgoMap = algoLibrary.LibraryMapTable.AlgoPartNumMap;

            // Same ignore-list rule as the other overload: a listed part number goes to the
            // remaining list even if the library has it.
            ProgramLinkSetting setting = LocalProgramLinkManager.Instance.ProgramLinkManager.GetSetting(_plxParser.ProgramName);

            //分配進連結清單或未連結清單，並將透過PartNum連結過後剩餘的的元件建立清單
            bool isInIgnore = false;
            // Each part number lands in exactly one of the linked or remaining dictionaries.
            foreach (KeyValuePair<string, List<PlxComponentViewModel>> kvPair in partNumberComponentMap)
            {
                string currentPartNumber = kvPair.Key;

                //如果有設定，則判斷是否在忽略名單
                if (setting != null)
                {
                    if (setting.IgnoreSyncPartNumber.Contains(currentPartNumber))
                    {
                        isInIgnore = true;
                    }
                    else
                    {
                        isInIgnore = false;
                    }
                }
                else
                {
                    isInIgnore = false;
                }

                if (partNumAlgoMap.ContainsKey(currentPartNumber) && !isInIgnore)
                {
                    _linkedPartNum.Add(currentPartNumber, new ComponentsAlgoPair(kvPair.Value, partNumAlgoMap[currentPartNumber]));
                }
                else
                {
                    _remainingUnlinkedPartNum.Add(currentPartNumber, new ComponentsAlgoPair(kvPair.Value, null));
                }
            }

            //將剩下的透過Shape code進行分類
            Dictionary<string, ComponentsAlgoPair> remainingUnlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();//key:shape, value:{元件list, algo}


            // Shape regrouping as in the other overload; a group can mix components from several
            // part numbers sharing a shape.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _remainingUnlinkedPartNum)
            {
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    string currentShapeCode = comp.Shape;
                    if (remainingUnlinkedShapeCode.ContainsKey(currentShapeCode))
                    {
                        remainingUnlinkedShapeCode[currentShapeCode].Components.Add(comp);
                    }
                    else
                    {
                        List<PlxComponentViewModel> componentsList = new List<PlxComponentViewModel>();
                        componentsList.Add(comp);
                        remainingUnlinkedShapeCode.Add(currentShapeCode, new ComponentsAlgoPair(componentsList, null));
                    }
                }
            }

            //分配透過Shape code進連結清單或未連結清單
            //未連結的元件經過初步篩選後，退回到以PartNum做為為key的清單
            _linkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            _unlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();//key:part number, value:{元件list, algo}

            // Shape codes are again looked up in the part-number map; matched groups go to
            // _linkedShapeCode keyed by shape.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in remainingUnlinkedShapeCode)
            {
                string currentShapeCode = kvPair.Key;
                if (partNumAlgoMap.ContainsKey(currentShapeCode))
                {
                    kvPair.Value.Algo = partNumAlgoMap[currentShapeCode];
                    _linkedShapeCode.Add(currentShapeCode, kvPair.Value);
                }
                else
                {
                    _unlinkedShapeCode.Add(currentShapeCode, kvPair.Value);
                }
            }

            //將未連結的依照partNum來進行分類
            //前提必須連結到腳本後才調整成以partNum為key的清單，反則演算法連結之前先調整成以partNum為key的清單
            _unlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();

            // Unmatched shape groups are split back by component PartNumber, each holding only
            // those unmatched components.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _unlinkedShapeCode)
            {
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    if (_unlinkedPartNum.ContainsKey(comp.PartNumber))
                    {
                        _unlinkedPartNum[comp.PartNumber].Components.Add(comp);
                    }
                    else
                    {
                        var lst = new List<PlxComponentViewModel>();
                        lst.Add(comp);
                        _unlinkedPartNum.Add(comp.PartNumber, new ComponentsAlgoPair(lst, null));
                    }
                }
            }

            //連結Dat檔
            _linkedPartNumFromDat = new Dictionary<string, ComponentsAlgoPair>();

            // With no database the remaining part numbers stay unlinked and _linkedPartNumFromDat
            // is empty.
            if (algoDatabase != null)
            {
                Dictionary<string, ComponentsAlgoPair> unlinked = new Dictionary<string, ComponentsAlgoPair>();

                foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _unlinkedPartNum)
                {
                    if (algoDatabase.AlgoMapTable.AlgoPartNumMap.ContainsKey(kvPair.Key))
                    {
                        // Paired with the parser's full group for the part number, as in the other
                        // overload.
                        _linkedPartNumFromDat.Add(kvPair.Key, new ComponentsAlgoPair(_plxParser.PartNumComponentMap[kvPair.Key],
                            algoDatabase.AlgoMapTable.AlgoPartNumMap[kvPair.Key]));
                    }
                    else
                    {
                        unlinked.Add(kvPair.Key, kvPair.Value);
                    }
                }

                // Final unlinked result for this overload.
                _unlinkedPartNum = unlinked;

            }

        }


        /// <summary>
        /// 根據preview連結成果,將被連結到的演算法聚集起來並建立演算法檔回傳
        /// </summary>
        public AlgoDatabaseManager GenerateLinkedResult(SeedAlgoManager seedAlgoManager, string algoNamingOption)
        {
            // Collects one message for each algorithm skipped below because its device name was
            // already added.
            List<string> warningList = new List<string>();
            // A new database every call; nothing from an earlier result is reused.
            var algoDatabase = new AlgoDatabaseManager();
            //記錄被加入演算法檔的演算法名稱
            HashSet<string> existAlgoNameSet = new HashSet<string>();

            #region Link via PartNumber
            // Sections run in a fixed order: part number, Eplx, shape code, Dat. The first section
            // to add a device name wins, so a name reached both by part number and by shape code
            // keeps the part-number pair's algorithm and the later one only records a warning.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _linkedPartNum)
            {
                //確認演算法是否尚未連結
                if (!existAlgoNameSet.Contains(kvPair.Value.Algo.DeviceName))
                {
                    //標記演算法為已連結
                    existAlgoNameSet.Add(kvPair.Value.Algo.DeviceName);
                    //加入演算法檔
                    algoDatabase.AddAlgorithm(kvPair.Value.Algo);

                    #region Alt

                    //alternate algorithm處理
                    if (kvPair.Value.Algo.AlternateAlgorithms != null)
                    {
                        // Collects the alternate file entries for this algorithm; the list is
                        // stored under the algorithm's device name after the loop.
                        var altList = new List<AlternateAlgo>();
                        foreach (KeyValuePair<string, AltAlgorithm> kvPairAlt in kvPair.Value.Algo.AlternateAlgorithms)
                        {
                            //紀錄Alt檔案名稱與Alt演算法名稱的對應
                            altList.Add(kvPairAlt.Value.AltFile);

                            // Every alternate entry is appended to the database's list, including
                            // ones whose algorithm was already added, so that list can hold
                            // repeats.
                            algoDatabase.AlgoMapTable.AlternateAlgoList.Add(kvPairAlt.Value.AltFile);

                            //標記演算法為已連結
                            if (!existAlgoNameSet.Contains(kvPairAlt.Value.Algo.DeviceName))
                            {
                                //標記演算法為已連結
                                existAlgoNameSet.Add(kvPairAlt.Value.Algo.DeviceName);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(kvPairAlt.Value.Algo);
                            }
                            else
                            {
                                // The alternate's algorithm is skipped, but its file entry stays
                                // in altList and in the database list above.
                                warningList.Add("Linked-PartNumber(GoldenLibrary): " + kvPair.Key + ", DeviceType(Alt): " + kvPairAlt.Value.Algo.DeviceName);
                            }

                        }
                        // Stored only when the algorithm has an AlternateAlgorithms collection; an
                        // empty collection stores an empty list.
                        algoDatabase.AlgoMapTable.AlternateAlgoMap.Add(kvPair.Value.Algo.DeviceName, altList);
                    }

                    #endregion


                    #region Ocv

                    // OCV algorithms share the same device-name set, so an OCV algorithm named
                    // like an earlier main or alternate algorithm is skipped together with its
                    // image path.
                    if (kvPair.Value.Algo.OcvAlgorithms != null)
                    {
                        foreach (KeyValuePair<string, OcvAlgorithm> kvPairOcv in kvPair.Value.Algo.OcvAlgorithms)
                        {
                            //標記演算法為已連結
                            if (!existAlgoNameSet.Contains(kvPairOcv.Value.Algo.DeviceName))
                            {
                                //標記演算法為已連結
                                existAlgoNameSet.Add(kvPairOcv.Value.Algo.DeviceName);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(kvPairOcv.Value.Algo);
                                //加入Ocv辨識camera1的影像
                                algoDatabase.AddOcvImgPath(kvPairOcv.Value.OcvImagePath, kvPairOcv.Value.OcvModelName);
                            }
                            else
                            {
                                warningList.Add("Linked-PartNumber(GoldenLibrary): " + kvPair.Key + ", DeviceType(Ocv): " + kvPairOcv.Value.Algo.DeviceName);
                            }
                        }
                    }

                    #endregion

                }
                else
                {
                    // A repeated main device name skips the whole pair, including its alternate
                    // and OCV algorithms.
                    warningList.Add("Linked-PartNumber(GoldenLibrary): " + kvPair.Key + ", DeviceType: " + kvPair.Value.Algo.DeviceName);
                }
            }

            #endregion

            #region Link via Eplx

            //加入用eplx連結的演算法
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _linkedByEplx)
            {
                // Only components whose DeviceType equals this exact string get an algorithm here;
                // the rest of the group is passed over.
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    if (comp.DeviceType == "n0000")
                    {
                        string newPN = comp.PartNumber;
                        // Stays empty if algoNamingOption matches neither label, so all such
                        // components would share the empty name and only the first would add an
                        // algorithm.
                        string newDeviceType = string.Empty;

                        if (algoNamingOption.Equals("Part Number"))
                        {
                            // First character of the reference designator plus the part number,
                            // lower-cased. Example: R12 and ABC-1 give rabc-1. An empty designator
                            // makes Substring throw.
                            newDeviceType = (comp.ReferenceDesignator.Substring(0, 1) + newPN).ToLower();
                        }
                        if (algoNamingOption.Equals("Original Name"))
                        {
                            // Every component in this group gets the same OriAlgoName, so only the
                            // first adds an algorithm and the rest take the existing-name branch
                            // below.
                            newDeviceType = kvPair.Value.Algo.OriAlgoName;
                        }

                        // The renames below are applied to the object returned by Clone, not to
                        // kvPair.Value.Algo itself.
                        Algorithm algoTemp = kvPair.Value.Algo.Clone();

                        //Rename part number
                        algoTemp.RenamePartNumber(newPN, true);

                        // The device name is set after the part number and before the OCV
                        // renaming, which works against the result database's map table.
                        algoTemp.RenameDeviceName(newDeviceType);

                        List<string> ocvLogChange = new List<string>();
                        // Renames OCV algorithms with the ocv- prefix and - separator before the
                        // OCV loop below adds them.
                        algoTemp.RenameOCVwithFormat(algoDatabase.AlgoMapTable, ref ocvLogChange, "ocv-", "-", false);

                        //標記演算法為已連結
                        if (!existAlgoNameSet.Contains(newDeviceType))
                        {
                            //標記演算法為已連結
                            existAlgoNameSet.Add(newDeviceType);

                            //加入演算法檔
                            algoDatabase.AddAlgorithm(algoTemp);


                            //alternate algorithm處理
                            if (algoTemp.AlternateAlgorithms != null)
                            {
                                // Alternate handling as in the part-number section, except that
                                // the list is stored under the new device name.
                                var altList = new List<AlternateAlgo>();
                                foreach (KeyValuePair<string, AltAlgorithm> kvPairAlt in algoTemp.AlternateAlgorithms)
                                {
                                    //紀錄Alt檔案名稱與Alt演算法名稱的對應
                                    altList.Add(kvPairAlt.Value.AltFile);
                                                                       
                                    algoDatabase.AlgoMapTable.AlternateAlgoList.Add(kvPairAlt.Value.AltFile);

                                    //標記演算法為已連結
                                    if (!existAlgoNameSet.Contains(kvPairAlt.Value.Algo.DeviceName))
                                    {
                                        //標記演算法為已連結
                                        existAlgoNameSet.Add(kvPairAlt.Value.Algo.DeviceName);
                                        //加入演算法檔
                                        algoDatabase.AddAlgorithm(kvPairAlt.Value.Algo);
                                    }
                                    else
                                    {
                                        warningList.Add("Linked-Eplx(GoldenLibrary): " + kvPair.Key + ", DeviceType(Alt): " + kvPairAlt.Value.Algo.DeviceName);
                                    }

                                }
                                // Keyed by newDeviceType, the name given to the clone.
                                algoDatabase.AlgoMapTable.AlternateAlgoMap.Add(newDeviceType, altList);
                            }


                            //Ocv
                            if (algoTemp.OcvAlgorithms != null)
                            {
                                // Enumerates a copy of the OCV dictionary taken at this point, so
                                // the loop walks a fixed set of entries.
                                Dictionary<string, OcvAlgorithm> ocvAlgoTemp =
                                    new Dictionary<string, OcvAlgorithm>(algoTemp.OcvAlgorithms);

                                foreach (KeyValuePair<string, OcvAlgorithm> kvPairOcv in ocvAlgoTemp)
                                {
                                    OcvAlgorithm ocvAlgo = kvPairOcv.Value;

                                    //標記演算法為已連結
                                    if (!existAlgoNameSet.Contains(ocvAlgo.Algo.DeviceName))
                                    {
                                        //標記演算法為已連結
                                        existAlgoNameSet.Add(ocvAlgo.Algo.DeviceName);
                                        //加入演算法檔
                                        algoDatabase.AddAlgorithm(ocvAlgo.Algo);
                                        //加入Ocv辨識camera1的影像
                                        algoDatabase.AddOcvImgPath(ocvAlgo.OcvImagePath, ocvAlgo.OcvModelName);
                                    }
                                    else
                                    {
                                        warningList.Add("Linked-Eplx(GoldenLibrary): " + kvPair.Key + ", DeviceType(Ocv): " + ocvAlgo.Algo.DeviceName);
                                    }
                                }
                            }


                        }
                        else //已被人工改好，但PN還沒被改過的
                        {
                            // The name was added earlier in this call; the part number is attached
                            // only when the name is present in the database's AlgoDeviceMap.
                            if (algoDatabase.AlgoMapTable.AlgoDeviceMap.ContainsKey(newDeviceType))
                            {

                                // The part-number check is case-insensitive through ToLower.
                                // Example: ABC-1 and abc-1 count as the same, so RenamePartNumber
                                // is not called again.
                                var currentPnList = algoDatabase.AlgoMapTable.AlgoDeviceMap[newDeviceType].UserPartNum;
                                bool wasAdded = false;
                                foreach (string w in currentPnList)
                                {
                                    if (w.ToLower().Equals(newPN.ToLower()))
                                    {
                                        wasAdded = true;
                                    }
                                }

                                if (!wasAdded)
                                {
                                    // Called with false on the algorithm already in the database,
                                    // not on the clone made for this component.
                                    algoDatabase.AlgoMapTable.AlgoDeviceMap[newDeviceType].RenamePartNumber(newPN, false);
                                }
                            }
                            else
                            {
                                // A name in the set but missing from AlgoDeviceMap only yields a
                                // warning.
                                warningList.Add("Linked-Eplx(GoldenLibrary): " + kvPair.Key + ", DeviceType: " + newDeviceType);
                            }
                        }
                    }
                }
            }

            #endregion

            #region Link via ShapeCode
            //加入透過Shape code連結到的演算法
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _linkedShapeCode)
            {
                //確認演算法是否尚未連結
                if (!existAlgoNameSet.Contains(kvPair.Value.Algo.DeviceName))
                {
                    //標記演算法為已連結
                    existAlgoNameSet.Add(kvPair.Value.Algo.DeviceName);
                    //加入演算法檔
                    algoDatabase.AddAlgorithm(kvPair.Value.Algo);

                    #region Alt

                    //alternate algorithm處理
                    if (kvPair.Value.Algo.AlternateAlgorithms != null)
                    {
                        // Same alternate handling as the part-number section; warnings here name
                        // the shape-code key.
                        var altList = new List<AlternateAlgo>();
                        foreach (KeyValuePair<string, AltAlgorithm> kvPairAlt in kvPair.Value.Algo.AlternateAlgorithms)
                        {
                            //紀錄Alt檔案名稱與Alt演算法名稱的對應
                            altList.Add(kvPairAlt.Value.AltFile);
                                                    
                            algoDatabase.AlgoMapTable.AlternateAlgoList.Add(kvPairAlt.Value.AltFile);

                            //標記演算法為已連結
                            if (!existAlgoNameSet.Contains(kvPairAlt.Value.Algo.DeviceName))
                            {
                                //標記演算法為已連結
                                existAlgoNameSet.Add(kvPairAlt.Value.Algo.DeviceName);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(kvPairAlt.Value.Algo);
                            }
                            else
                            {
                                warningList.Add("Linked-ShapeCode(GoldenLibrary): " + kvPair.Key + ", DeviceType(Alt): " + kvPairAlt.Value.Algo.DeviceName);
                            }

                        }
                        algoDatabase.AlgoMapTable.AlternateAlgoMap.Add(kvPair.Value.Algo.DeviceName, altList);
                    }

                    #endregion

                    #region Ocv

                    if (kvPair.Value.Algo.OcvAlgorithms != null)
                    {
                        foreach (KeyValuePair<string, OcvAlgorithm> kvPairOcv in kvPair.Value.Algo.OcvAlgorithms)
                        {
                            //標記演算法為已連結
                            if (!existAlgoNameSet.Contains(kvPairOcv.Value.Algo.DeviceName))
                            {
                                //標記演算法為已連結
                                existAlgoNameSet.Add(kvPairOcv.Value.Algo.DeviceName);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(kvPairOcv.Value.Algo);
                                //加入Ocv辨識camera1的影像
                                algoDatabase.AddOcvImgPath(kvPairOcv.Value.OcvImagePath, kvPairOcv.Value.OcvModelName);
                            }
                            else
                            {
                                warningList.Add("Linked-ShapeCode(GoldenLibrary): " + kvPair.Key + ", DeviceType(Ocv): " + kvPairOcv.Value.Algo.DeviceName);
                            }
                        }
                    }

                    #endregion
                }
                else
                {
                    // A shape group whose device name was already added, for example by the
                    // part-number section, adds nothing.
                    warningList.Add("Linked-ShapeCode(GoldenLibrary): " + kvPair.Key + ", DeviceType: " + kvPair.Value.Algo.DeviceName);
                }
            }
            #endregion

            #region Link via PartNumber(Dat)
            //加入從Dat檔連結到的演算法
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _linkedPartNumFromDat)
            {
                //確認演算法是否尚未連結
                if (!existAlgoNameSet.Contains(kvPair.Value.Algo.DeviceName))
                {
                    //標記演算法為已連結
                    existAlgoNameSet.Add(kvPair.Value.Algo.DeviceName);
                    //加入演算法檔
                    algoDatabase.AddAlgorithm(kvPair.Value.Algo);

                    #region Alt

                    //alternate algorithm處理
                    if (kvPair.Value.Algo.AlternateAlgorithms != null)
                    {
                        // Dat-linked algorithms come last, so any device name already added by the
                        // library sections takes precedence over the database's algorithm.
                        var altList = new List<AlternateAlgo>();
                        foreach (KeyValuePair<string, AltAlgorithm> kvPairAlt in kvPair.Value.Algo.AlternateAlgorithms)
                        {
                            //紀錄Alt檔案名稱與Alt演算法名稱的對應
                            altList.Add(kvPairAlt.Value.AltFile);
                                                      
                            algoDatabase.AlgoMapTable.AlternateAlgoList.Add(kvPairAlt.Value.AltFile);

                            //標記演算法為已連結
                            if (!existAlgoNameSet.Contains(kvPairAlt.Value.Algo.DeviceName))
                            {
                                //標記演算法為已連結
                                existAlgoNameSet.Add(kvPairAlt.Value.Algo.DeviceName);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(kvPairAlt.Value.Algo);
                            }
                            else
                            {
                                warningList.Add("Linked-PartNumber(Dat): " + kvPair.Key + ", DeviceType(Alt): " + kvPairAlt.Value.Algo.DeviceName);
                            }

                        }
                        algoDatabase.AlgoMapTable.AlternateAlgoMap.Add(kvPair.Value.Algo.DeviceName, altList);
                    }

                    #endregion

                    #region Ocv

                    if (kvPair.Value.Algo.OcvAlgorithms != null)
                    {
                        foreach (KeyValuePair<string, OcvAlgorithm> kvPairOcv in kvPair.Value.Algo.OcvAlgorithms)
                        {
                            //標記演算法為已連結
                            if (!existAlgoNameSet.Contains(kvPairOcv.Value.Algo.DeviceName))
                            {
                                //標記演算法為已連結
                                existAlgoNameSet.Add(kvPairOcv.Value.Algo.DeviceName);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(kvPairOcv.Value.Algo);
                                //加入Ocv辨識camera1的影像
                                algoDatabase.AddOcvImgPath(kvPairOcv.Value.OcvImagePath, kvPairOcv.Value.OcvModelName);
                            }
                            else
                            {
                                warningList.Add("Linked-PartNumber(Dat): " + kvPair.Key + ", DeviceType(Ocv): " + kvPairOcv.Value.Algo.DeviceName);
                            }
                        }
                    }
                    #endregion

                }
                else
                {
                    warningList.Add("Linked-PartNumber(Dat): " + kvPair.Key + ", DeviceType: " + kvPair.Value.Algo.DeviceName);
                }
            }
            #endregion
            
            //產生或加入Seed演算法在演算法檔案
            if (seedAlgoManager != null)
            {
                // Seed algorithms are added after all linked ones, to the finished database.
                seedAlgoManager.AddSeedAlgo(algoDatabase);
            }

            return algoDatabase;
        }

        /// <summary>
        /// Builds a database in one pass from part-number and shape-code matches only, with no
        /// ignore list, Dat or Eplx stage, and leaves LinkedPartNum, LinkedShapeCode and both
        /// unlinked dictionaries filled as Link does.
        /// </summary>
        public AlgoDatabaseManager GenerateBasedOnPartNumAndShape(PlxFileParser plxParser, AlgoLibraryManager algoLibrary, SeedAlgoManager seedAlgoManager) 
        {
            this._plxParser = plxParser;
            this._algoLibrary = algoLibrary;

            // Resets the Eplx result to empty; _linkedPartNumFromDat is not reset here and keeps
            // what an earlier Link set.
            _linkedByEplx = new Dictionary<string, ComponentsAlgoPair>();
            _linkedPartNum = new Dictionary<string, ComponentsAlgoPair>();
            _remainingUnlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();

            var algoDatabase = new AlgoDatabaseManager();

            Dictionary<string, List<PlxComponentViewModel>> partNumberComponentMap = plxParser.PartNumComponentMap;
            Dictionary<string, Algorithm> partNumAlgoMap = algoLibrary.LibraryMapTable.AlgoPartNumMap;

            //記錄被加入演算法檔的演算法名稱
            Dictionary<int, Algorithm> existAlgoDic = new Dictionary<int, Algorithm>();
            // existAlgoDic acts as a set of algorithm objects; the increasing int keys only keep
            // entries distinct. ContainsValue scans every value using the default equality for
            // Algorithm.
            int existAlgoDicIndex = 0;

            //分配進連結清單或未連結清單，並將透過PartNum連結過後剩餘的的元件建立清單
            foreach (KeyValuePair<string, List<PlxComponentViewModel>> kvPair in partNumberComponentMap)
            {
                string currentPartNumber = kvPair.Key;

                // No ignore-list check here, unlike Link: every part number found in the library
                // links.
                if (partNumAlgoMap.ContainsKey(currentPartNumber))
                {
                    Algorithm tempAlgo = partNumAlgoMap[currentPartNumber];

                    // Same algorithm as tempAlgo, read again through _algoLibrary, which was just
                    // set to algoLibrary.
                    _linkedPartNum.Add(currentPartNumber, new ComponentsAlgoPair(kvPair.Value, _algoLibrary.LibraryMapTable.AlgoPartNumMap[currentPartNumber]));

                    //確認演算法是否尚未連結
                    if (!existAlgoDic.ContainsValue(tempAlgo))
                    {                        
                        //標記演算法為已連結
                        existAlgoDic.Add(++existAlgoDicIndex, tempAlgo);                        
                        //加入演算法檔
                        algoDatabase.AddAlgorithm(tempAlgo);
                    }
                }
                else
                {
                    _remainingUnlinkedPartNum.Add(currentPartNumber, new ComponentsAlgoPair(kvPair.Value, null));
                }
            }

            #region Link via ShapeCode

            //將剩下的透過Shape code進行分類
            Dictionary<string, ComponentsAlgoPair> remainingUnlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();//key:shape, value:{元件list, algo}

            // Shape regrouping as in Link; a group can mix several part numbers sharing a shape.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _remainingUnlinkedPartNum)
            {
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    string currentShapeCode = comp.Shape;
                    if (remainingUnlinkedShapeCode.ContainsKey(currentShapeCode))
                    {
                        remainingUnlinkedShapeCode[currentShapeCode].Components.Add(comp);
                    }
                    else
                    {
                        List<PlxComponentViewModel> componentsList = new List<PlxComponentViewModel>();
                        componentsList.Add(comp);
                        remainingUnlinkedShapeCode.Add(currentShapeCode, new ComponentsAlgoPair(componentsList, null));
                    }
                }
            }

            //分配透過Shape code進連結清單或未連結清單
            //未連結的元件經過初步篩選後，退回到以PartNum做為為key的清單
            _linkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();
            _unlinkedShapeCode = new Dictionary<string, ComponentsAlgoPair>();//key:part number, value:{元件list, algo}

            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in remainingUnlinkedShapeCode)
            {
                string currentShapeCode = kvPair.Key;
                // A shape code equal to a part-number key links, and its algorithm joins the
                // database unless the part-number loop already added it.
                if (partNumAlgoMap.ContainsKey(currentShapeCode))
                {
                    var tempAlgo = partNumAlgoMap[currentShapeCode];

                    kvPair.Value.Algo = tempAlgo;

                    _linkedShapeCode.Add(currentShapeCode, kvPair.Value);

                    //確認演算法是否尚未連結
                    if (!existAlgoDic.ContainsValue(tempAlgo))
                    {                            
                        //標記演算法為已連結
                        existAlgoDic.Add(++existAlgoDicIndex, tempAlgo);
                        //加入演算法檔
                        algoDatabase.AddAlgorithm(tempAlgo);
                    }
                }
                else
                {
                    _unlinkedShapeCode.Add(currentShapeCode, kvPair.Value);
                }
            }

            //將未連結的依照partNum來進行分類
            //前提必須連結到腳本後才調整成以partNum為key的清單，反則演算法連結之前先調整成以partNum為key的清單
            _unlinkedPartNum = new Dictionary<string, ComponentsAlgoPair>();

            // Rebuilds the unlinked part-number view for the properties; it plays no part in the
            // database built here.
            foreach (KeyValuePair<string, ComponentsAlgoPair> kvPair in _unlinkedShapeCode)
            {
                foreach (PlxComponentViewModel comp in kvPair.Value.Components)
                {
                    if (_unlinkedPartNum.ContainsKey(comp.PartNumber))
                    {
                        _unlinkedPartNum[comp.PartNumber].Components.Add(comp);
                    }
                    else
                    {
                        var lst = new List<PlxComponentViewModel>();
                        lst.Add(comp);
                        _unlinkedPartNum.Add(comp.PartNumber, new ComponentsAlgoPair(lst, null));
                    }
                }
            }

            #endregion

            #region Alt

            // Library-wide maps: alternates by device name, and algorithms by device name for
            // resolving each alternate's AlgoName.
            Dictionary<string, List<AlternateAlgo>> altMap = algoLibrary.LibraryMapTable.AlternateAlgoMap;
            Dictionary<string, Algorithm> devMap = algoLibrary.LibraryMapTable.AlgoDeviceMap;

            // Copy of the device map taken now, so only device names present after the part-number
            // and shape stages are scanned for alternates, whatever AddAlgorithm does to the
            // database inside the loop.
            Dictionary<string, Algorithm> curentAlgoDevMap = new Dictionary<string, Algorithm>(algoDatabase.AlgoMapTable.AlgoDeviceMap);
          
            foreach (KeyValuePair<string, Algorithm> kvPair in curentAlgoDevMap)
            {
                var currentDevName = kvPair.Key;

                //alt Map加緩存
                if (altMap.ContainsKey(currentDevName))
                {
                    var currentAltList = altMap[currentDevName];
                    // The library's own list object is stored, not a copy.
                    algoDatabase.AlgoMapTable.AlternateAlgoMap.Add(currentDevName, currentAltList);

                    foreach (var currentAltAlgoName in currentAltList)
                    {
                        // Every alternate entry goes into the database's list, whether or not its
                        // algorithm is found or already present.
                        algoDatabase.AlgoMapTable.AlternateAlgoList.Add(currentAltAlgoName);

                        // An alternate whose AlgoName is missing from the library's device map
                        // adds no algorithm but stays listed.
                        if (devMap.ContainsKey(currentAltAlgoName.AlgoName))
                        {
                            var tempAlgo = devMap[currentAltAlgoName.AlgoName];
                            //確認演算法是否尚未連結
                            if (!existAlgoDic.ContainsValue(tempAlgo))
                            {
                                //標記演算法為已連結
                                existAlgoDic.Add(++existAlgoDicIndex, tempAlgo);
                                //加入演算法檔
                                algoDatabase.AddAlgorithm(tempAlgo);
                            }
                        }
                    }
                }
            }
            #endregion

            #region Ocv
            
            // OCV algorithms get their own set; resetting the shared index is harmless because
            // keys only need to be unique within this new dictionary.
            Dictionary<int, OcvAlgorithm> existOcvAlgorithms = new Dictionary<int, OcvAlgorithm>();
            existAlgoDicIndex = 0;
            Dictionary<string, List<OcvAlgorithm>> ocvAlgoPartNumMap = algoLibrary.LibraryMapTable.OcvAlgoPartNumMap;

            // Walks every part number in the program, linked or not, so OCV algorithms are added
            // by part number alone. Example: a part number with no algorithm match but an
            // OcvAlgoPartNumMap entry still contributes its OCV algorithms.
            foreach (KeyValuePair<string, List<PlxComponentViewModel>> kvPair in partNumberComponentMap)
            {
                var currentPartNum = kvPair.Key;

                if (ocvAlgoPartNumMap.ContainsKey(currentPartNum))
                {
                    var list2 = ocvAlgoPartNumMap[currentPartNum];
                    foreach (OcvAlgorithm ocvAlgo in list2)
                    {
                        // Deduplicated only against other OCV entries; the Algo inside is not
                        // checked against existAlgoDic.
                        if (!existOcvAlgorithms.ContainsValue(ocvAlgo))
                        {
                            existAlgoDicIndex++;
                            existOcvAlgorithms.Add(existAlgoDicIndex, ocvAlgo);

                            //標記演算法為已連結                         
                            //加入演算法檔
                            algoDatabase.AddAlgorithm(ocvAlgo.Algo);
                            //加入Ocv辨識camera1的影像
                            algoDatabase.AddOcvImgPath(ocvAlgo.OcvImagePath, ocvAlgo.OcvModelName);
                        }
                    }
                }
            }
            
            #endregion

            //產生或加入Seed演算法在演算法檔案
            if (seedAlgoManager != null)
            {
                // Seed algorithms go in last, after algorithms, alternates and OCV entries.
                seedAlgoManager.AddSeedAlgo(algoDatabase);
            }

            return algoDatabase;



        }


        #region Public Properties

        /// <summary>
        /// Returns the current dictionary itself; a later link call replaces it, so read it again
        /// after each call.
        /// </summary>
        public Dictionary<string, ComponentsAlgoPair> LinkedPartNum
        {
            get { return _linkedPartNum; }
        }

        /// <summary>
        /// Gets LinkedEplx 
        /// </summary>
        public Dictionary<string, ComponentsAlgoPair> LinkedEplx
        {
            // Keyed by extended-property value; empty after the three-argument Link, after
            // GenerateBasedOnPartNumAndShape, and after the five-argument Link when no database
            // was given.
            get { return _linkedByEplx; }
        }

        public Dictionary<string, ComponentsAlgoPair> LinkedPartNumFromDat 
        {
            // Filled only by Link when a database is given; GenerateBasedOnPartNumAndShape does
            // not replace it.
            get { return _linkedPartNumFromDat; }
        }

        public Dictionary<string, ComponentsAlgoPair> UnlinkedPartNum
        {
            // Part numbers left after every stage the last call ran.
            get { return _unlinkedPartNum; }
        }

        public Dictionary<string, ComponentsAlgoPair> LinkedShapeCode
        {
            // Keyed by shape code, each pair carrying the algorithm found under that code.
            get { return _linkedShapeCode; }
        }


        public Dictionary<string, ComponentsAlgoPair> UnlinkedShapeCode
        {
            // Keyed by shape code; its components also appear in UnlinkedPartNum unless the Dat or
            // Eplx stage took their part number.
            get { return _unlinkedShapeCode; }
        }


        #endregion

    }
}
