/*
 * Parses a placement text file, or its JSON form, into a panel of boards. Each board holds
 * components and local fiducials, and the panel also holds global fiducials and block skip marks;
 * the model can be written back out as text. Every loader resets the panel and the part-number,
 * shape and extended-column indexes, and reads the sibling .eplx column data first so that each
 * component built afterwards carries its extended properties. Fiducials and components are then
 * numbered in board order. Later edits go through AddComponent, AddComponentOptimized and
 * RemoveComponent, which keep the board lists and both indexes in step. Static helpers load the
 * matching .pls file, link parent components, check per-refdes data files through the machine
 * database and recover refdes values from image file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Threading.Tasks;
using EvtaRix.DataLayer;
using RalbeRex.Algorithm.Data;
using RalbeRex.Application;
using RalbeRex.Utilities;
using RalbeRex.E_Pin;
using RalbeRex.E_Pad;
using RalbeRex.CadManager;
using RalbeRex.EPlx;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using RalbeRex.Core;
using RalbeRex.Algorithm.Enum;
using System.Collections.ObjectModel;
using V510Com.Common;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Plz;

namespace RalbeRex.Plx
{
    /// <summary>
    /// One instance owns one panel at a time. The part-number and shape maps hold the same
    /// component objects as the board lists, so a change made to a component through either path
    /// shows in both.
    /// </summary>
    public class PlxFileParser
    {
        #region fields
        /// <summary>
        /// Stays null until LoadEPlxFromFile finds a sibling .eplx file. While it is null or empty,
        /// SaveToEPlxFile writes no lines.
        /// </summary>
        public Dictionary<string, EPlxComponent> EPlxRefdesMap;
        public EPadFileParser _ePadParser;
        public EPlxFileParser _ePlxParser;
        public EPinFileParser _ePinParser;

        /// <summary>
        /// _row1 and _row2 keep the P and W lines exactly as read, and SaveToFile writes them back
        /// as the first two lines. The constructor defaults make sure a saved file still starts
        /// with a P line and a W line when the source had neither.
        /// </summary>
        private string _row1;
        private string _row2;
        private int _plxPanelCount;
        /// <summary>
        /// Parsed from the second token of the W line. Setting it through BoardWidth also rewrites
        /// _row2.
        /// </summary>
        private int _boardWidth;
        private int _boardHeight;
        /// <summary>
        /// Replaced on every load. While a text file is being read, its first board is a
        /// placeholder with BoardId -2, which the first component without a board prefix takes over
        /// as board 0.
        /// </summary>
        private PlxPanelViewModel _panel;
        private string _rawPlxFilePath;
        /// <summary>
        /// Holds the .eplx column names with the REFDES column removed. Its count decides how many
        /// ExtendProperty entries each component gets.
        /// </summary>
        private List<string> _headerList;
        /// <summary>
        /// Maps an upper-case raw refdes to its .eplx values. _AddExtendProperties uses an entry
        /// only when its length equals the header count.
        /// </summary>
        private Dictionary<string, List<string>> _extendInfoList;
        private List<PlxBlockSkipMark> _block_skip_marks;
        /// <summary>
        /// Holds the board ids that the machine reports as deselected. It is filled only when the
        /// block skip mode is 1, and UpdateCompileWithoutUnpopComponents uses it to leave those
        /// boards alone.
        /// </summary>
        private List<int> _boards_skippped_by_board_selection;
        /// <summary>
        /// Keeps, in file order, every non-blank row whose first character no case handles, so that
        /// SaveToFile can append them unchanged after the d rows.
        /// </summary>
        private List<string> _unprocessedRow;
        /// <summary>
        /// Holds one dictionary per extended column, in column order. Each dictionary maps a
        /// non-empty column value to the components that have that value.
        /// </summary>
        private List<Dictionary<string, List<PlxComponentViewModel>>> _listOfePlxComponentMap;
        /// <summary>
        /// Keys compare case-insensitively. There is no duplicate check, so each GeneratePartNumMap
        /// call for the same component lists it once more.
        /// </summary>
        private Dictionary<string, List<PlxComponentViewModel>> _partNumComponentMap;
        private Dictionary<string, List<PlxComponentViewModel>> _shapeComponentMap;
        /// <summary>
        /// Maps a refdes to the first matching .jpg path found by LoadComponentImage.
        /// </summary>
        private Dictionary<string, string> _refDesImgPath;
        /// <summary>
        /// Cached by the ProgramName getter once it has been derived from the file name, or set
        /// directly by LoadFromJson.
        /// </summary>
        private string _programName;
        #endregion

        /// <summary>
        /// Filled by MapComponentInfomation, mapping each distinct device type to its sorted
        /// distinct part numbers.
        /// </summary>
        private Dictionary<string, List<String>> deviceTypePartNumberMap = new Dictionary<string, List<string>>();
        public Dictionary<string, List<String>> DeviceTypePartNumberMap
        {
            get { return deviceTypePartNumberMap; }
            set { deviceTypePartNumberMap = value; }
        }

        /// <summary>
        /// MapComponentInfomation replaces these three collections as whole objects rather than
        /// editing them in place, so a holder of an earlier instance keeps the earlier values.
        /// </summary>
        private ObservableCollection<String> m_partNumbers = new ObservableCollection<String>();
        public ObservableCollection<String> PartNumbers { get { return m_partNumbers; } set { m_partNumbers = value; } }

        private ObservableCollection<String> m_DeviceTypes = new ObservableCollection<String>();
        public ObservableCollection<String> DeviceTypes { get { return m_DeviceTypes; } set { m_DeviceTypes = value; } }

        private ObservableCollection<String> m_orientations = new ObservableCollection<string>();
        public ObservableCollection<String> Orientations { get { return m_orientations; } set { m_orientations = value; } }

        /// <summary>
        /// The constructor leaves _panel unset, so Panel is null until a load runs. Members that
        /// touch Panel without a null check, such as GetRefdesMaxLength, need a load first.
        /// </summary>
        public PlxFileParser()
        {
            _row1 = "P 1";
            _row2 = "W 0";
            RawPlxFile = "";
            _boardWidth = 0;
            _boardHeight = 0;
            _headerList = new List<string>();
            _extendInfoList = new Dictionary<string, List<string>>();
            // With case-insensitive keys, "r0402" and "R0402" share one list. The loaders already
            // upper-case part numbers and shapes, so these keys also cover values added through
            // AddComponent.
            _partNumComponentMap = new Dictionary<string, List<PlxComponentViewModel>>(StringComparer.OrdinalIgnoreCase);
            _shapeComponentMap = new Dictionary<string, List<PlxComponentViewModel>>(StringComparer.OrdinalIgnoreCase);
            _listOfePlxComponentMap = new List<Dictionary<string, List<PlxComponentViewModel>>>();
            _refDesImgPath = new Dictionary<string, string>();
            EPlxRefdesMap = null;
            _block_skip_marks = new List<PlxBlockSkipMark>();
            _boards_skippped_by_board_selection = new List<int>();
            _unprocessedRow = new List<string>();
        }

        #region all components
        /// <summary>
        /// Flattens all boards' components into a new list in board order. The list is new but the
        /// component objects are shared. It is empty, not null, when no panel is loaded.
        /// </summary>
        public List<PlxComponentViewModel> GetAllComponents()
        {
            List<PlxComponentViewModel> componentList = new List<PlxComponentViewModel>();

            if (Panel != null)
            {
                foreach (PlxBoardViewModel pcbView in Panel.Boards)
                {
                    List<PlxComponentViewModel> components = pcbView.Components;
                    foreach (PlxComponentViewModel component in components)
                    {
                        componentList.Add(component);
                    }
                }
            }
            return componentList;
        }

        /// <summary>
        /// This method no longer works when skip models has more items inside which are not refdes, i.e. R-BMP_0_1
        /// </summary>
        /// <param name="skip_models"></param>
        /// <returns></returns>
        public int GetTrainedComponentCount(Dictionary<string, PlxComponentViewModel> skip_models)
        {
            // Counts components whose TrainStatus is set and whose raw refdes is not a key of
            // skip_models. A raw refdes such as "2:R5" has to equal a key under the dictionary's
            // own comparer to be excluded.
            int trained_component_count = 0;

            if (Panel != null)
            {
                foreach (PlxBoardViewModel pcbView in Panel.Boards)
                {
                    List<PlxComponentViewModel> components = pcbView.Components;
                    foreach (PlxComponentViewModel component in components)
                    {
                        //user trained and not in skiplist
                        if (component.TrainStatus && !skip_models.ContainsKey(component.ReferenceDesignatorRaw))
                        {
                            trained_component_count++;
                        }
                    }
                }
            }

            return trained_component_count;
        }

        /// <summary>
        /// Works out how many characters a refdes may use once a board prefix such as "12:" is
        /// added. For example, with the largest BoardId being 12, the result is 31 - 2 - 1 = 28. A
        /// panel with at least one board is required, because Max throws on an empty sequence.
        /// </summary>
        public int GetRefdesMaxLength()
        {
            int maxlength = 31;

            maxlength -= Panel.Boards.Max(b => b.BoardId).ToString().Length; //minus for every index of board
            maxlength--; //minus for ":"

            return maxlength;
        }

        
        /// <summary>
        /// Builds the distinct, sorted part number, orientation and device type lists, and the map
        /// from device type to part numbers, from every component. Everything is built in locals
        /// and swapped into the public properties only at the end.
        /// </summary>
        public void MapComponentInfomation()
        {
            Dictionary<string, List<String>> deviceTypePartNumberMap = new Dictionary<string, List<string>>();
            ObservableCollection<String> partNumbers = new ObservableCollection<String>();
            ObservableCollection<String> orientations = new ObservableCollection<string>();
            ObservableCollection<String> deviceTypes = new ObservableCollection<string>();

            List<PlxComponentViewModel> allComponents = GetAllComponents();

            List<string> partnumbersRaw = new List<string>();
            List<int> orientationsRaw = new List<int>();
            // Seeding with DEFAULT_ORIENTATION makes all eight angles appear in Orientations even
            // when no component uses them. The adjacent-difference pass below removes the
            // duplicates this seeding creates.
            orientationsRaw.AddRange(DEFAULT_ORIENTATION);

            List<string> devicetypesRaw = new List<string>();
            if (allComponents == null)
            {
                return;
            }
            foreach (var component in allComponents)
            {
                partnumbersRaw.Add(component.PartNumber);
                orientationsRaw.Add(component.Orientation);
                devicetypesRaw.Add(component.DeviceType);
            }
            // Sorting puts equal values next to each other, so keeping an item only when it
            // differs from its left neighbour yields distinct values. For example, part numbers
            // [B, A, B] sort to [A, B, B] and give A, B.
            partnumbersRaw.Sort();
            orientationsRaw.Sort();
            devicetypesRaw.Sort();

            if (partnumbersRaw.Count == 0) { return; }
            if (orientationsRaw.Count == 0) { return; }
            if (devicetypesRaw.Count == 0) { return; }

            // The first element of each sorted list is always kept, because the loop below only
            // ever adds element i + 1.
            String pnItem = partnumbersRaw[0];
            int orienItem = orientationsRaw[0];
            string devItem = devicetypesRaw[0];
            
            partNumbers.Add(pnItem);
            orientations.Add(orienItem.ToString());
            deviceTypes.Add(devItem.ToString());

            // The orientation list has eight more entries than there are components, so the loop
            // runs over it. The i < len - 1 guard keeps the part number and device type
            // comparisons inside the lists that have one entry per component.
            int len = allComponents.Count();
            int ori_len = orientationsRaw.Count();

            for (int i = 0; i < ori_len - 1; i++)
            {
                if (i < len - 1)
                {
                    if (partnumbersRaw[i + 1] != partnumbersRaw[i])
                    {
                        string pnTemp = partnumbersRaw[i + 1];
                        partNumbers.Add(pnTemp);
                    }
                    if (devicetypesRaw[i+1] != devicetypesRaw[i])
                    {
                        var devTemp = devicetypesRaw[i + 1];
                        deviceTypes.Add(devTemp);
                    }
                }

                if (orientationsRaw[i + 1] != orientationsRaw[i])
                {
                    int orienTemp = orientationsRaw[i + 1];
                    orientations.Add(orienTemp.ToString());
                }
            }
            
            int lenDev = deviceTypes.Count();

            for (int i = 0; i < lenDev; i++)
            {
                var type_index = deviceTypes[i];

                // Every key is added before the parallel pass, so each parallel iteration only
                // assigns the value of its own existing key and never adds a key.
                deviceTypePartNumberMap.Add(type_index, new List<string>());
            }

            // For each distinct device type, collects the part numbers of components with exactly
            // that device type, sorts them and keeps the distinct values. pn_buffer is never
            // empty, because every device type in the list came from some component.
            Parallel.For(0, lenDev, index =>
            {
                string devicetypeValue = deviceTypes[index];

                var pn_buffer = new List<string>();
                List<string> raw_pn = new List<string>();

                for (int j = 0; j < allComponents.Count(); j++)
                {
                    string deviceTypeItem = allComponents[j].DeviceType;
                    string partnumberItem = allComponents[j].PartNumber;

                    if (devicetypeValue == deviceTypeItem)
                    {
                        pn_buffer.Add(partnumberItem);
                    }
                }

                pn_buffer.Sort();

                string pnitem = pn_buffer[0];
                raw_pn.Add(pnitem);

                for (int k = 0; k < pn_buffer.Count() - 1; k++)
                {
                    if (pn_buffer[k+1] != pn_buffer[k])
                    {
                        string pntempValue = pn_buffer[k + 1];
                        raw_pn.Add(pntempValue);
                    }
                }
                
                deviceTypePartNumberMap[devicetypeValue] = raw_pn;
            });

            // The part number "0" is dropped from PartNumbers, but it can still appear in the
            // per-device-type lists built above.
            if (partNumbers.Contains("0"))
            {
                partNumbers.Remove("0");
            }

            // Because assignment happens here, the public lists change only after the whole build
            // has finished; the early returns above leave the previous lists in place.
            PartNumbers = partNumbers;
            Orientations = orientations;
            DeviceTypes = deviceTypes;
            DeviceTypePartNumberMap = deviceTypePartNumberMap;
        }

        #endregion

        #region load from file

        /// <summary>
        /// Parses an "l X Y board" row. Any token count other than four, or a field that is not an
        /// integer, returns false, which makes the text loaders stop. For example, "l 1200 3400 2"
        /// gives a local fiducial at (1200, 3400) for board 2.
        /// </summary>
        private bool _ReadLocalFiducial(string plxStr)
        {
            string[] inputs = plxStr.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);
            Fiducial aFiducial = new Fiducial();

            int boardId = 0;
            if (inputs.Count() == 4)
            {
                if (!int.TryParse(inputs[1], out aFiducial.X))
                { return false; }
                if (!int.TryParse(inputs[2], out aFiducial.Y))
                { return false; }
                if (!int.TryParse(inputs[3], out boardId))
                { return false; }
            }
            else
            {
                return false;
            }

            // The panel's global list is created here too, so SaveToFile and the bound
            // calculations can iterate it after a file that has only local fiducials.
            if (_panel.Fiducials == null)
            {
                _panel.Fiducials = new List<PlxFiducialViewModel>();
            }

            PlxFiducial plxFiducial = new PlxFiducial { Fiducial = aFiducial };

            PlxFiducialViewModel local_fid_viewModel = new PlxFiducialViewModel(plxFiducial, false);
            local_fid_viewModel.BoardId = boardId;

            PlxBoardViewModel relatedBoard = null;
            // The fiducial is attached only when GetBoard reports board boardId. Otherwise it is
            // not stored, but the row still counts as read.
            bool exist = _panel.GetBoard(boardId, out relatedBoard);
            if (exist)
            {
                relatedBoard.Fiducials.Add(local_fid_viewModel);
            }

            return true;
        }

        /// <summary>
        /// Parses an "f X Y" row into a panel-level fiducial with BoardId 0. NumberId is the
        /// 1-based position in the panel list, so three f rows get 1, 2 and 3.
        /// </summary>
        private bool _ReadGlobalFiducial(string plxStr)
        {
            string[] inputs = plxStr.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);
            Fiducial aFiducial = new Fiducial();

            // X and Y are parsed only when the row has more than two tokens.
            if (inputs.Count() > 2)
            {
                if (!int.TryParse(inputs[1], out aFiducial.X))
                { return false; }
                if (!int.TryParse(inputs[2], out aFiducial.Y))
                { return false; }
            }

            if (_panel.Fiducials == null)
            {
                _panel.Fiducials = new List<PlxFiducialViewModel>();
            }

            PlxFiducial plxFiducial = new PlxFiducial { Fiducial = aFiducial };

            PlxFiducialViewModel global_fid_viewModel = new PlxFiducialViewModel(plxFiducial, true);
            global_fid_viewModel.NumberId = _panel.Fiducials.Count + 1;
            global_fid_viewModel.BoardId = 0;
            _panel.Fiducials.Add(global_fid_viewModel);

            return true;
        }


        /// <summary>
        /// For GenerateEPlxStatistic only
        /// </summary>
        /// <param name="comp"></param>
        public void GenerateMap(PlxComponentViewModel comp)
        {
            // Runs the same three index updates a loader runs for each component, in the order
            // part number, extended columns, shape.
            GeneratePartNumMap(comp);
            GenerateEPlxComponentMap(comp);
            GenerateShapeMap(comp);
        }
        /// <summary>
        /// it will return dictionary based on keyword selected.
        ///     For example : The underscore is the keyword for grouped. 
        ///     { IC, 5 }, // It means a group has five refdes that could share same algorithm
        /// Use the grouped data for sending to A1C
        /// </summary>
        /// <param name="boardId"></param>
        /// <returns></returns>
        public Dictionary<string, int> GetAllGroupedRefDes(int boardId)
        {
            // Cuts each refdes at its first '-', sorts the results and counts runs of equal
            // values. For example, IC-1, IC-2 and R5 become IC, IC, R5 and give { IC: 2, R5: 1 }.
            // An unknown board id returns an empty dictionary.
            PlxBoardViewModel plxBoard = new PlxBoardViewModel();

            if (!Panel.SearchBoardByBoardID(boardId, out plxBoard))
            {
                return new Dictionary<string, int>();
            }

            List<PlxComponentViewModel> components = plxBoard.Components;

            List<string> refDesList = new List<string>();
            foreach (PlxComponentViewModel comp in components)
            {
                refDesList.Add(comp.ReferenceDesignator);
            }

            List<string> refDesListClean = new List<string>();
            foreach (string s in refDesList)
            {
                int idx = s.IndexOf('-');
                string refDesClean = (idx != -1) ? s.Remove(idx) : s;

                refDesListClean.Add(refDesClean);
            }
            refDesListClean.Sort();

            // count grows once per entry. It is stored when the next entry differs or the list
            // ends, then reset for the next group.
            Dictionary<string, int> groupOfRefDes = new Dictionary<string, int>();
            int count = 0;

            // The (i + 1) check keeps the look-ahead inside the list; the last entry ends its group.
            for (int i = 0; i < refDesListClean.Count; i++)
            {
                if ((i + 1) != refDesListClean.Count && refDesListClean[i + 1] == refDesListClean[i])
                {
                    count++;
                }
                else
                {
                    count++;
                    int valuePair = count;
                    // A null refdes closes its group without being stored, because a Dictionary
                    // does not accept a null key.
                    if (refDesListClean[i] != null)
                        groupOfRefDes.Add(refDesListClean[i], valuePair);

                    count = 0;
                }
            }

            return groupOfRefDes;
        }

        /// <summary>
        /// Link device from library for every component
        /// </summary>
        /// <param name="device"></param>
        /// <param name="partNumber"></param>
        /// <param name="shape"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public bool GetDevice(ref DeviceInfo device, string partNumber, string shape, string deviceType)
        {
            // Looks first among components with the same part number, then among those with the
            // same shape. It returns the Device of the first component that also has the same
            // device type and a non-null Device. With no match it returns false and leaves device
            // as passed in. Both lookups ignore key case.
            List<PlxComponentViewModel> componentList;

            if (_partNumComponentMap.ContainsKey(partNumber))
            {
                componentList = _partNumComponentMap[partNumber];
                foreach (var comp in componentList)
                {
                    if (comp.DeviceType == deviceType && comp.Device != null)
                    {
                        device = comp.Device;
                        return true;
                    }
                }
            }

            if (_shapeComponentMap.ContainsKey(shape))
            {
                //refdes is not found, then search by shape
                foreach (var comp in _shapeComponentMap[shape])
                {
                    if (comp.DeviceType == deviceType && comp.Device != null)
                    {
                        device = comp.Device;
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Copies the Device of the first same-part-number component whose device type matches
        /// exactly. That can be the component itself if it is already indexed. Unlike GetDevice, it
        /// copies a null Device and has no shape fallback.
        /// </summary>
        public void AssignAlgo(PlxComponentViewModel component)
        {
            string partNumber = component.PartNumber;

            if (_partNumComponentMap.ContainsKey(partNumber))
            {
                List<PlxComponentViewModel> comp_list = _partNumComponentMap[partNumber];
                foreach (var comp in comp_list)
                {
                    if (comp.DeviceType == component.DeviceType)
                    {
                        component.Device = comp.Device;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Create mapping between a single part number and various PlxComponent
        /// </summary>
        /// <param name="comp"></param>
        public void GeneratePartNumMap(PlxComponentViewModel comp)
        {
            // Loaders call this once per newly built component. AddComponent and
            // AddComponentOptimized do their own duplicate-aware version of the same update.
            if (_partNumComponentMap.ContainsKey(comp.PartNumber))
            {
                _partNumComponentMap[comp.PartNumber].Add(comp);
            }
            else
            {
                List<PlxComponentViewModel> compList = new List<PlxComponentViewModel>();
                compList.Add(comp);
                _partNumComponentMap.Add(comp.PartNumber, compList);
            }
        }

        public void GenerateEPlxComponentMap(PlxComponentViewModel comp)
        {
            // Pairs the n-th extended-column map with the component's n-th extended property
            // value. Empty values are skipped but still advance nTh, so later columns stay
            // aligned. A component with no extended properties is left out of every map.
            int nTh = 0;

            foreach (Dictionary<string, List<PlxComponentViewModel>> map in _listOfePlxComponentMap)
            {
                if (comp.ExtendProperties.ExtendPropertiesList.Count > 0)
                {
                    string value = comp.ExtendProperties.ExtendPropertiesList[nTh].Value.ToString();

                    if (value != string.Empty)
                    {
                        if (map.ContainsKey(value))
                        {
                            map[value].Add(comp);
                        }
                        else
                        {
                            List<PlxComponentViewModel> valuelist = new List<PlxComponentViewModel>();
                            valuelist.Add(comp);
                            map.Add(value, valuelist);
                        }
                    }
                    nTh++;
                }
            }
        }

        /// <summary>
        /// Create mapping between a single shape and various PlxComponent
        /// </summary>
        /// <param name="comp"></param>
        public void GenerateShapeMap(PlxComponentViewModel comp)
        {
            // Mirrors GeneratePartNumMap, keyed by shape instead of part number, and likewise
            // appends without a duplicate check.
            if (_shapeComponentMap.ContainsKey(comp.Shape))
            {
                _shapeComponentMap[comp.Shape].Add(comp);
            }
            else
            {
                List<PlxComponentViewModel> compList = new List<PlxComponentViewModel>();
                compList.Add(comp);
                _shapeComponentMap.Add(comp.Shape, compList);
            }
        }
        /// <summary>
        /// This function is useful when system encounters s001:r025 and s001:r0025
        /// To avoid these two component have the same .rep that will cause confusion,
        /// refdesraw value will be changed to s001:r0025a
        /// ---
        /// the output file will be changed to s001_R0025a_xxx.jpg
        /// </summary>
        /// <param name="refdesraw">S001:R025</param>
        /// <returns>S001:R0025a</returns>
        public string ValidateDuplicateRefDes(string refdesraw)
        {
            // Compares lower-cased raw refdes values across every board by substring containment.
            // It appends "a" after each hit, and later components are compared against the
            // lengthened value. For example, with R0025 present, "R0025" hits it and becomes
            // "R0025a"; a component checked afterwards must then contain "r0025a" to add another
            // "a".
            int boardCount = _panel.Boards.Count;
            for (int i = 0; i < boardCount; i++)
            {
                int compCount = _panel.Boards[i].Components.Count;
                for (int k = 0; k < compCount; k++)
                {
                    if (_panel.Boards[i].Components[k].ReferenceDesignatorRaw.ToLower().Contains(refdesraw.ToLower()))
                    {
                        refdesraw += "a";
                    }
                }
            }

            return refdesraw;
        }

        /// <summary>
        /// Method for temporary sorting the list for binary search for quick access - low priority task
        /// </summary>
        public void SortListForBinarySearch()
        {
            // Sorts each board's component list, and every list in both maps, with the default
            // comparer of PlxComponentViewModel. List.BinarySearch in AddComponentOptimized gives
            // meaningful indexes only on lists sorted this way. Nothing happens when there is no
            // panel or no board.
            if (_panel != null && _panel.Boards.Count() != 0)
            {
                for (int i = 0; i < _panel.Boards.Count(); i++)
                {
                    if (_panel.Boards[i].Components != null)
                        _panel.Boards[i].Components.Sort();
                }

                foreach (var pair in _partNumComponentMap)
                {
                    pair.Value.Sort();
                }

                foreach (var pair in _shapeComponentMap)
                {
                    pair.Value.Sort();
                }
            }
        }

        /// <summary>
        /// When an equal component is already present in its board list or either map (found by
        /// List.IndexOf, and so by Equals), it is replaced in place; otherwise the component is
        /// appended. A new part number or shape gets its own list. Nothing happens without a panel
        /// or when no board has boardId.
        /// </summary>
        public void AddComponent(int boardId, PlxComponentViewModel component)
        {
            if (_panel != null)
            {
                PlxBoardViewModel pcbView = null;

                if (_panel.SearchBoardByBoardID(boardId, out pcbView))
                {
                    int index = pcbView.Components.IndexOf(component);

                    if (index != -1)
                    {
                        pcbView.Components[index] = component;
                    }
                    else
                    {
                        pcbView.Components.Add(component);
                    }

                    if (_partNumComponentMap.ContainsKey(component.PartNumber))
                    {
                        List<PlxComponentViewModel> partList = _partNumComponentMap[component.PartNumber];

                        index = partList.IndexOf(component);

                        if (index == -1)
                        {
                            partList.Add(component);
                        }
                        else
                        {
                            partList[index] = component;
                        }
                    }
                    else
                    {
                        List<PlxComponentViewModel> pList = new List<PlxComponentViewModel>();
                        pList.Add(component);
                        _partNumComponentMap.Add(component.PartNumber, pList);
                    }

                    if (_shapeComponentMap.ContainsKey(component.Shape))
                    {
                        List<PlxComponentViewModel> sList = _shapeComponentMap[component.Shape];

                        index = sList.IndexOf(component);

                        if (index == -1)
                        {
                            sList.Add(component);
                        }
                        else
                        {
                            sList[index] = component;
                        }
                    }
                    else
                    {
                        List<PlxComponentViewModel> sList = new List<PlxComponentViewModel>();
                        sList.Add(component);
                        _shapeComponentMap.Add(component.Shape, sList);
                    }
                }
            }
        }

        /*
         * We have a method for adding component, but it could be reduced to a even better performance
         * We still have to do sorting of itself, a method does not able to make sure the listview is sorted
         * Since it could only be sorted during saving of a plx file.
         * **** NOTE : To make it stable during sorting, need to search the component of its own from BarcodeSingleComponent
         * **** to a barcode-listview : Then continuous operation like mixing, distance etc can be performed without crashing
         */
        public void AddComponentOptimized(int boardId, PlxComponentViewModel component)
        {
            if (_panel != null)
            {
                PlxBoardViewModel pcbBoard = null;

                if (!_panel.SearchBoardByBoardID(boardId, out pcbBoard))
                    return;


                // Uses List.BinarySearch instead of IndexOf, so each list must already be sorted
                // by SortListForBinarySearch. A match is replaced in place. On the board list a
                // new component is appended at the end, while the map lists insert it at its
                // sorted position.
                int index_pcb = pcbBoard.Components.BinarySearch(component);

                // returns positive index if found
                if (index_pcb >= 0)
                {
                    pcbBoard.Components[index_pcb] = component;
                }
                else
                {
                    pcbBoard.Components.Add(component);
                }

                if (_partNumComponentMap.ContainsKey(component.PartNumber))
                {
                    List<PlxComponentViewModel> partList = _partNumComponentMap[component.PartNumber];

                    int index2 = partList.BinarySearch(component);

                    // negative ~index if new to be inserted
                    if (index2 < 0)
                    {
                        // BinarySearch returns the bitwise complement of the insertion point when
                        // there is no equal element. For example, searching B in [A, C] returns
                        // ~1, which is -2, and ~(-2) = 1 places B between A and C.
                        index2 = ~index2;
                        partList.Insert(index2, component);
                    }
                    else
                    {
                        partList[index2] = component;
                    }
                }
                else
                {
                    List<PlxComponentViewModel> pList = new List<PlxComponentViewModel>();
                    pList.Add(component);
                    _partNumComponentMap.Add(component.PartNumber, pList);
                }

                if (_shapeComponentMap.ContainsKey(component.Shape))
                {
                    List<PlxComponentViewModel> sList = _shapeComponentMap[component.Shape];

                    int index3 = sList.BinarySearch(component);

                    if (index3 < 0)
                    {
                        index3 = ~index3; //The result is the bitwise complement
                        sList.Insert(index3, component);
                    }
                    else
                    {
                        sList[index3] = component;
                    }
                }
                else
                {
                    List<PlxComponentViewModel> sList = new List<PlxComponentViewModel>();
                    sList.Add(component);
                    _shapeComponentMap.Add(component.Shape, sList);
                }
            }
        }

        //this is for when replace pda data (produce imaga from 3.3), refine the component informtion from NO Pda package
        public bool LoadComponentImage(string cpiFolder, string algoImageFolder)
        {
            // Finds the newest .rep file in cpiFolder by LastWriteTime and takes a number from its
            // name. It then maps each refdes to the first .jpg in algoImageFolder whose parsed rep
            // number matches. Any exception, including a missing cpiFolder, shows a message box
            // and returns false.
            try
            {
                DirectoryInfo cpiDir = new DirectoryInfo(cpiFolder);
                string latestRepFileNum = null;
                FileInfo[] componentResults = cpiDir.GetFiles();

                if (componentResults.Count() > 0)
                {
                    FileInfo first = new FileInfo(componentResults[0].FullName);
                    FileInfo oldest = new FileInfo(componentResults[0].FullName);

                    FileInfo it = new FileInfo(componentResults[0].FullName);
                    FileInfo compareRep = new FileInfo(componentResults[0].FullName);

                    int i = 0;
                    foreach (var a in componentResults)
                    {
                        it = a;
                        string filename = it.Name;
                        // The extension is the text after the last '.', compared case-sensitively,
                        // so "X.REP" is not picked up.
                        string extension = filename.Substring(filename.LastIndexOf(".") + 1);
                        if (extension == "rep")
                        {
                            compareRep = it;
                            if (i == 0)
                            {
                                oldest = compareRep;
                            }

                            // oldest holds the newest .rep seen so far. A later file replaces it
                            // unless oldest is strictly newer, so on equal times the later file
                            // wins, and first ends as the newest .rep.
                            if (DateTime.Compare(oldest.LastWriteTime, compareRep.LastWriteTime) > 0)
                            {
                                first = oldest;
                            }
                            else
                            {
                                first = compareRep;
                                oldest = compareRep;
                            }
                            i++;
                        }
                    }
                    // The rep number is the file name without its extension, minus the first three
                    // characters, with leading zeros trimmed. For example, a name "xyz0025" gives
                    // "25".
                    string filename2 = first.FullName;
                    filename2 = Path.GetFileNameWithoutExtension(filename2);
                    //Get the first part of the name which contains refdes
                    latestRepFileNum = filename2.Substring(3).TrimStart(new Char[] { '0' });
                }
                //first we need to query algo/image folder to get refdes(ori ssm) full path info!

                bool b = Directory.Exists(algoImageFolder);
                // Rebuilt from scratch on each call, so refdes entries from an earlier call are
                // dropped even when algoImageFolder does not exist.
                _refDesImgPath = new Dictionary<string, string>();
                if (b)
                {
                    string[] files = Directory.GetFiles(algoImageFolder, "*.jpg");
                    foreach (string f in files)
                    {
                        string a = Path.GetFileNameWithoutExtension(f);
                        string repFileNum = string.Empty;
                        string refDes = string.Empty;
                        if (GetRefdesFromImagePath(f, out repFileNum, out refDes))
                        {
                            // Both sides are compared with leading zeros trimmed, so "0025" in an
                            // image name matches "25".
                            if (latestRepFileNum.Equals(repFileNum.TrimStart(new char[] { '0' })))
                            {
                                if (!_refDesImgPath.ContainsKey(refDes))
                                {
                                    _refDesImgPath.Add(refDes, f);
                                }
                            }
                        }  
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Failed to image from " + algoImageFolder + " : " + ex.Message + ex.Source;
                MessageBox.Show(text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears every per-load structure and installs a fresh panel holding the -2 placeholder
        /// board. It keeps _row1, _row2, the raw file path and the program name from before. The
        /// block skip, board selection and unprocessed-row lists are cleared in place, so a caller
        /// holding BlockSkipMarks or UnprocessedRow sees them empty.
        /// </summary>
        private void ResetPlxInfo()
        {
            _headerList = new List<string>();
            _extendInfoList = new Dictionary<string, List<string>>();
            _partNumComponentMap = new Dictionary<string, List<PlxComponentViewModel>>(StringComparer.OrdinalIgnoreCase);
            _shapeComponentMap = new Dictionary<string, List<PlxComponentViewModel>>(StringComparer.OrdinalIgnoreCase);
            _listOfePlxComponentMap = new List<Dictionary<string, List<PlxComponentViewModel>>>();
            _refDesImgPath = new Dictionary<string, string>();

            _panel = new PlxPanelViewModel();
            _panel.Boards.Add(new PlxBoardViewModel { BoardId = -2 }); //added by default; later gets removed

            // Component and fiducial counters restart at 1 for the new panel.
            _curComponentId = 1;
            _curFiducialId = 1;

            if (_block_skip_marks == null) { _block_skip_marks = new List<PlxBlockSkipMark>(); }
            if (_boards_skippped_by_board_selection == null)
            {
                _boards_skippped_by_board_selection = new List<int>();
            }
            if (_unprocessedRow == null) { _unprocessedRow = new List<string>(); }
            _block_skip_marks.Clear();
            _boards_skippped_by_board_selection.Clear();
            _unprocessedRow.Clear();
        }

        /// <summary>
        /// Rebuilds the panel from the PLXFILE record of a JSON string. Components go onto boards
        /// found by Panel.GetBoard; a board id that GetBoard does not report leaves the component
        /// indexed in the maps but on no board. Returns false when there is no PLXFILE record.
        /// </summary>
        public bool LoadFromJson(string plxJsonString, string plxFilePath)
        {
            JsonDeviceModel jsonPlxModel = new JsonDeviceModel(eTypeOfDevice.None);
            jsonPlxModel.BuildParameter(plxJsonString);

            JsonDeviceModel plxRecord = jsonPlxModel.GetModelByKey("PLXFILE");

            if (plxRecord == null)
            {
                var logFilePath = GeneralLog.WriteInternalExceptionLog("JSON PlxRecord is null. JsonString is " + plxJsonString);
                MessageBox.Show("Load PLX LoadFromJson Failed. For more info please refer to " + logFilePath);
                return false;
            }
            // The reset happens only after the record is known to exist, so an unusable string
            // leaves the previous panel intact.
            ResetPlxInfo();

            // When MZA is enabled, the current PLZ parser is reset here, filled during the loop
            // with components that have a non-zero mza_height, and reloaded at the end. These
            // three steps have to stay in that order.
            bool isMzaEnable = V510Machine.Instance.GetV510ComWrapper().GS1().GetIsMZAEnable();
            PlzFileParser plz_file_parser = GlobalPlxFileManager.GetCurrentPlzFile();
            if (isMzaEnable)
            {
                plz_file_parser.Reset();
            }

            ProgramName = plxRecord.GetStringValueByKey("program_name","");


            if (File.Exists(plxFilePath))
            {
                RawPlxFile = plxFilePath;
            }

            // The .eplx data must be loaded before components are built, because
            // _AddExtendProperties reads its header and values.
            LoadEPlxFromFile(plxFilePath);

            _plxPanelCount = plxRecord.GetValueByKey("panel_count", 0);
            BoardWidth = plxRecord.GetValueByKey("board_width", 0);

            bool hasCavity = false;

            PlxBoardViewModel relatedBoard = new PlxBoardViewModel();

            List<JsonDeviceModel> componentList = plxRecord.GetModelListByKey("component");
            foreach (JsonDeviceModel comp in componentList)
            {
                Component c = new Component();
                c.ReferenceDesignatorRaw = comp.GetStringValueByKey("refdes_raw", "");
                c.ReferenceDesignator = comp.GetStringValueByKey("refdes", "");
                c.ReferenceDesignator2 = c.ReferenceDesignator;
                int boardN = comp.GetValueByKey("board_id", 0);
                c.X = comp.GetValueByKey("x", 0);
                c.Y = comp.GetValueByKey("y", 0);
                c.Orientation = comp.GetValueByKey("ori", 0);
                // Part numbers and shapes are upper-cased here, as in the text parser, but the
                // device type keeps its JSON case, whereas _ReadComponent lower-cases it.
                c.PartNumber = comp.GetStringValueByKey("p_no","").ToUpper();
                c.DeviceType = comp.GetStringValueByKey("type","");
                c.Shape = comp.GetStringValueByKey("shape","").ToUpper();
                c.Parent = comp.GetStringValueByKey("parent","");
                c.Machine = comp.GetStringValueByKey("feeder","");
                c.ExtendProperties = _AddExtendProperties(c.ReferenceDesignatorRaw);

                PlxComponentViewModel comvm = new PlxComponentViewModel(new PlxComponent { Component = c });
                comvm.BoardId = boardN;

                //--------------is this a cavity component line (assemble in cavity)?
                string processString = c.ReferenceDesignatorRaw;
                // Once any raw refdes contains ':' the flag stays true. It is written to the panel
                // on every pass, so the panel holds the final value after the loop.
                if (!hasCavity)
                {
                    if (processString.Contains(':'))
                    {
                        hasCavity = true;
                    }
                }

                Panel.HasCavityInBoard = hasCavity;

                bool exist = Panel.GetBoard(boardN, out relatedBoard);

                if (exist)
                {
                    relatedBoard.Components.Add(comvm);
                }

                GeneratePartNumMap(comvm);
                GenerateShapeMap(comvm);
                GenerateEPlxComponentMap(comvm);

                if (isMzaEnable)
                {
                    double mza_height = comp.GetDoubleValueByKey("mza_height", 0);
                    if (mza_height != 0)
                    {
                        plz_file_parser.AllMZACompList.Add(MZA_ComponentViewModel.ParseToObject(mza_height, c));
                    }
                }
            }

            List<JsonDeviceModel> fieldList = plxRecord.GetModelListByKey("fiducial");

            LoadFiducialFromJson(fieldList);

            List<JsonDeviceModel> blockList = plxRecord.GetModelListByKey("block");
            foreach (JsonDeviceModel block in blockList)
            {
                PlxBlockSkipMark blockSkip = new PlxBlockSkipMark();

                blockSkip.BlockSkipXMark = block.GetValueByKey("x", 0);
                blockSkip.BlockSkipYMark = block.GetValueByKey("y", 0);
                blockSkip.BlockSkipName = block.GetStringValueByKey("name", "");
                blockSkip.BlockSkipBoardNo = block.GetValueByKey("block_no", 0);

                _block_skip_marks.Add(blockSkip);
            }

            // NumberId runs 1, 2, 3 and so on across all boards in board order, so the second
            // board continues where the first stops.
            int index = 1;
            foreach (PlxBoardViewModel item in Panel.Boards)
            {
                foreach (PlxComponentViewModel component in item.Components)
                {
                    component.NumberId = index;
                    index++;
                }
            }

            // Prepare skipped board list from the machine
            UpdateBoardsSkippedByBoardSelection();

            //this must set to global value before constructor of plxFileParser.
            HasAllEComponentInfo = _IsAllComponentFileExist(plxFilePath);

            if (isMzaEnable)
            {
                plz_file_parser.LoadPLZ("", "");
            }

            return true;
        }

        /// <summary>
        /// Reads the panel size, fiducials and block skip marks from a PLXFILE record. A fiducial
        /// group with board_id 0 adds its points to the panel's global list, numbered by list
        /// position. A positive board_id adds the points to that board when GetBoard finds it,
        /// numbered from the running _curFiducialId.
        /// </summary>
        private void _DeserializeFiducialAndBlockskip(JsonDeviceModel plxRecord)
        {
            _plxPanelCount = plxRecord.GetValueByKey("panel_count", 0);
            BoardWidth = plxRecord.GetValueByKey("board_width", 0);

            List<JsonDeviceModel> fiducialList = plxRecord.GetModelListByKey("fiducial");
            PlxBoardViewModel relatedBoard = new PlxBoardViewModel();

            bool exist = false;

            //get all fiducial

            foreach (JsonDeviceModel fiducial in fiducialList)
            {
                int curBoardId = fiducial.GetValueByKey("board_id", 0);
                List<JsonDeviceModel> fiducialPointList = fiducial.GetModelListByKey("fid_pt");

                if (curBoardId == 0)         //----global fiducial
                {
                    if (_panel.Fiducials == null)
                    {
                        _panel.Fiducials = new List<PlxFiducialViewModel>();
                    }

                }
                else if (curBoardId > 0)    //--------------- local fiducial
                {
                    exist = _panel.GetBoard(curBoardId, out relatedBoard);
                }

               
                foreach (JsonDeviceModel point in fiducialPointList)
                {
                    int xValue = point.GetValueByKey("x", 0);
                    int yValue = point.GetValueByKey("y", 0);

                    Fiducial aFiducial = new Fiducial(xValue, yValue);
                    PlxFiducialViewModel fiducial_viewModel = new PlxFiducialViewModel(new PlxFiducial { Fiducial = aFiducial }, (curBoardId == 0));

                    // A global fiducial takes its number before it is added, so the first one is
                    // 1. A local one takes the current counter, which only advances when the
                    // fiducial is actually stored on a board.
                    fiducial_viewModel.NumberId = curBoardId > 0 ? _curFiducialId : _panel.Fiducials.Count + 1;

                    fiducial_viewModel.BoardId = curBoardId;

                    if (curBoardId == 0)
                    {
                        fiducial_viewModel.BoardId = curBoardId;
                        _panel.Fiducials.Add(fiducial_viewModel);
                    }
                    else if (curBoardId > 0)
                    {
                        if (exist)
                        {
                            relatedBoard.Fiducials.Add(fiducial_viewModel);
                            _curFiducialId++;
                        }
                    }
                }
            }

            //get block skip
            List<JsonDeviceModel> blockList = plxRecord.GetModelListByKey("block");

            foreach (JsonDeviceModel block in blockList)
            {
                PlxBlockSkipMark blockSkip = new PlxBlockSkipMark();

                blockSkip.BlockSkipXMark = block.GetValueByKey("x",0);
                blockSkip.BlockSkipYMark = block.GetValueByKey("y",0);
                blockSkip.BlockSkipName = block.GetStringValueByKey("name","");
                blockSkip.BlockSkipBoardNo = block.GetValueByKey("block_no",0);

                _block_skip_marks.Add(blockSkip);
            }
        }

        /// <summary>
        /// Builds components from a PLXFILE record the same way LoadFromJson does, without cavity
        /// detection or MZA handling. It then renumbers every component from 1 across boards.
        /// </summary>
        private void _DeserializeComponents(JsonDeviceModel plxRecord)
        {
            List<JsonDeviceModel> componentList = plxRecord.GetModelListByKey("component");

            foreach (JsonDeviceModel comp in componentList)
            {
                Component c = new Component();
                c.ReferenceDesignatorRaw = comp.GetStringValueByKey("refdes_raw", "");
                c.ReferenceDesignator = comp.GetStringValueByKey("refdes", "");
                c.ReferenceDesignator2 = c.ReferenceDesignator;
                int boardN = comp.GetValueByKey("board_id", 0);
                c.X = comp.GetValueByKey("x", 0);
                c.Y = comp.GetValueByKey("y", 0);
                c.Orientation = comp.GetValueByKey("ori", 0);
                c.PartNumber = comp.GetStringValueByKey("p_no","").ToUpper();
                c.DeviceType = comp.GetStringValueByKey("type","");
                c.Shape = comp.GetStringValueByKey("shape","").ToUpper();
                c.Parent = comp.GetStringValueByKey("parent","");
                c.Machine = comp.GetStringValueByKey("feeder","");
                c.ExtendProperties =_AddExtendProperties(c.ReferenceDesignatorRaw);
                
                PlxComponentViewModel comvm = new PlxComponentViewModel(new PlxComponent { Component = c });
                comvm.BoardId = boardN;

                PlxBoardViewModel relatedBoard = null;
                    bool exist = _panel.GetBoard(boardN, out relatedBoard);

                    if (exist)
                    {
                        relatedBoard.Components.Add(comvm);
                    }

                    GeneratePartNumMap(comvm);
                    GenerateShapeMap(comvm);
                    GenerateEPlxComponentMap(comvm);
                }

            int index = 1;
            foreach (PlxBoardViewModel item in Panel.Boards)
            {
                foreach (PlxComponentViewModel component in item.Components)
                {
                    component.NumberId = index;
                    index++;
                }
            }
        }

        /// <summary>
        /// Reads a text placement file row by row, dispatching on the first character. A malformed
        /// l, f, d or B row, or any o row, shows a message and returns false, with the panel
        /// holding whatever was read so far. For f, d and B rows only lowercase "f", lowercase "d"
        /// and uppercase "B" are recognised; any other first character is kept as an unprocessed
        /// row.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            try
            {
                // clear up previous components
                _headerList = new List<string>();
                _extendInfoList = new Dictionary<string, List<string>>();
                _partNumComponentMap = new Dictionary<string, List<PlxComponentViewModel>>(StringComparer.OrdinalIgnoreCase);
                _shapeComponentMap = new Dictionary<string, List<PlxComponentViewModel>>(StringComparer.OrdinalIgnoreCase);
                _listOfePlxComponentMap = new List<Dictionary<string, List<PlxComponentViewModel>>>();
                _refDesImgPath = new Dictionary<string, string>();

                // Runs before any row is parsed, because each component built by _ReadComponent
                // takes its extended properties from the header and values loaded here.
                LoadEPlxFromFile(fileName);     //Here we parse every single mapping of cam+plx-output

                string row = string.Empty;
                try
                {
                    // OpenOrCreate means a missing file is created empty, and it then loads as a
                    // panel with no components.
                    using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        bool is_all_comp_without_board_id = true;

                        _panel = new PlxPanelViewModel();
                        _panel.Boards.Add(new PlxBoardViewModel { BoardId = -2 }); //added by default; later gets removed

                        if (_block_skip_marks == null) { _block_skip_marks = new List<PlxBlockSkipMark>(); }
                        if (_unprocessedRow == null) { _unprocessedRow = new List<string>(); }
                        _block_skip_marks.Clear();
                        _unprocessedRow.Clear();

                        RawPlxFile = fileName;

                        while ((row = sr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrWhiteSpace(row))
                            {
                                switch (row.Substring(0, 1))
                                {
                                    case "p":
                                    case "P":
                                        _row1 = row;
                                        break;

                                    case "w":
                                    case "W":
                                        _row2 = row;
                                        string[] inputs = row.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);
                                        // The board width is the second whitespace-separated
                                        // token. A W row with no second token, or with a
                                        // non-number there, throws; the inner catch logs that and
                                        // returns false.
                                        _boardWidth = Convert.ToInt32(inputs[1]);
                                        break;

                                    case "l":
                                    case "L":
                                        if (!_ReadLocalFiducial(row))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read fiducial (invalid file format) : " + row);
                                            return false;
                                        }
                                        break;

                                    case "o":
                                    case "O":
                                        System.Windows.MessageBox.Show("o line plx does not supported" + row);
                                        return false;
                                   
                                    case "f":
                                        if (!_ReadGlobalFiducial(row))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read fiducial (invalid file format) : " + row);
                                            return false;
                                        }
                                        break;

                                    case "d":
                                        if (!_ReadComponent(row, ref is_all_comp_without_board_id))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read component (invalid file format): " + row);
                                            return false;
                                        }
                                        break;

                                    case "B":
                                        if (!_ReadBlockSkipMark(row))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read block skip mark (invalid file format) : " + row);
                                            return false;
                                        }
                                        break;

                                    default:
                                        _unprocessedRow.Add(row);
                                        break;
                                }
                            }
                        }

                        // If no d row had a numeric "n:" prefix, every component sits on the first
                        // board, which _ReadComponent took over from the placeholder as board 0.
                        // That board is renumbered as board 1 below.
                        _panel.HasCavityInBoard = !is_all_comp_without_board_id;
                        if (is_all_comp_without_board_id)
                        {
                            // hasBarcode turns true when at least one component is not a barcode.
                            // Only then are barcode components moved to a new board 0 at the
                            // front. A file whose components are all barcodes keeps them on the
                            // board now numbered 1.
                            bool hasBarcode = false;
                            List<PlxComponentViewModel> barcodeComp = new List<PlxComponentViewModel>();
                            foreach (var comp in _panel.Boards[0].Components)
                            {
                                if (!comp.ReferenceDesignatorRaw.ToLower().Contains("barcode"))
                                {
                                    comp.BoardId = 1; //Set Stran as board 1
                                    hasBarcode = true;
                                }
                                else
                                    barcodeComp.Add(comp);
                            }

                            _panel.Boards[0].BoardId = 1;
                            //This is a code for point board back to PCB no need for barcode.
                            if(barcodeComp.Count>0)
                            {
                                if (hasBarcode)
                                {
                                    PlxBoardViewModel pcbBoard = new PlxBoardViewModel() { BoardId = 0 };
                                    foreach (var barcode in barcodeComp)
                                    {
                                        pcbBoard.Components.Add(barcode);
                                        _panel.Boards[0].Components.Remove(barcode);
                                    }
                                    _panel.Boards.Insert(0, pcbBoard);
                                }
                            }
                        }

                        // Fiducials and components are numbered with separate counters, each
                        // starting at 1 and running across boards in board order.
                        int curComponentId = 1, curFiducialId = 1;
                        foreach (var board in _panel.Boards)
                        {
                            foreach (var fiducial in board.Fiducials)
                            {
                                fiducial.NumberId = curFiducialId;
                                curFiducialId++;
                            }

                            foreach (var component in board.Components)
                            {
                                component.NumberId = curComponentId;
                                curComponentId++;
                            }
                        }
                    }
                }
                catch (Exception readEx)
                {
                    GeneralLog.ShowAndWriteInternalExceptionLog(readEx);
                    return false;
                }
            }
            catch (Exception ex)
            {
                string text = "Failed to load from file " + fileName + " : " + ex.Message + ex.Source;
                MessageBox.Show(text);
                return false;
            }
            //this must set to global value before constructor of plxFileParser.
            HasAllEComponentInfo = _IsAllComponentFileExist(fileName);

            return true;
        }

        /// <summary>
        /// Parses rows the same way as LoadFromFile, but it neither loads the .eplx file nor clears
        /// the maps. New components are therefore added to the existing part number, shape and
        /// extended maps, and they take their extended properties from the header this parser
        /// already holds.
        /// </summary>
        public bool LoadFromFileWithoutEPLX(string fileName)
        {
            try
            {
                string row = string.Empty;
                try
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        bool is_all_comp_without_board_id = true;

                        _panel = new PlxPanelViewModel();
                        _panel.Boards.Add(new PlxBoardViewModel { BoardId = -2 }); //added by default; later gets removed

                        if (_block_skip_marks == null) { _block_skip_marks = new List<PlxBlockSkipMark>(); }
                        if (_unprocessedRow == null) { _unprocessedRow = new List<string>(); }
                        _block_skip_marks.Clear();
                        _unprocessedRow.Clear();

                        RawPlxFile = fileName;

                        while ((row = sr.ReadLine()) != null)
                        {
                            if (!String.IsNullOrWhiteSpace(row))
                            {
                                switch (row.Substring(0, 1))
                                {
                                    case "p":
                                    case "P":
                                        _row1 = row;
                                        break;

                                    case "w":
                                    case "W":
                                        _row2 = row;
                                        string[] inputs = row.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);
                                        _boardWidth = Convert.ToInt32(inputs[1]);
                                        break;

                                    case "l":
                                    case "L":
                                        if (!_ReadLocalFiducial(row))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read fiducial (invalid file format) : " + row);
                                            return false;
                                        }
                                        break;

                                    case "o":
                                    case "O":
                                        System.Windows.MessageBox.Show("o line plx does not supported" + row);
                                        return false;

                                    case "f":
                                        if (!_ReadGlobalFiducial(row))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read fiducial (invalid file format) : " + row);
                                            return false;
                                        }
                                        break;

                                    case "d":
                                        if (!_ReadComponent(row, ref is_all_comp_without_board_id))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read component (invalid file format): " + row);
                                            return false;
                                        }
                                        break;

                                    case "B":
                                        if (!_ReadBlockSkipMark(row))
                                        {
                                            System.Windows.MessageBox.Show("Failed to read block skip mark (invalid file format) : " + row);
                                            return false;
                                        }
                                        break;

                                    default:
                                        _unprocessedRow.Add(row);
                                        break;
                                }
                            }
                        }

                        // Unlike LoadFromFile, this sets BoardId 1 only on the non-barcode
                        // components themselves. The board keeps its id, and no separate barcode
                        // board is split off.
                        if (is_all_comp_without_board_id)
                        {
                            foreach (var comp in _panel.Boards[0].Components)
                            {
                                if (!comp.ReferenceDesignatorRaw.ToLower().Contains("barcode"))
                                {
                                    comp.BoardId = 1; //Set Stran as board 1
                                }
                            }
                        }

                        int curComponentId = 1, curFiducialId = 1;
                        foreach (var board in _panel.Boards)
                        {
                            foreach (var fiducial in board.Fiducials)
                            {
                                fiducial.NumberId = curFiducialId;
                                curFiducialId++;
                            }

                            foreach (var component in board.Components)
                            {
                                component.NumberId = curComponentId;
                                curComponentId++;
                            }
                        }
                    }
                }
                catch (Exception readEx)
                {
                    GeneralLog.ShowAndWriteInternalExceptionLog(readEx);
                    return false;
                }
            }
            catch (Exception ex)
            {
                string text = "Failed to load from file " + fileName + " : " + ex.Message + ex.Source;
                MessageBox.Show(text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks for a file with the same name and an .eplx extension next to fileName. When there
        /// is none, it returns true and leaves the current header, info and extended maps as they
        /// were. EPlxManager.Deserialize fills EPlxRefdesMap and EPlxManager's header, info and map
        /// members, which are then taken over here.
        /// </summary>
        public bool LoadEPlxFromFile(string fileName)
        {
            try
            {
                string eplxDirPath = Path.GetDirectoryName(fileName);
                string eplxFilePath = eplxDirPath + @"\" + Path.GetFileNameWithoutExtension(fileName) + ".eplx";
                if (File.Exists(eplxFilePath))
                {
                    _headerList = new List<string>();
                    _extendInfoList = new Dictionary<string, List<string>>();
                    _listOfePlxComponentMap = new List<Dictionary<string, List<PlxComponentViewModel>>>();

                    string[] rawStringArray = System.IO.File.ReadAllLines(eplxFilePath);

                    EPlxRefdesMap = EPlxManager.Deserialize(rawStringArray);
                    _headerList = EPlxManager.EPlxHeader.ToList();
                    if (_headerList != null)
                    {
                        // The REFDES column name is matched ignoring case and removed, so only the
                        // remaining columns become extended properties.
                        int REFDESIndex = _headerList.FindIndex(x => x.ToUpper() == "REFDES");

                        if (REFDESIndex != -1)
                        {
                            _headerList.RemoveAt(REFDESIndex);
                        }
                    }

                    _extendInfoList = EPlxManager.EPlxExtendInfoList;
                    _listOfePlxComponentMap = EPlxManager.EPlxListOfePlxComponentMap;
                }
            }

            catch (Exception ex)
            {
                string text = "Failed to load from file " + fileName + " : " + ex.Message;
                MessageBox.Show(text);
                return false;
            }

            return true;
        }

        /// <param name="remain_current_cavity">
        /// This parameter is intented for when board number is inputted from user.
        /// true: prefix will be kept if board number have been inputed
        ///       It will let the new comp data have same board id before importing
        /// false: prefix will be cleared
        ///       if the *.cad try to assemble into the same board (X DX S B stuffs will be created.
        /// </param>
        /// <returns></returns>
        public bool SaveToFile(string fileName,bool remain_current_cavity = false)
        {
            // Writes the P and W lines, then the global f rows, the local l rows, the B rows, the
            // d rows and finally the unprocessed rows, in that fixed order. Components that the
            // current PLZ parser lists as MZA components are left out of the file.
            PlzFileParser plz_file_parser = GlobalPlxFileManager.GetCurrentPlzFile();

            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.WriteLine(_row1);
                sw.WriteLine(_row2);

                //local fiducial and global
                if (_panel.Fiducials != null)
                {
                    foreach (PlxFiducialViewModel fiducial in _panel.Fiducials)
                    {
                        // The width specifiers only pad the fields; the readers split on
                        // whitespace, so the padding does not affect reloading.
                        sw.WriteLine(string.Format("f {0,7} {1,7}", fiducial.X, fiducial.Y));
                    }
                }

                for (int index = 0; index < _panel.Boards.Count; index++)
                {
                    if (_panel.Boards[index].Fiducials.Count() != 0)
                    {
                        foreach (PlxFiducialViewModel fiducial in _panel.Boards[index].Fiducials)
                        {
                            sw.WriteLine(string.Format("l {0,7} {1,7} {2}", fiducial.X, fiducial.Y, fiducial.BoardId));
                        }

                        // board skip mark needs to be written in reverse if there are two board skip marks
                        if (_panel.Boards[index].Fiducials.Count == 2)
                        {
                            sw.WriteLine(string.Format("l {0,7} {1,7} {2}", _panel.Boards[index].Fiducials[1].X, _panel.Boards[index].Fiducials[1].Y, _panel.Boards[index].Fiducials[1].BoardId));
                            sw.WriteLine(string.Format("l {0,7} {1,7} {2}", _panel.Boards[index].Fiducials[0].X, _panel.Boards[index].Fiducials[0].Y, _panel.Boards[index].Fiducials[0].BoardId));
                        }
                    }
                }

                if (_block_skip_marks != null)
                {
                    foreach (PlxBlockSkipMark blockSkipMark in _block_skip_marks)
                    {
                        // B rows carry only X, Y and the name. On reload, _ReadBlockSkipMark
                        // derives the block number from the trailing digits of the name.
                        sw.WriteLine(string.Format("B {0,9}   {1,9}   {2,20}", blockSkipMark.BlockSkipXMark, blockSkipMark.BlockSkipYMark, blockSkipMark.BlockSkipName));
                    }
                }

                for (int index = 0; index < _panel.Boards.Count; index++)
                {
                    foreach (PlxComponentViewModel c in _panel.Boards[index].Components)
                    {
                        if (!plz_file_parser.IsMZACompExists(c.ReferenceDesignatorRaw))
                        {
                            string prefix = c.BoardId.ToString() + ":";
                            // The raw refdes is written as-is for barcode refdes, for board-0
                            // components, and whenever remain_current_cavity is set, provided the
                            // raw value is not empty. Otherwise the refdes gets its board id as a
                            // prefix: BoardId 2 and R5 give "2:R5", which _ReadComponent splits
                            // back into board 2.
                            bool renameRefdes = (c.ReferenceDesignator.ToLower().Contains("barcode") || c.BoardId == 0 || remain_current_cavity) && !string.IsNullOrEmpty(c.ReferenceDesignatorRaw);

                            // The column order matches what _ReadComponent expects: X, Y, refdes,
                            // device type, orientation, part number, machine, second refdes,
                            // shape.
                            string output = string.Format("d {0,7:D} {1,7:D} {2,-8} {3,-12} {4,3:D} {5,-12} {6,6} {7,7} {8}", c.X, c.Y, renameRefdes ? c.ReferenceDesignatorRaw : prefix + c.ReferenceDesignator, c.DeviceType, c.Orientation, c.PartNumber, c.Machine, renameRefdes ? c.ReferenceDesignatorRaw : prefix + c.ReferenceDesignator2, c.Shape);
                            sw.WriteLine(output);
                        }
                    }
                }

                if (_unprocessedRow != null)
                {
                    for (int i = 0; i < _unprocessedRow.Count; i++)
                    {
                        sw.WriteLine(_unprocessedRow[i]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the header line produced by the first entry, then one line per entry in
        /// dictionary order. With no data it still creates or empties the file, because
        /// StreamWriter overwrites it.
        /// </summary>
        public bool SaveToEPlxFile(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                if (EPlxRefdesMap != null)
                {
                    if (EPlxRefdesMap.Count() > 0)
                    {
                        bool writeheader = true;

                        Dictionary<string, EPlxComponent>.ValueCollection valueColl = EPlxRefdesMap.Values;

                        foreach (var v in valueColl)
                        {
                            if (writeheader)
                            {
                                sw.WriteLine(v.WriteHeader());
                                writeheader = false;
                            }
                            sw.WriteLine(v.ToString());
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Re-reads RawPlxFile and passes to _ReadComponent only the d rows whose lower-cased
        /// refdes token appears in refdes, so list entries must be lower case to match.
        /// _ReadComponent appends to boards and maps without removing earlier copies. A d row with
        /// fewer than ten tokens ends the scan with false.
        /// </summary>
        public bool LoadComponent(List<string> refdes)
        {
            // The flag is local and starts false, so these partial loads never trigger the
            // single-board handling done by the full loaders.
            bool is_all_comp_without_board_id = false;
            string[] lines = null;
            try
            {
                lines = System.IO.File.ReadAllLines(RawPlxFile);
            }
            catch (ArgumentException e)
            {
                MessageBox.Show("Arg" + (e.InnerException != null ? e.InnerException.ToString() : e.ToString()));
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString());
                return false;
            }

            foreach (var s in lines)
            {
                if (s == "")
                    continue;

                string firstLetter = s.Substring(0, 1);

                switch (firstLetter)
                {
                    case "d":
                        string[] inputs = s.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);

                        if (inputs.Count() < 10)
                        {
                            return false;
                        }
                        else if (refdes.Contains(inputs[3].ToLower()))
                        {
                            if (!_ReadComponent(s, ref is_all_comp_without_board_id))
                            {
                                MessageBox.Show("Failed to read component (invalid file format): " + s);
                                return false;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }


        /// <summary>
        /// Same as the list overload, but a row matches by case-sensitive substring, so "R1" also
        /// picks up "R10" and "2:R1".
        /// </summary>
        public bool LoadComponent(string refdes)
        {
            bool is_all_comp_without_board_id = false;
            string[] lines = null;
            try
            {
                lines = System.IO.File.ReadAllLines(RawPlxFile);
            }
            catch (ArgumentException e)
            {
                MessageBox.Show("Arg" + (e.InnerException != null ? e.InnerException.ToString() : e.ToString()));
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString());
                return false;
            }

            foreach (var s in lines)
            {
                if (s == "")
                    continue;

                string firstLetter = s.Substring(0, 1);

                switch (firstLetter)
                {
                    case "d":
                        string[] inputs = s.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);

                        if (inputs.Count() < 10)
                        {
                            return false;
                        }
                        else if (inputs[3].Contains(refdes))
                        {
                            if (!_ReadComponent(s, ref is_all_comp_without_board_id))
                            {
                                MessageBox.Show("Failed to read component (invalid file format): " + s);
                                return false;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// A board_id of 0 adds each point to the panel's global list, numbered by its position
        /// there. A positive board_id with at least one point adds its points to the board GetBoard
        /// finds, and points for a board it does not find are dropped.
        /// </summary>
        public bool LoadFiducialFromJson(List<JsonDeviceModel> fiducialList)
        {
            PlxBoardViewModel relatedBoard = new PlxBoardViewModel();

            foreach (JsonDeviceModel fiducial in fiducialList)
            {
                int curBoardId = fiducial.GetValueByKey("board_id", 0);
                List<JsonDeviceModel> fiducialPointList = fiducial.GetModelListByKey("fid_pt");

                bool exist = false;

                if (curBoardId == 0)         //----global fiducial
                {
                    if (_panel.Fiducials == null)
                    {
                        _panel.Fiducials = new List<PlxFiducialViewModel>();
                    }
                }
                else if (curBoardId > 0 && fiducialPointList.Count != 0)     //--------------- local fiducial
                {
                    exist = _panel.GetBoard(curBoardId, out relatedBoard);
                    // The counter restarts at 4 × board − 3 for each local group: board 1 starts
                    // at 1, board 2 at 5 and board 3 at 9, and the points on that board count up
                    // from there.
                    _curFiducialId = (curBoardId * 4) - 3;
                }

                foreach (JsonDeviceModel point in fiducialPointList)
                {
                    int xValue = point.GetValueByKey("x", 0);
                    int yValue = point.GetValueByKey("y", 0);

                    Fiducial aFiducial = new Fiducial(xValue, yValue);
                    PlxFiducialViewModel fiducial_viewModel = new PlxFiducialViewModel(new PlxFiducial { Fiducial = aFiducial }, (curBoardId == 0));

                    fiducial_viewModel.NumberId = curBoardId > 0 ? _curFiducialId : _panel.Fiducials.Count + 1;

                    fiducial_viewModel.BoardId = curBoardId;

                    if (curBoardId == 0)
                    {
                        fiducial_viewModel.BoardId = curBoardId;
                        _panel.Fiducials.Add(fiducial_viewModel);
                    }
                    else if (curBoardId > 0)
                    {
                        if (exist)
                        {
                            relatedBoard.Fiducials.Add(fiducial_viewModel);
                            _curFiducialId++;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a box around every component and fiducial. Each component contributes its search
        /// area centred on its position, or a 2000 by 2000 box when it has no Device, and each
        /// fiducial a fixed 3000 by 3000 box. For example, a component at (10000, 5000) with a 400
        /// by 600 search area spans X 9800 to 10200 and Y 4700 to 5300.
        /// </summary>
        public CartesianRect GetMinMaxLocation()
        {
            double default_deviceWidth = 2000;
            double default_deviceHeight = 3000;

            double deviceWidth, deviceHeight;

            int minX = 0;
            int maxX = 0;
            int maxY = 0;
            int minY = 0;

            // The first component found seeds min and max. If no board has a component, they start
            // at 0, so the box then includes the origin.
            bool isFirst = true;

            for (int i = 0; i < _panel.Boards.Count; i++)
            {
                PlxBoardViewModel pcbBoard = _panel.Boards[i];

                if (pcbBoard.Components.Count > 0)
                {
                    if (isFirst)
                    {
                        deviceWidth = default_deviceWidth;
                        deviceHeight = default_deviceWidth;

                        isFirst = false;
                        if (pcbBoard.Components[0].Device != null)
                        {
                            deviceWidth = pcbBoard.Components[0].Device.SearchArea.SearchWidth;
                            deviceHeight = pcbBoard.Components[0].Device.SearchArea.SearchHeight;
                        }

                        minX = pcbBoard.Components[0].X - (int)(deviceWidth * 0.5);
                        maxX = pcbBoard.Components[0].X + (int)(deviceWidth * 0.5);
                        maxY = pcbBoard.Components[0].Y + (int)(deviceHeight * 0.5);
                        minY = pcbBoard.Components[0].Y - (int)(deviceHeight * 0.5);
                    }
                    

                }

                foreach (PlxComponentViewModel comp in pcbBoard.Components)
                {
                    deviceWidth = default_deviceWidth;
                    deviceHeight = default_deviceWidth;

                    if (comp.Device != null)
                    {
                        deviceWidth = comp.Device.SearchArea.SearchWidth;
                        deviceHeight = comp.Device.SearchArea.SearchHeight;
                    }

                    int tempMinX = comp.X - (int)(deviceWidth * 0.5);
                    int tempMaxX = comp.X + (int)(deviceWidth * 0.5);
                    int tempMaxY = comp.Y + (int)(deviceHeight * 0.5);
                    int tempMinY = comp.Y - (int)(deviceHeight * 0.5);

                    minX = Math.Min(minX, tempMinX);
                    maxX = Math.Max(maxX, tempMaxX);
                    maxY = Math.Max(maxY, tempMaxY);
                    minY = Math.Min(minY, tempMinY);
                }

                if (pcbBoard.Fiducials != null)
                {
                    //This is test recipe, there are no setting for fiducial search range
                    if (pcbBoard.Fiducials.Count > 0)
                    {

                        deviceWidth = default_deviceHeight;
                        deviceHeight = default_deviceHeight;

                        foreach (PlxFiducialViewModel fiducial in pcbBoard.Fiducials)
                        {
                            int tempMinX = fiducial.X - (int)(deviceWidth * 0.5);
                            int tempMaxX = fiducial.X + (int)(deviceWidth * 0.5);
                            int tempMaxY = fiducial.Y + (int)(deviceHeight * 0.5);
                            int tempMinY = fiducial.Y - (int)(deviceHeight * 0.5);

                            minX = Math.Min(minX, tempMinX);
                            maxX = Math.Max(maxX, tempMaxX);
                            maxY = Math.Max(maxY, tempMaxY);
                            minY = Math.Min(minY, tempMinY);
                        }
                    }

                }
            }

            deviceHeight = default_deviceHeight;

            if (_panel.Fiducials != null)
            {
                if (_panel.Fiducials.Count > 0)
                {
                    deviceWidth = default_deviceHeight;
                    deviceHeight = default_deviceHeight;

                    foreach (PlxFiducialViewModel fiducial in _panel.Fiducials)
                    {
                        int tempMinX = fiducial.X - (int)(deviceWidth * 0.5);
                        int tempMaxX = fiducial.X + (int)(deviceWidth * 0.5);
                        int tempMaxY = fiducial.Y + (int)(deviceHeight * 0.5);
                        int tempMinY = fiducial.Y - (int)(deviceHeight * 0.5);

                        minX = Math.Min(minX, tempMinX);
                        maxX = Math.Max(maxX, tempMaxX);
                        maxY = Math.Max(maxY, tempMaxY);
                        minY = Math.Min(minY, tempMinY);
                    }
                }
            }

            // Top is the larger Y and Bottom the smaller, matching how _CalculatePanelBound reads
            // BoardBound back.
            return new CartesianRect(minX, maxY, maxX, minY);
        }

        /// <summary>
        /// board_select command
        /// </summary>
        public void UpdateBoardsSkippedByBoardSelection()
        {
            // Asks the machine for the block skip settings of "<program>.cam". The list is always
            // cleared, and refilled from the machine only when the returned mode is 1.
            int mode = 0;
            int home_num = 0;
            int block_x = 0;
            int block_y = 0;
            int negative = 0;
            int pcb_serial = 0;
            int nest_num = 0;
            V510Machine.Instance.GetV510ComWrapper().GS1().BlockSkipDataRetriever(PlxFileManager.Program + ".cam",
                                                            ref mode,
                                                            ref home_num,
                                                            ref block_x,
                                                            ref block_y,
                                                            ref negative,
                                                            ref pcb_serial,
                                                            ref nest_num);

            _boards_skippped_by_board_selection.Clear();
            if (mode == 1)
            {
                V510Machine.Instance.GetV510ComWrapper().GS1().GetBlockSkipBoardSelectionData(ref _boards_skippped_by_board_selection);
            }
        }

        /// <summary>
        /// Applies the same box rule as GetMinMaxLocation, but to one board, and stores the result
        /// in its BoardBound. A board with neither components nor fiducials gets an empty box at
        /// the origin.
        /// </summary>
        private void _CalculateBoardBound(PlxBoardViewModel plxBoard)
        {
            double default_deviceWidth = 2000;
            double default_deviceHeight = 3000;

            double deviceWidth, deviceHeight;

            int minX = 0;
            int maxX = 0;
            int maxY = 0;
            int minY = 0;

            if (plxBoard.Components.Count > 0)
            {
                deviceWidth = default_deviceWidth;
                deviceHeight = default_deviceWidth;

                if (plxBoard.Components[0].Device != null)
                {
                    deviceWidth = plxBoard.Components[0].Device.SearchArea.SearchWidth;
                    deviceHeight = plxBoard.Components[0].Device.SearchArea.SearchHeight;
                }

                minX = plxBoard.Components[0].X - (int)(deviceWidth * 0.5);
                maxX = plxBoard.Components[0].X + (int)(deviceWidth * 0.5);
                maxY = plxBoard.Components[0].Y + (int)(deviceHeight * 0.5);
                minY = plxBoard.Components[0].Y - (int)(deviceHeight * 0.5);
            }

            foreach (PlxComponentViewModel comp in plxBoard.Components)
            {
                deviceWidth = default_deviceWidth;
                deviceHeight = default_deviceWidth;

                if (comp.Device != null)
                {
                    deviceWidth = comp.Device.SearchArea.SearchWidth;
                    deviceHeight = comp.Device.SearchArea.SearchHeight;
                }

                int tempMinX = comp.X - (int)(deviceWidth * 0.5);
                int tempMaxX = comp.X + (int)(deviceWidth * 0.5);
                int tempMaxY = comp.Y + (int)(deviceHeight * 0.5);
                int tempMinY = comp.Y - (int)(deviceHeight * 0.5);

                minX = Math.Min(minX, tempMinX);
                maxX = Math.Max(maxX, tempMaxX);
                maxY = Math.Max(maxY, tempMaxY);
                minY = Math.Min(minY, tempMinY);
            }

            if (plxBoard.Fiducials != null)
            {
                if (plxBoard.Fiducials.Count > 0)
                {
                    deviceWidth = default_deviceHeight;
                    deviceHeight = default_deviceHeight;

                    foreach (PlxFiducialViewModel fiducial in plxBoard.Fiducials)
                    {
                        int tempMinX = fiducial.X - (int)(deviceWidth * 0.5);
                        int tempMaxX = fiducial.X + (int)(deviceWidth * 0.5);
                        int tempMaxY = fiducial.Y + (int)(deviceHeight * 0.5);
                        int tempMinY = fiducial.Y - (int)(deviceHeight * 0.5);

                        minX = Math.Min(minX, tempMinX);
                        maxX = Math.Max(maxX, tempMaxX);
                        maxY = Math.Max(maxY, tempMaxY);
                        minY = Math.Min(minY, tempMinY);
                    }
                }
            }

            plxBoard.BoardBound = new CartesianRect(minX, maxY, maxX, minY);
        }

        /// <summary>
        /// Unions the stored BoardBound of every board, seeded from the first board, then grows it
        /// by a 3000 by 3000 box for each global fiducial. The result is stored as both PanelBound
        /// and RawPanelBound.
        /// </summary>
        private void _CalculatePanelBound(PlxPanelViewModel plxPanel)
        {
            int minX = 0;
            int maxX = 0;
            int maxY = 0;
            int minY = 0;

            if (plxPanel.Boards.Count > 0)
            {
                minX = plxPanel.Boards[0].BoardBound.Left;
                maxX = plxPanel.Boards[0].BoardBound.Right;
                maxY = plxPanel.Boards[0].BoardBound.Top;
                minY = plxPanel.Boards[0].BoardBound.Bottom;
            }

            foreach (PlxBoardViewModel plxBoard in plxPanel.Boards)
            {
                minX = Math.Min(minX, plxBoard.BoardBound.Left);
                maxX = Math.Max(maxX, plxBoard.BoardBound.Right);
                maxY = Math.Max(maxY, plxBoard.BoardBound.Top);
                minY = Math.Min(minY, plxBoard.BoardBound.Bottom);
            }
            //---------------new we modify this function to make it compatible with new cad where fiducial had its board row-------

            double default_deviceHeight = 3000;

            if (plxPanel.Fiducials != null)
            {
                if (plxPanel.Fiducials.Count > 0)
                {
                    double default_deviceWidth = default_deviceHeight;

                    foreach (PlxFiducialViewModel fiducial in plxPanel.Fiducials)
                    {
                        int tempMinX = fiducial.X - (int)(default_deviceWidth * 0.5);
                        int tempMaxX = fiducial.X + (int)(default_deviceWidth * 0.5);
                        int tempMaxY = fiducial.Y + (int)(default_deviceHeight * 0.5);
                        int tempMinY = fiducial.Y - (int)(default_deviceHeight * 0.5);

                        minX = Math.Min(minX, tempMinX);
                        maxX = Math.Max(maxX, tempMaxX);
                        maxY = Math.Max(maxY, tempMaxY);
                        minY = Math.Min(minY, tempMinY);
                    }
                }
            }

            plxPanel.PanelBound = new CartesianRect(minX, maxY, maxX, minY);
            plxPanel.RawPanelBound = new CartesianRect(minX, maxY, maxX, minY);
        }

        /// <summary>
        /// Board bounds are recomputed before the panel bound, because _CalculatePanelBound only
        /// reads the stored BoardBound values.
        /// </summary>
        public CartesianRect CalculateBoundingBox()
        {
            CartesianRect boundingBox = new CartesianRect();

            for (int i = 0; i < Panel.Boards.Count; i++)
            {
                PlxBoardViewModel plxBoard = Panel.Boards[i];
                _CalculateBoardBound(plxBoard);
            }

            _CalculatePanelBound(Panel);

            return Panel.PanelBound;
        }

        /// <summary>
        /// Expects at least ten tokens: tag, X, Y, refdes, device type, orientation, part number,
        /// machine, second refdes, shape. X, Y and orientation must be integers or the row fails.
        /// Device type is lower-cased and part number and shape upper-cased, and device type and
        /// part number are truncated to their maximum lengths before the component is built.
        /// </summary>
        private bool _ReadComponent(string plxStr, ref bool is_all_comp_without_board_id)
        {
            string[] inputs = plxStr.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);

            if (inputs.Count() < 10)
            {
                MessageBox.Show("Plx parser error, minimum plx column must be 10.");
                return false;
            }

            Component c = new Component();
            if (!int.TryParse(inputs[1], out c.X)) { return false; }
            if (!int.TryParse(inputs[2], out c.Y)) { return false; }
            c.ReferenceDesignator = inputs[3];
            c.ReferenceDesignatorRaw = inputs[3];
            c.DeviceType = inputs[4].ToLower();
            if (!int.TryParse(inputs[5], out c.Orientation)) { return false; }
            c.PartNumber = inputs[6].ToUpper();
            c.Machine = inputs[7];
            c.ReferenceDesignator2 = inputs[8];
            c.Shape = inputs[9].ToUpper();

            // Extended properties are looked up with the full raw refdes, before any board prefix
            // is split off.
            c.ExtendProperties = _AddExtendProperties(c.ReferenceDesignatorRaw);
            _ValidateComponentLength(ref c);

            PlxComponent plxComponent = new PlxComponent();
            plxComponent.Component = c;

            PlxComponentViewModel comvm = new PlxComponentViewModel(plxComponent);

            // Rows with 11 or 12 tokens carry box sizes only when the refdes contains "-ur". Token
            // 10 is the X size and token 11, if present, the Y size, and each is kept only when it
            // parses.
            if (inputs.Count() > 10 && inputs.Count()<=12)
            {
                if (c.ReferenceDesignatorRaw.IndexOf("-ur") != -1)
                {

                    int boxSizeX = 0;
                    int boxSizeY = 0;
                    if (int.TryParse(inputs[10], out boxSizeX))
                        comvm.BoxSizeX = boxSizeX;
                    if (inputs.Count() > 11 && int.TryParse(inputs[11], out boxSizeY))
                        comvm.BoxSizeY = boxSizeY;
                }
            }

            // Puts a component that has no numeric board prefix on board 0. The first such
            // component takes over the -2 placeholder as board 0; later ones go to an existing
            // board 0, or to a new board 0 inserted at the front.
            Action nonCavityAssignmentAction = () =>
            {
                comvm.BoardId = 0;
                if (_panel.Boards.Count == 1 && _panel.Boards[0].BoardId == -2)
                {
                    _panel.Boards[0].Components.Add(comvm);
                    _panel.Boards[0].BoardId = comvm.BoardId;
                }
                else
                {
                    PlxBoardViewModel relatedBoard = null;
                    bool exist = _panel.SearchBoardByBoardID(0, out relatedBoard);
                    if (exist)
                    {
                        relatedBoard.Components.Add(comvm);
                    }
                    else
                    {
                        PlxBoardViewModel newBoard = new PlxBoardViewModel() { BoardId = 0 };
                        newBoard.Components.Add(comvm);
                        _panel.Boards.Insert(0, newBoard);
                    }
                }
            };

            // "2:R5" splits into board 2 and refdes "R5", while the raw refdes keeps "2:R5".
            // "AB:R5" and "R5" have no numeric prefix and go to board 0. Only the text between the
            // first and second ':' becomes the refdes.
            string[] board_n_rest_part = inputs[3].Split(':');

            if (board_n_rest_part.Count() > 1)
            {
                int n = 0;
                if (int.TryParse(board_n_rest_part[0], out n))
                {
                    is_all_comp_without_board_id = false;

                    comvm.BoardId = n;
                    comvm.ReferenceDesignator = board_n_rest_part[1];
                    
                    comvm.ReferenceDesignator2 = board_n_rest_part[1];

                    PlxBoardViewModel relatedBoard = null;

                    // With a numeric prefix, the component is added only when GetBoard reports
                    // that board, but it is indexed in the maps either way.
                    bool exist = _panel.GetBoard(n, out relatedBoard);

                    if (exist)
                    {
                        relatedBoard.Components.Add(comvm);
                    }
                }
                else
                {
                    nonCavityAssignmentAction();
                }
            }
            else
            {
                nonCavityAssignmentAction();
            }

            GeneratePartNumMap(comvm);
            GenerateShapeMap(comvm);
            GenerateEPlxComponentMap(comvm);

            return true;
        }

        /// <summary>
        /// Reset to 1 by ResetPlxInfo and copied by Clone.
        /// </summary>
        int _curComponentId;
        /// <summary>
        /// Running fiducial number used by the JSON fiducial loaders. ResetPlxInfo and
        /// ReinitFiducial set it back to 1.
        /// </summary>
        int _curFiducialId;

        /// <summary>
        /// Parses "B X Y name". The name is lower-cased, and the block number is the last run of
        /// digits when the name ends in a digit, otherwise 1. For example, "blk12" splits on
        /// non-digits into "", "12" and gives 12; "b3x" ends with an empty piece and gives 1;
        /// "block" gives 1.
        /// </summary>
        private bool _ReadBlockSkipMark(string plxStr)
        {
            string[] inputs = plxStr.Split(null as Char[], StringSplitOptions.RemoveEmptyEntries);

            if (inputs.Count() < 4)
            {
                MessageBox.Show("Plx parser error, minimum block skip mark column must be 4");
                return false;
            }

            int xValue;
            int yValue;

            if (!int.TryParse(inputs[1], out xValue)) { return false; }
            if (!int.TryParse(inputs[2], out yValue)) { return false; }

            PlxBlockSkipMark blockSkipMark = new PlxBlockSkipMark();
            blockSkipMark.BlockSkipName = inputs[3].ToLower();
            var numbers = Regex.Split(blockSkipMark.BlockSkipName, @"\D+");
            int boardNo = 1;
            blockSkipMark.BlockSkipBoardNo = (numbers != null && numbers.Length>0 && int.TryParse(numbers.Last(), out boardNo)) ? boardNo : 1;
            blockSkipMark.BlockSkipXMark = xValue;
            blockSkipMark.BlockSkipYMark = yValue;
            _block_skip_marks.Add(blockSkipMark);

            return true;
        }

        /// <summary>
        /// Creates one ExtendProperty per header column, with an empty value by default. The value
        /// comes from the .eplx row keyed by the upper-cased raw refdes, and only when that row has
        /// exactly as many values as there are headers. Failing that, a raw refdes of the form
        /// "1:X" falls back to the row for "X". For example, "1:r5" tries "R5" when "1:R5" has no
        /// usable row, while "2:r5" gets no fallback.
        /// </summary>
        private ExtendProperties _AddExtendProperties(string refdesraw)
        {
            List<ExtendProperty> extendPropertyList = new List<ExtendProperty>();
            ExtendProperties extendProperties = new ExtendProperties();

            int headerCount = _headerList.Count();

            for (int i = 0; i < headerCount; i++)
            {
                ExtendProperty ext = new ExtendProperty();
                ext.Header = _headerList[i];
                ext.Value = "";

                string key = refdesraw.ToUpper();

                if (_extendInfoList.ContainsKey(key) && _extendInfoList[key].Count() == headerCount)
                {
                    ext.Value = _extendInfoList[key][i];
                }
                else
                {
                    string[] splittedRefDesRaw = refdesraw.Split(':');
                    if ((splittedRefDesRaw != null) && (splittedRefDesRaw.Length == 2))
                    {
                        if (splittedRefDesRaw[0] == "1")
                        {
                            key = splittedRefDesRaw[1].ToUpper();
                            if (_extendInfoList.ContainsKey(key) && _extendInfoList[key].Count() == headerCount)
                            {
                                ext.Value = _extendInfoList[key][i];
                            }

                        }
                    }
                }

                extendPropertyList.Add(ext);
            }
            extendProperties.ExtendPropertiesList = extendPropertyList;

            return extendProperties;
        }

        /// <summary>
        /// Truncates the device type to AlgorithmGlobal.MAX_DEVICENAME_LENGTH characters and the
        /// part number to 127; shorter values are left as they are.
        /// </summary>
        private void _ValidateComponentLength(ref Component _c)
        {
            if (_c.DeviceType.Length > AlgorithmGlobal.MAX_DEVICENAME_LENGTH)
            {
                _c.DeviceType = _c.DeviceType.Substring(0, AlgorithmGlobal.MAX_DEVICENAME_LENGTH);
            }

            if (_c.PartNumber.Length > 127)
            {
                _c.PartNumber = _c.PartNumber.Substring(0, 127);
            }
        }
        #endregion

        #region properties
        public PlxPanelViewModel Panel
        {
            get { return _panel; }
            set { _panel = value; }
        }

        public string Row1
        {
            get { return _row1; }
            set { _row1 = value; }
        }

        public string Row2
        {
            get { return _row2; }
            set { _row2 = value; }
        }

        /// <summary>
        /// Keeps _row2 in step as "W &lt;width&gt;", so SaveToFile writes the current width. The
        /// W-row parser assigns _boardWidth directly and so leaves the row text as read.
        /// </summary>
        public int BoardWidth
        {
            get { return _boardWidth; }
            set
            {
                _boardWidth = value;
                _row2 = "W " + _boardWidth;
            }
        }

        public int BoardHeight
        {
            get { return _boardHeight; }
            set { _boardHeight = value; }
        }

        public string RawPlxFile
        {
            get { return _rawPlxFilePath; }
            set
            {
                _rawPlxFilePath = value;
            }
        }

        /// <summary>
        /// When no name is set, derives it from the raw file name by dropping the last four
        /// characters and caches it; for example, "board1.cad" gives "board1". With no file path it
        /// returns "No_startup_CAD" and does not cache it.
        /// </summary>
        public string ProgramName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_programName))
                {
                    string fileName = Path.GetFileName(_rawPlxFilePath);
                    if (string.IsNullOrWhiteSpace(fileName))
                    {
                        return "No_startup_CAD";
                    }
                    else
                    {
                        _programName = fileName.Substring(0, fileName.Length - 4);//remove extender .cad or .cal
                        return _programName;
                    }
                }
                return _programName;
            }
            set { _programName = value; }
        }

        /// <summary>
        /// Sums the component counts of all boards, or returns 0 when no panel or board list
        /// exists.
        /// </summary>
        public int TotalComponents
        {
            get
            {
                int total = 0;
                if (this.Panel == null || this.Panel.Boards == null) { return 0; }

                foreach (PlxBoardViewModel item in this.Panel.Boards)
                {
                    total += item.Components.Count;
                }
                return total;
            }
        }

        /// <summary>
        /// Removes the component from the board with its BoardId and from both maps. A map key
        /// whose list becomes empty is dropped, so GetDevice and the other map lookups no longer
        /// see it.
        /// </summary>
        public void RemoveComponent(PlxComponentViewModel comp)
        {
            PlxBoardViewModel relatedBoard = null;
            bool exist = this.Panel.SearchBoardByBoardID(comp.BoardId, out relatedBoard);

            if (exist)
            {
                relatedBoard.Components.Remove(comp);
            }

            if (_partNumComponentMap.ContainsKey(comp.PartNumber))
            {
                List<PlxComponentViewModel> partList = _partNumComponentMap[comp.PartNumber];
                partList.Remove(comp);
                if (partList.Count < 1)
                {
                    _partNumComponentMap.Remove(comp.PartNumber);
                }
            }

            if (_shapeComponentMap.ContainsKey(comp.Shape))
            {
                List<PlxComponentViewModel> shapeList = _shapeComponentMap[comp.Shape];
                shapeList.Remove(comp);
                if (shapeList.Count < 1)
                {
                    _shapeComponentMap.Remove(comp.Shape);
                }
            }
        }

        public Dictionary<string, List<PlxComponentViewModel>> PartNumComponentMap
        {
            get { return _partNumComponentMap; }
            set { _partNumComponentMap = value; }
        }

        public Dictionary<string, List<PlxComponentViewModel>> ShapeComponentMap
        {
            get { return _shapeComponentMap; }
            set { _shapeComponentMap = value; }
        }

        public List<Dictionary<string, List<PlxComponentViewModel>>> ListOfePlxComponentMap
        {
            get { return _listOfePlxComponentMap; }
            set { _listOfePlxComponentMap = value; }
        }

        public Dictionary<string, string> RefDesImgPath
        {
            get { return _refDesImgPath; }
            set { _refDesImgPath = value; }
        }

        public List<string> EPlxHeader
        {
            get { return _headerList; }
            set { _headerList = value; }
        }

        public Dictionary<string, List<string>> EPlxInfo
        {
            get { return _extendInfoList; }
            set { _extendInfoList = value; }
        }

        public List<PlxBlockSkipMark> BlockSkipMarks
        {
            get { return _block_skip_marks; }
            set { _block_skip_marks = value; }
        }

        public List<int> BoardsSkippedByBoardSelection
        {
            get { return _boards_skippped_by_board_selection; }
            set { _boards_skippped_by_board_selection = value; }
        }

        public List<string> UnprocessedRow
        {
            get { return _unprocessedRow; }
            set { _unprocessedRow = value; }
        }

        public bool HasAllEComponentInfo { set; get; }

        public void UpdateHasAllEComponentInfo()
        {
            HasAllEComponentInfo = _IsAllComponentFileExist(_rawPlxFilePath);
        }
        #endregion

        /// <summary>
        /// Copies the widths, header rows, file path, extended info and part number map from
        /// plxFile. The part number lists are new lists holding the same component objects, and the
        /// image path dictionary is shared rather than copied. Headers, extended maps, block skip
        /// marks and unprocessed rows are appended to this parser's current lists, so they match
        /// plxFile only when these lists start empty, as after construction.
        /// </summary>
        public void Clone(PlxFileParser plxFile)
        {
            this._boardHeight = plxFile._boardHeight;
            this._boardWidth = plxFile._boardWidth;
            this._curComponentId = plxFile._curComponentId;
            this._extendInfoList.Clear();
            foreach (var x in plxFile._extendInfoList)
            {
                this._extendInfoList.Add(x.Key, x.Value);
            }
            this._headerList.AddRange(plxFile._headerList);
            this._listOfePlxComponentMap.AddRange(plxFile._listOfePlxComponentMap);

            this._rawPlxFilePath = plxFile._rawPlxFilePath;
            this._refDesImgPath = plxFile._refDesImgPath;
            this._row1 = plxFile._row1;
            this._row2 = plxFile._row2;
            this._partNumComponentMap.Clear();

            foreach (var item in plxFile._partNumComponentMap)
            {
                List<PlxComponentViewModel> temp = new List<PlxComponentViewModel>();
                temp.AddRange(item.Value);
                this._partNumComponentMap.Add(item.Key, temp);
            }

            this._shapeComponentMap.Clear();
            this._block_skip_marks.AddRange(plxFile._block_skip_marks);
            this._unprocessedRow.AddRange(plxFile._unprocessedRow);
        }

        #region EPLX, EPAD existing boolean

        public bool IsEPinExist { get; set; }

        public bool IsEPadExist { get; set; }

        public bool IsEPlxExist { get; set; }

        /// <summary>
        /// Each check builds "&lt;folder&gt;\&lt;name&gt;.&lt;ext&gt;" next to the given file and
        /// stores the result in the matching public flag as a side effect.
        /// </summary>
        private bool _IsEPinExist(string fileName)
        {
            this.IsEPinExist = File.Exists(Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName) + ".epin");
            return this.IsEPinExist;
        }

        private bool _IsEPadExist(string fileName)
        {
            this.IsEPadExist = File.Exists(Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName) + ".epad");
            return this.IsEPadExist;
        }

        private bool _IsEPlxExist(string fileName)
        {
            this.IsEPlxExist = File.Exists(Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName) + ".eplx");
            return this.IsEPlxExist;
        }

        /// <summary>
        /// The .epin file is not part of this check. Because &amp;&amp; stops early, IsEPlxExist is
        /// not refreshed when the .epad file is missing.
        /// </summary>
        private bool _IsAllComponentFileExist(string fileName) {
            return _IsEPadExist(fileName) && _IsEPlxExist(fileName);
        }
        #endregion

        #region load PLS file

        /// <summary>
        /// Loads "&lt;boardName&gt;.pls" from the fixed CAD folder. plsFile is always a new parser,
        /// so on false it is either empty or partly loaded.
        /// </summary>
        public static bool LoadPlsFile(string boardName, out PlxFileParser plsFile)
        {
            string fileDir1 = @"c:\cpi\cad\";

            string fileName = fileDir1 + boardName + ".pls";

            plsFile = new PlxFileParser();
            if (File.Exists(fileName) && plsFile.LoadFromFile(fileName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region convert plx to pls

        /// <summary>
        /// Saves plxFile with its raw refdes kept, swaps the result over its own file with
        /// File.Replace (which keeps the previous file with an "old" suffix), and reloads it into a
        /// new parser. Components that the machine database reports as having a parent are then
        /// removed. When a .pls file exists, components of plxFile whose raw refdes is one of those
        /// parent names are added back. With bReplacePls the result also replaces the .pls file,
        /// again with an "old" backup.
        /// </summary>
        public static PlxFileParser ConvertPlxToPls(PlxFileParser plxFile, bool bReplacePls = false)
        {
            bool bPlsExist = false;
            PlxFileParser plsFile = new PlxFileParser();

            if (LoadPlsFile(plxFile.ProgramName, out plsFile))
            {
                bPlsExist= true;
            }

            PlxFileParser newPlx = new PlxFileParser();

            string fileName = plxFile.RawPlxFile;
            string tempFile = fileName + @"new";
            string backupFile = fileName + @"old";

            // remain_current_cavity: true writes raw refdes values such as "2:R5" unchanged, so
            // the reload puts each component back on the same board.
            plxFile.SaveToFile(tempFile, remain_current_cavity: true);

            File.Replace(tempFile, fileName, backupFile);

            if (File.Exists(fileName) && newPlx.LoadFromFile(fileName))
            {
                Dictionary<string, List<PlxComponentViewModel>> parent = new Dictionary<string, List<PlxComponentViewModel>>();

                if (newPlx.Panel != null && newPlx.Panel.Boards != null)
                {
                    foreach (PlxBoardViewModel pcbView in newPlx.Panel.Boards)
                    {
                        foreach (PlxComponentViewModel c in pcbView.Components)
                        {
                            string parentStr = PlxFileParser.GetParentString(c);
                            if (parentStr != string.Empty)
                            {
                                if (!parent.ContainsKey(parentStr))
                                {
                                    List<PlxComponentViewModel> newc = new List<PlxComponentViewModel>();
                                    newc.Add(c);
                                    parent.Add(parentStr, newc);
                                }
                                else
                                {
                                    parent[parentStr].Add(c);
                                }
                            }
                        }

                        foreach (var item in parent.Values)
                        {
                            foreach (var item1 in item)
                            {
                                newPlx.RemoveComponent(item1);
                            }
                        }

                        if (bPlsExist)
                        {
                            List<PlxComponentViewModel> alllist = plxFile.GetAllComponents();
                            List<string> parents = parent.Keys.ToList<string>();

                            foreach (PlxComponentViewModel comp in alllist)
                            {
                                if (parents.Contains(comp.ReferenceDesignatorRaw))
                                {
                                    newPlx.AddComponent(comp.BoardId, comp);
                                }
                            }
                        }
                    }
                }

                if (bReplacePls)
                {
                    if (bPlsExist)
                    {
                        string file = plsFile.RawPlxFile;
                        string bakFile = file + "old";
                        string file2 = file + "new";

                        newPlx.SaveToFile(file2, remain_current_cavity: true);

                        File.Replace(file2, file, bakFile);
                    }
                }
            }

            return newPlx;
        }
        #endregion

        #region link parent component
        /// <summary>
        /// Returns false when no .pls file exists for ProgramName or it fails to load.
        /// </summary>
        public static bool LinkParentComponent(PlxFileParser plxFile)
        {
            PlxFileParser plsfile = new PlxFileParser();

            if (LoadPlsFile(plxFile.ProgramName, out plsfile))
            {
                return LinkParentComponent(plxFile, plsfile);
            }

            return false;
        }

        /// <summary>
        /// Sets each component's ParentComponent to the first .pls component whose raw refdes
        /// equals the parent name from the machine database. Components with no parent, or with no
        /// match, are left unchanged. Always returns true.
        /// </summary>
        public static bool LinkParentComponent(PlxFileParser plxFile, PlxFileParser plsFile)
        {
            List<PlxComponentViewModel> allCompList = plxFile.GetAllComponents();
            List<PlxComponentViewModel> allCompList2 = plsFile.GetAllComponents();

            foreach (PlxComponentViewModel comp in allCompList)
            {
                string parent = GetParentString(comp);
                if (parent != string.Empty)
                {
                    List<PlxComponentViewModel> matchCompList = allCompList2.Where(x => x.ReferenceDesignatorRaw.Equals(parent)).ToList<PlxComponentViewModel>();

                    if (matchCompList != null)
                    {
                        if (matchCompList.Count > 0)
                            comp.ParentComponent = matchCompList[0];
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Asks the machine database for the parent refdes of the component's raw refdes. Callers
        /// here treat an empty string as no parent.
        /// </summary>
        public static string GetParentString(PlxComponentViewModel comp)
        {
            string parentStr = string.Empty;
            V510Machine.Instance.GetV510ComWrapper().Database().GetCompParent(comp.ReferenceDesignatorRaw, out parentStr);

            return parentStr;
        }

        #endregion

        /// <summary>
        /// This function is useful for Cad (File -> Save As) to check which REFDES the EPL data is missing
        /// </summary>
        /// <param name="GroupOfRefDes" > This is the refdes the system wants to check</param>
        /// <param name="checkGroupOfRefdes"> The checked refdes will detail about what kind of file is missing</param>
        /// <returns></returns>
        public static bool VerifyRefDesFile(List<string> GroupOfRefDes, ref List<RefdesFile> checkGroupOfRefdes)
        {
            //0 both file missing    //1 epl file missing     //2 epa file missing    //3 all file exist
            List<int> results = new List<int>();
            // Each result is a bit set: 1 for epad, 2 for epin and 4 for eplx. The method fails
            // when any result is below 5 or equals 6, so only 5 and 7 pass. The i-th result
            // belongs to the i-th refdes, and each gets its own RefdesFile entry.
            if (GroupOfRefDes.Count != 0)
            {
                V510Machine.Instance.GetV510ComWrapper().Database().VerifyComponentAT(GroupOfRefDes, out results);
            }

            if (results.Count != 0 && GroupOfRefDes.Count != 0)
            {
                // Results and refdes are paired by index up to the shorter list. Entries are
                // appended to checkGroupOfRefdes, which is not cleared first, and an empty input
                // list skips the database call and returns true.
                for (int i = 0; i < results.Count && i < GroupOfRefDes.Count(); i++)
                {
                    int a = results[i];
                    RefdesFile refdesfile = new RefdesFile { refDesName = GroupOfRefDes[i] };
                    if ((a & 0x1) == 1)
                    {
                        refdesfile.checkEPad = true;
                    }

                    if ((a & 0x2) == 2)
                    {
                        refdesfile.checkEPin = true;
                    }

                    if ((a & 0x4) == 4)
                    {
                        refdesfile.checkEPlx = true;
                    }
                    // Needs all three bits, so a result of 5 passes the method yet leaves this
                    // flag false.
                    if ((a & 0x7) == 7)
                    {
                        refdesfile.checkAllFileExist = true;
                    }


                    checkGroupOfRefdes.Add(refdesfile);
                }

                // The pass check covers every result, even ones beyond the refdes count, and
                // returns at the first failing value.
                foreach (int a in results)
                {
                    if ((a < 5) || (a == 6))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps each failing code to the alert for the data it lacks, reading the bits as 1 for
        /// epad, 2 for epin and 4 for eplx. For example, 3 has epad and epin but no eplx and gets
        /// the eplx alert, and 6 lacks only epad. result is left untouched when the component
        /// passes or no result comes back.
        /// </summary>
        public static bool VerifyRefDesFileForSingleComponent(string refDes,ref string result)
        {
            List<string> GroupOfRefDes = new List<string>();
            List<int> results = new List<int>();
            GroupOfRefDes.Add(refDes);
            V510Machine.Instance.GetV510ComWrapper().Database().VerifyComponentAT(GroupOfRefDes, out results);
            
            if (results.Count > 0)
            {
                if ((results.First() < 5) || (results.First() == 6))
                {
                    switch (results.First())
                    {
                        case 0:
                            result = StringResources.Instance.lack_epad_eplx_info_alert;
                            break;
                        case 1:
                            result = StringResources.Instance.lack_eplx_info_alert;
                            break;
                        case 2:
                            result = StringResources.Instance.lack_epad_eplx_info_alert;
                            break;
                        case 3:
                            result = StringResources.Instance.lack_eplx_info_alert;
                            break;
                        case 4:
                            result = StringResources.Instance.lack_epad_info_alert;
                            break;
                        case 6:
                            result = StringResources.Instance.lack_epad_info_alert;
                            break;
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Splits the image name on '_'. A name starting with "E" takes the rep number from the
        /// second part and the refdes from after the second '_', cutting off a trailing "_SSM". For
        /// example, "E_0012_R5_SSM" gives start 7 and length 13 − 7 − 4 = 2, so refdes "R5" and rep
        /// number "0012".
        /// </summary>
        public static bool GetRefdesFromImagePath(String path, out String repFileNum, out String refdes)
        {
            repFileNum = String.Empty;
            refdes = String.Empty;
            if (String.IsNullOrEmpty(path))
                return false;

            string file_name = Path.GetFileNameWithoutExtension(path);
            string[] name_parts = file_name.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            string refdes_format_with_dash = String.Empty;
            if (name_parts.Length == 0)
                return false;

            string type_of_receipe = name_parts[0];
            int repFileNum_start_index = -1;
            int refdesAndFeature_end_index = -1;

            if (type_of_receipe == "E" && name_parts.Count() > 2) //for Golden template application
            {
                bool is_ssm_file = name_parts[name_parts.Length - 1] == "SSM";
                repFileNum = name_parts[1];  //refdes file 
                // Searching from position 2 skips the underscore after "E" and finds the one after
                // the rep number.
                repFileNum_start_index = file_name.IndexOf("_", 2) + 1;
                // This value is the length passed to Substring, not an end position; without
                // "_SSM", "E_0012_R5" gives 9 − 7 = 2.
                refdesAndFeature_end_index = is_ssm_file ? file_name.Length - repFileNum_start_index - 4 : file_name.Length - repFileNum_start_index; //4 is removed due to *_SSM* suffix

                if (file_name.Length > (refdesAndFeature_end_index - repFileNum_start_index))
                {
                    refdes_format_with_dash = file_name.Substring(repFileNum_start_index, refdesAndFeature_end_index);
                    refdes = _ConvertToNormalRefDes(refdes_format_with_dash);
                    return true;
                }
            }
            else if (type_of_receipe == "D" && name_parts.Count() > 3)
            {
                // D names have the form "D_<device>_<refdes>_<rep>". With device "RES",
                // "D_RES_R5_0012" drops 3 + 3 characters to leave "R5_0012", takes the last '_'
                // part, "0012", as the rep number, and the text before it, "R5", as the refdes.
                // The device name comes from the folder structure, not from the file name.
                string device_name = _GetDeviceTypeFromPath(path);
                string full_refdes = file_name.Substring(device_name.Length + 3);

                string[] name_components = Path.GetFileNameWithoutExtension(full_refdes).Split(new char[] { '_' });
                if (name_components.Length > 1)
                {
                    repFileNum = name_components[name_components.Length - 1];
                    refdesAndFeature_end_index = full_refdes.Length - (repFileNum.Length + 1);

                    if (full_refdes.Length > refdesAndFeature_end_index)
                    {
                        refdes_format_with_dash = full_refdes.Substring(0, refdesAndFeature_end_index);
                        refdes = _ConvertToNormalRefDes(refdes_format_with_dash);

                        return true;
                    }
                }
                
            }

            return false;
        }

        /// <summary>
        /// Reads the GroupGoodAndBadImage registry flag. When it is true, the device name is the
        /// folder holding the image; otherwise it is the folder above that. For example,
        /// C:\a\DEV\sub\img.jpg gives "sub" when the flag is true and "DEV" when it is false.
        /// </summary>
        private static string _GetDeviceTypeFromPath(string path)
        {
            string device_name = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                bool group_good_and_bad_image = false;
                RalbeRex.Utilities.RegistryManager.ReadValue(RalbeRex.Utilities.RegistryManager.REG_SYVILIX_AUTOIMAGEUPLOADER, "GroupGoodAndBadImage", false, out group_good_and_bad_image);
                if (group_good_and_bad_image)
                {
                    device_name = Path.GetFileName(Directory.GetParent(path).ToString().Trim('\\'));
                }
                else
                {
                    device_name = Path.GetFileName(Path.GetDirectoryName(Directory.GetParent(path).ToString().Trim('\\')));
                }
            }

            return device_name;
        }

        /// <summary>
        /// Returns the name unchanged when a component on the first board of the current global
        /// parser has exactly that raw refdes. Otherwise the first '-' becomes ':', turning "2-R5"
        /// into "2:R5", the raw refdes form used in placement rows.
        /// </summary>
        private static string _ConvertToNormalRefDes(string ref_des_with_dash)
        {
            string ref_des = ref_des_with_dash;
            var plxFile = GlobalPlxFileManager.GetCurrentPlxFile();
            if (plxFile.Panel.Boards[0].Components.Any(comp => comp.ReferenceDesignatorRaw == ref_des))
            {
                return ref_des;
            }

            if (!string.IsNullOrEmpty(ref_des_with_dash))
            {
                var index = ref_des_with_dash.IndexOf('-');
                if (index != -1)
                {
                    ref_des = ref_des_with_dash.Substring(0, index) + ":" + ref_des_with_dash.Substring(index + 1);
                }
            }
            return ref_des;
        }

        /// <summary>
        /// For every unpopulated component on a board that board selection has not deselected,
        /// marks it skipped unless the database lists its raw refdes under the part number
        /// UNPOPULATED. Components on deselected boards keep their current IsSkipComponent value.
        /// </summary>
        public void UpdateCompileWithoutUnpopComponents()
        {
            List<string> unpopComponentRefDeslist = new List<string>();
            List<PlxComponentViewModel> allComponentsList = GetAllComponents();

            if (allComponentsList == null)
            {
                return;
            }

            V510Machine.Instance.GetV510ComWrapper().Database().GetRefDesByPartNumber("UNPOPULATED", out unpopComponentRefDeslist);
            foreach (var component in allComponentsList)
            {
                if (component.IsUnpopComp() && !BoardsSkippedByBoardSelection.Contains(component.BoardId))
                {
                    component.IsSkipComponent = !unpopComponentRefDeslist.Exists(x => x == component.ReferenceDesignatorRaw);                               
                }
            }
        }

        /// <summary>
        /// Walks the device's users in order and stops at the first match. A refdes user needs the
        /// same upper-cased refdes and an associated file name equal to ProgramName, ignoring case;
        /// part number and shape users need only the designator to match. A user of any other type
        /// clears the assignment but the walk continues, and with no match the earlier assignment
        /// stays.
        /// </summary>
        public void MapAlgorithmAssignment(PlxComponentViewModel c)
        {
            if (c == null || c.Device == null)
            {
                return;
            }

            string foreachRefdes = c.ReferenceDesignator.ToUpper();
            string foreachPartNumber = c.PartNumber.ToUpper();
            string foreachShape = c.Shape.ToUpper();
            string fileName = ProgramName.ToLower();

            if (c.Device != null && c.Device.Users.Count > 0)
            {
                string userDesignator;

                foreach (User user in c.Device.Users)
                {
                    userDesignator = user.Designator.ToUpper();
                    switch (user.UserType)
                    {
                        case eUserType.Refdes:
                            if ((userDesignator == foreachRefdes) && (user.AssosciatedPLXFile.ToLower() == fileName))
                            {
                                c.AssignmentName = foreachRefdes;
                                c.AssignmentRelation = Designator.Refdes;
                                return;
                            }
                            break;
                        case eUserType.PartNumber:
                            if (userDesignator == foreachPartNumber)
                            {
                                c.AssignmentName = foreachPartNumber;
                                c.AssignmentRelation = Designator.Partnumber;
                                return;
                            }
                            break;
                        case eUserType.Shape:
                            if (userDesignator == foreachShape)
                            {
                                c.AssignmentName = foreachShape;
                                c.AssignmentRelation = Designator.Shape;
                                return;
                            }
                            break;
                        default:
                            c.AssignmentName = string.Empty;
                            c.AssignmentRelation = Designator.Unkown;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This method is used for determining whether local fiducial exists in Plx file 
        /// This method gets the opportunity to determine whither plz file should need 
        /// to deal with fiducial related parameter in plz file.
        /// if local fiducial is not defined, we should to find out where is global fiducial file is.
        /// that's being common in V9/V10 correspondingly.
        /// </summary>
        /// <returns></returns>
        public bool IsLocalFiducialExists()
        {
            // Checks only the board lists; panel-level global fiducials do not count.
            if (_panel != null && _panel.Boards.Count > 0)
            {
                foreach (PlxBoardViewModel pcbView in _panel.Boards)
                {
                    if (pcbView.Fiducials.Count > 0){
                        return true; 
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fiducial is only locatable in the Plx file, all the existing parameter has to be returned.
        ///    in this way, the PlxFileParser structure is updated to show/do the right things.
        /// </summary>
        /// <param name="jsonstring"></param>
        /// <returns></returns>
        public bool ReinitFiducial(string jsonstring)
        {
            // Parses the JSON, then clears every board's fiducials and the panel's fiducials and
            // reloads them through LoadFiducialFromJson with numbering restarted. Returns false
            // without changes when there is no PLXFILE record, no panel or no fiducial list.
            JsonDeviceModel jsonPlxModel = new JsonDeviceModel(eTypeOfDevice.None);
            jsonPlxModel.BuildParameter(jsonstring);

            JsonDeviceModel plxRecord = jsonPlxModel.GetModelByKey("PLXFILE");

            if (plxRecord == null || _panel == null){
                return false; 
            }
            List<JsonDeviceModel> fieldList = plxRecord.GetModelListByKey("fiducial");
            if (fieldList != null){
                _curFiducialId = 1; 
                foreach (PlxBoardViewModel item in _panel.Boards){
                    item.Fiducials.Clear(); 
                }
                if (_panel.Fiducials != null){
                    _panel.Fiducials.Clear();
                }
                LoadFiducialFromJson(fieldList);
                return true;
            }

            return false; 
        }

        /// <summary>
        /// The eight angles from 0 to 315 in 45-degree steps that MapComponentInfomation always
        /// adds to Orientations.
        /// </summary>
        public static readonly List<int> DEFAULT_ORIENTATION = new List<int> 
        { 
            0, 
            45, 
            90, 
            135, 
            180, 
            225, 
            270, 
            315
        };
    }
}
