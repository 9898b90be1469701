/*
 * Keeps an algorithm database in memory and moves it between several stores: dat text files, their
 * .alt alternate files, OCV model image folders and per-algorithm library folders. Every load path
 * sends text through one AlgorithmDeserializer, which is constructed over this manager's algorithm
 * list, XML list, map table and conflict manager. The rest of the class then reads results back
 * from those fields, mostly from the device-name, part-number, OCV and alternate maps in
 * AlgoMapTable. Line-based loaders must end with CommitEndOfFile, either on their own or, for the
 * NotCommit variant, through their caller. The write methods serialize to a dat file or into
 * library folders, and several of them settle recorded conflicts against a separate golden map
 * table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

using JlibSystem;

using RalbeRex.Utilities;
using RalbeRex.Plx;
using RalbeRex.Algorithm.Data;

using EvtaRix.DataLayer;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// Holds one mutable database state. Almost every method reads or changes the same _algorithms
    /// and _algoMapTable, so loads and edits add up across calls until LoadDatabase(string)
    /// replaces those collections.
    /// </summary>
    public class AlgoDatabaseManager
    {
        /// <summary>
        /// Global OCV option flag and index. In this class they are only stored and exposed through
        /// IsglobalOcvOption and GlobalOcvOptionIndex.
        /// </summary>
        bool _isglobalOcvOption;
        int _globalOcvOptionIndex;
        AlgoMapTable _algoMapTable;
        /// <summary>
        /// The '!' lines kept by the most recent line-based load, or assigned through Header.
        /// WriteDatabase writes them back first and IsValidDatabaseHeader inspects them. The field
        /// stays null until one of those loads or the setter runs.
        /// </summary>
        List<string> _header;
        List<Algorithm> _algorithms;
        List<RalbeRex.Algorithm.Data.XmlGeneral> _otherXmlList;
        /// <summary>
        /// Parser for dat, .alt and OCV text and the source of the conflict totals.
        /// LoadDatabase(string) rebuilds it after creating fresh collections, so the new instance
        /// is handed the new fields.
        /// </summary>
        RalbeRex.Algorithm.Data.AlgorithmDeserializer _algoSerializer;
        AlgoConflictManager _algoConflictManager;
        /// <summary>
        /// Links an algorithm index to the source it came from. LoadDatabaseWithAlternate registers
        /// the list count before loading, which is the position the file's first appended algorithm
        /// takes. LoadSingleAlgorithmFolder registers 'Golden Library' at 0 when nothing was
        /// registered.
        /// </summary>
        ProgramNameMap _programNameMap;
        /// <summary>
        /// Prefix and postfix handed to RenameOCVwithFormat by the two OCV rename methods. The
        /// constructor sets no prefix and a '_' postfix; the eplx write paths pass their own 'ocv-'
        /// and '-' instead of these.
        /// </summary>
        string _ocvPrefix;
        string _ocvPostfix;

        /// <summary>
        /// Localized message texts. message1 and message2 frame the error shown by
        /// LoadDatabase(string). Until SetResourceManager runs they are null, and string
        /// concatenation in C# treats a null as empty text.
        /// </summary>
        System.Resources.ResourceManager _localRm = null;
        string message1, message2, message3, message4;

        /// <summary>
        /// Hands an already built Algorithm to the deserializer's object overload, the same
        /// component that the line loaders feed with dat text, so how it reaches the lists and maps
        /// is decided there.
        /// </summary>
        public void AddAlgorithm(Algorithm algo)
        {
            _algoSerializer.Deserialize(algo);
        }

        public void AddOcvImgPath(Dictionary<string, string> ocvPath, string ocvName)
        {
            _algoSerializer.AddOcvPath(ocvPath, ocvName);
        }

        /// <summary>
        /// Setting the manager reloads the localized messages at once, so call it again after
        /// switching resources if new text is wanted.
        /// </summary>
        public void SetResourceManager(System.Resources.ResourceManager localRm)
        {
            _localRm = localRm;
            Set_Language();
        }

        private void Set_Language()
        {
            
            // Without a resource manager the previous message values are kept unchanged.
            if (_localRm != null)
            {
                message1 = _localRm.GetString("AlgoDataBase_message1");
                message2 = _localRm.GetString("AlgoDataBase_message2");
                message3 = _localRm.GetString("AlgoDataBase_message3");
                message4 = _localRm.GetString("AlgoDataBase_message4");
                
            }
        }

        #region Loading Algo

        public AlgoDatabaseManager()
        {
            // The collections are created before the deserializer because it receives references
            // to these exact fields; constructing it first would hand it nulls.
            _algorithms = new List<Algorithm>();
            _programNameMap = new ProgramNameMap();
            _otherXmlList = new List<XmlGeneral>();
            _algoMapTable = new AlgoMapTable();
            _algoConflictManager = new AlgoConflictManager();
            _algoSerializer = new RalbeRex.Algorithm.Data.AlgorithmDeserializer(ref _algorithms, ref _otherXmlList, ref _algoMapTable, ref _algoConflictManager);
            _ocvPrefix = "";
            _ocvPostfix = "_";
        }

        /// <summary>
        /// Resolves a program only for device names present in AlgoDeviceMap. It scans _algorithms
        /// for the first entry with the same DeviceName and passes that position to the program
        /// map, e.g. a match at position 12 asks for index 12. A name that is in the map but not in
        /// the list passes -1, and a name absent from the map returns an empty string.
        /// </summary>
        public string GetProgramName(Algorithm algo)
        {
            if (_algoMapTable.AlgoDeviceMap.ContainsKey(algo.DeviceName))
            {
                int imageIndex = -1;
                int index = 0;
                foreach (Algorithm item in _algorithms)
                {
                    if (item.DeviceName == algo.DeviceName)
                    {
                        imageIndex = index;
                        break;
                    }
                    index++;
                }
                return _programNameMap.GetProgramName(imageIndex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Appends every dat linked to the current program, in list order, without clearing earlier
        /// content. The result of each file is ignored and the method always returns true.
        /// </summary>
        public bool LoadDatabase()
        {
            List<string> loadPlxList = RalbeRex.V510.V510Database.Instance.GetLinkedPlx();
            foreach (string plxFile in loadPlxList)
            {

                LoadDatabaseAppend(plxFile);
            }
            return true;
        }

        /// <summary>
        /// This function is use to append the algorithm set into current database
        /// </summary>
        /// <param name="programName"></param>
        /// <returns></returns>
        public bool LoadDatabaseAppend(string programName)
        {

            // Resolves the program name to its linked dat path and loads it on top of the existing
            // collections, so earlier algorithms and program map entries are kept. A null name or
            // blank path returns false. Any exception is reported in a message box and also yields
            // false.
            try
            {
                if (programName == null)
                {
                    return false;
                }

                string plxFilePath = RalbeRex.V510.V510Database.Instance.GetLinkedDatabase(programName);

                if (string.IsNullOrWhiteSpace(plxFilePath))
                {
                    return false;
                }
                else
                {
                    return LoadDatabaseWithAlternate(plxFilePath);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Error when loading database file: " + programName + ". Error Message : " + ex.Message);
            }


            return false;

        }

        /// <summary>
        /// This function is use to clear existing algorithm set and load from a new instance
        /// </summary>
        /// <param name="programName"></param>
        /// <returns></returns>
        public bool LoadDatabase(string programName)
        {

            try
            {
                if (programName == null)
                {
                    return false;
                }

                // Replaces the algorithm list, program map and map table, then rebuilds the
                // deserializer over the new instances. _otherXmlList and _algoConflictManager are
                // reused, so earlier XML entries and recorded conflicts carry over into the new
                // load. The reset happens before the linked path is checked, so a blank path still
                // leaves the database empty.
                _algorithms = new List<Algorithm>();
                _programNameMap = new ProgramNameMap();
                _algoMapTable = new AlgoMapTable();
                _algoSerializer = new RalbeRex.Algorithm.Data.AlgorithmDeserializer(ref _algorithms, ref _otherXmlList, ref _algoMapTable, ref _algoConflictManager);
                string plxFilePath = RalbeRex.V510.V510Database.Instance.GetLinkedDatabase(programName);

                if (string.IsNullOrWhiteSpace(plxFilePath))
                {
                    return false;
                }
                else
                {
                    return LoadDatabaseWithAlternate(plxFilePath);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(message1 + programName + message2 + ex.Message);
            }


            return false;

        }

        /// <summary>
        /// Flattens a list of device-name-to-algorithms dictionaries. Each algorithm is recorded as
        /// an eplx conflict under its key's device name, tagged with the same dat path. Device
        /// names repeated across dictionaries are all forwarded.
        /// </summary>
        public void AddEplxConflictAlgo(List<Dictionary<string, List<Algorithm>>> listOfConflictAlgoInEplx, string datPath)
        {
            foreach (var dict in listOfConflictAlgoInEplx)
            {
                foreach (var pairs in dict)
                {
                    string deviceName = pairs.Key;
                    List<Algorithm> algoList = pairs.Value; 
                    foreach (var algo in algoList)
                    {
                        _algoConflictManager.AddEplxConflict(algo, deviceName, datPath);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the model folder and name to the deserializer. LoadSingleAlgorithmFolder calls
        /// this once per OCV model subfolder, after that model's text has been committed.
        /// </summary>
        public void LoadOCVImageIntoAlgo(string folderPath, string algoName)
        {
            _algoSerializer.LoadOcvImageIntoAlgo(folderPath, algoName);
        }

        /// <summary>
        /// Forwards the library image folder to the deserializer. LoadSingleAlgorithmFolder passes
        /// the library folder name with any 'jp_' prefix removed as the algorithm name.
        /// </summary>
        public void LoadComponentImageFromLibrary(string folderPath, string algoName)
        {
            _algoSerializer.LoadComponentImageFromLibrary(folderPath, algoName);
        }

        /// <summary>
        /// Only parses the .alt stream into the alternate name map. Linking alternates to algorithm
        /// objects is a separate step done by AssignAlternateAlgorithm.
        /// </summary>
        public bool LoadAlternateAlgo(FileStream datFs)
        {
            if(_algoSerializer.LoadAlternateAlgo(datFs)) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns the name-only alternate map into object links. For each main name found in
        /// AlgoDeviceMap, every alternate whose name is also in AlgoDeviceMap is added to the main
        /// algorithm's AlternateAlgorithms, keyed by its DeviceName and paired with its
        /// AlternateAlgo entry. Names missing on either side are skipped. The whole map is walked
        /// each time, not only the entries from the latest .alt file.
        /// </summary>
        public void AssignAlternateAlgorithm()
        {
            foreach (var pairs in _algoMapTable.AlternateAlgoMap)
            {
                string algoName = pairs.Key;
                if (_algoMapTable.AlgoDeviceMap.ContainsKey(algoName))
                {
                    Algorithm algo = _algoMapTable.AlgoDeviceMap[algoName];
                    foreach (var altAlgoFile in pairs.Value)
                    {
                        if (_algoMapTable.AlgoDeviceMap.ContainsKey(altAlgoFile.AlgoName))
                        {
                            Algorithm altAlgo = _algoMapTable.AlgoDeviceMap[altAlgoFile.AlgoName];
                            algo.AlternateAlgorithms.Add(altAlgo.DeviceName, new AltAlgorithm(altAlgo, altAlgoFile));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For every component in the parsed plx, a component whose reference designator has an
        /// image path adds that path to the algorithm mapped by its device type. Components that
        /// share a device type each add their path, so one algorithm can collect several.
        /// Components without an image or without a known device type are skipped. Always returns
        /// true.
        /// </summary>
        public bool LoadComponentImage(PlxFileParser plxParser)
        {
            foreach (var pairs in plxParser.PartNumComponentMap)
            {                
                List<PlxComponentViewModel> componentVmList = pairs.Value;
                foreach (var compVm in componentVmList)
                {
                    string refDes = compVm.ReferenceDesignator;
                    if (plxParser.RefDesImgPath.ContainsKey(refDes))
                    {
                        string algoImgPath = plxParser.RefDesImgPath[refDes];
                        string deviceType = compVm.DeviceType;
                        
                        if(_algoMapTable.AlgoDeviceMap.ContainsKey(deviceType))
                        {
                            Algorithm algo = _algoMapTable.AlgoDeviceMap[deviceType];
                            algo.AlgorithmImage.AlgorithmImagePathList.Add(algoImgPath);
                        }
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Attaches extended properties to algorithms by device name. Names not in AlgoDeviceMap
        /// are ignored. When the same name appears in more than one dictionary, the last assignment
        /// wins. Always returns true.
        /// </summary>
        public bool LoadEplxInfo(List<Dictionary<string, ExtendProperties>> deviceNameExtendedPropertiesList)
        {            
            foreach (var dict in deviceNameExtendedPropertiesList)
            {
                foreach (var pairs in dict)
                {
                    string deviceName = pairs.Key;
                    if (_algoMapTable.AlgoDeviceMap.ContainsKey(deviceName))
                    {
                        Algorithm algo = _algoMapTable.AlgoDeviceMap[deviceName];
                        algo.EplxInfo = pairs.Value;
                    }           
                }
            }
            return true;
        }


        /// <summary>
        /// This function only load database fron dat file path and alternate algorithm reference
        /// This function DO NOT load PLX reference image
        /// </summary>
        /// <param name="datFilePath"></param>
        /// <returns></returns>
        public bool LoadDatabaseWithAlternate(string datFilePath)
        {
            // Order matters here. The program map entry is registered before loading, so its index
            // equals the first new algorithm's position. Alternates are linked only after both the
            // dat text and the .alt file have been read. The method returns true whenever the dat
            // file exists, whatever the dat parse returned.
            if (!File.Exists(datFilePath))
            {
                return false;
            }

            _programNameMap.AddNewProgramMap(_algorithms.Count, datFilePath);

            //dat file only contain parent algorithm, exclude child algorithm and XML
            LoadDatabaseFromFile(datFilePath);
            string datFileName = System.IO.Path.GetFileNameWithoutExtension(datFilePath);
            // The alternate file sits beside the dat and has the same base name, e.g.
            // folder\board.dat pairs with folder\board.alt.
            string altPath = System.IO.Path.GetDirectoryName(datFilePath) + "\\" + datFileName + ".alt";
            if (File.Exists(altPath))
            {
                FileStream datFs = File.Open(altPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                LoadAlternateAlgo(datFs);
            }
            AssignAlternateAlgorithm();

            string ocvPath = RalbeRex.Application.V510Database.GetOcvModelPathFromDatFilePath(datFilePath);
            bool exist = Directory.Exists(ocvPath);
            if(exist)
            {
                // For each OCV model in OcvAlgoDeviceMap, files named model.* and model_0_0.* in
                // the OCV model folder are registered under their file names. With model 'abc',
                // both 'abc.bmp' and 'abc_0_0.bmp' would be added. A missing folder leaves the
                // image paths untouched.
                foreach (var pairs in _algoMapTable.OcvAlgoDeviceMap)
                {
                    string[] dirs = Directory.GetFiles(ocvPath, pairs.Key + ".*");
                    string[] ocvDirs = Directory.GetFiles(ocvPath, pairs.Key + "_0_0.*");
                    foreach (var item in dirs)
                    {
                        pairs.Value.OcvImagePath.Add(Path.GetFileName(item), item);
                    }
                    foreach (var item in ocvDirs)
                    {
                        pairs.Value.OcvImagePath.Add(Path.GetFileName(item), item);
                    }
                }
            }
                       

            return true;

        }

        public bool LoadDatabase(FileStream datFs)
        {
            // Reads a dat stream line by line. Blank lines are skipped. '!' lines are kept as
            // header only if they are among the first six physical lines, and blank lines count
            // toward those six. Every other line goes to the deserializer. The first rejected line
            // stops the load with false and without CommitEndOfFile. The using block also disposes
            // the stream, and on an exception the message shows the line being read.
            if (datFs == null || !datFs.CanRead)
            {
                return false;
            }

            string datLine = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(datFs))
                {
                    int i = 0;
                    _header = new List<string>();
                    while ((datLine = sr.ReadLine()) != null)
                    {
                        i++;
                        if (datLine.Trim() == "")
                        {
                            continue;
                        }
                        else if (datLine[0] == '!')
                        {

                            if (i <= 6)
                            {
                                _header.Add(datLine);
                            }

                        }
                        else if (!_algoSerializer.Deserialize(datLine))
                        {
                            return false;
                        }
                    }

                    _algoSerializer.CommitEndOfFile();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while loading database at :" + datLine + ", Error: " + ex.Message);
                return false;
            }

            return true;
        }

        public bool LoadDatabaseFromFile(string datPath)
        {
            // Applies the same line rules as the stream overload but reads the file lazily by path
            // and reports exceptions through GeneralLog instead of a message box. A missing file
            // returns false before _header is reset.
            if (!File.Exists(datPath))
            {
                return false;
            }

            try
            {
                IEnumerable<string> datLines = File.ReadLines(datPath);

                int i = 0;
                _header = new List<string>();
                foreach (string datLine in datLines)
                {
                    i++;
                    if (datLine.Trim() == "")
                    {
                        continue;
                    }
                    else if (datLine[0] == '!')
                    {

                        if (i <= 6)
                        {
                            _header.Add(datLine);
                        }

                    }
                    else if (!_algoSerializer.Deserialize(datLine))
                    {
                        return false;
                    }
                }

                _algoSerializer.CommitEndOfFile();
            }
            catch (Exception ex)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return false;
            }

            return true;
        }

        public bool LoadAlgoOriName(FileStream datFs)
        {
            // Uses only the first line of the stream. When that line has at least one character it
            // is passed to the deserializer's AlgoOriName. An empty stream or an empty first line
            // still returns true.
            if (datFs == null || !datFs.CanRead)
            {
                return false;
            }

            string datLine = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(datFs))
                {

                    datLine = sr.ReadLine();
                    if (datLine != null && datLine.Count() >= 1)
                    {
                        _algoSerializer.AlgoOriName(datLine);

                    }                


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while loading database at :" + datLine + ", Error: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses like LoadDatabase(FileStream) but never calls CommitEndOfFile, so several streams
        /// can be fed into one pending set; the caller must commit once after the last stream. Each
        /// call starts a new _header. '!' lines are kept only while _algorithms is still empty, and
        /// there is no six-line limit.
        /// </summary>
        public bool LoadDatabaseNotCommit(FileStream datFs)
        {
            if (datFs == null || !datFs.CanRead)
            {
                return false;
            }

            string datLine = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(datFs))
                {
                    _header = new List<string>();
                    while ((datLine = sr.ReadLine()) != null)
                    {

                        if (datLine.Trim() == "")
                        {
                            continue;
                        }
                        else if (datLine[0] == '!')
                        {
                            if (_algorithms.Count == 0)
                            {
                                _header.Add(datLine);
                            }
                        }
                        else if (!_algoSerializer.Deserialize(datLine))
                        {
                            return false;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while loading database at :" + datLine + ", Error: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads one algorithm library folder. Legacy.jetalgo and AlgoXml.jetalgo are required;
        /// OriAlgoName.jetalgo, read between them, and OtherXml.jetalgo are optional. All text
        /// parts are committed together after OtherXml. A missing required file returns false at
        /// that point and leaves whatever was already parsed in place. The parse results of the
        /// individual files do not affect the return value.
        /// </summary>
        public bool LoadSingleAlgorithmFolder(string jpFolderPath)
        {
            if (!Directory.Exists(jpFolderPath))
            {
                return false;
            }

            //Read dat
            string algoPath = jpFolderPath + "\\" + "Legacy.jetalgo";
            if (File.Exists(algoPath))
            {
                FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                LoadDatabaseNotCommit(datFs);
            }
            else
            {
                return false;
            }

            //Read AlgoOriName
            algoPath = jpFolderPath + "\\" + "OriAlgoName.jetalgo";
            if (File.Exists(algoPath))
            {
                FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                LoadAlgoOriName(datFs);
            }

            //Read AlgoXml
            algoPath = jpFolderPath + "\\" + "AlgoXml.jetalgo";
            if (File.Exists(algoPath))
            {
                FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                LoadDatabaseNotCommit(datFs);
            }
            else
            {
                return false;
            }

            //Read OtherXml
            algoPath = jpFolderPath + "\\" + "OtherXml.jetalgo";
            if (File.Exists(algoPath))
            {
                FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                LoadDatabaseNotCommit(datFs);
            } 

            // One commit covers the main algorithm's text files. Each OCV model below gets its own
            // commit after its files are fed.
            _algoSerializer.CommitEndOfFile();

            //Read AlternateAlgo
            string alternatePath = jpFolderPath + "\\" + "AlternateAlgo\\";
            // The folder's last path part, without a leading 'jp_', names both the .alt file and
            // the image set. For example, a folder ending in jp_abc uses AlternateAlgo\abc.alt.
            string parentFolderName = jpFolderPath.Substring(jpFolderPath.LastIndexOf("\\") + 1);
            if(parentFolderName.StartsWith("jp_"))
            {
                parentFolderName = parentFolderName.Substring(3);
            }
            
            bool alternatePathExist = Directory.Exists(alternatePath);           
            if (alternatePathExist)
            {  
                string altPath = alternatePath + parentFolderName + ".alt";
                if (File.Exists(altPath))
                {
                    FileStream datFs = File.Open(altPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    LoadAlternateAlgo(datFs);
                }
            }

            //OCV Algorithm
            string ocvPath = jpFolderPath + "\\" + "ocv\\";
            bool ocvPathExist = Directory.Exists(ocvPath);
            if (ocvPathExist)
            {
                // Each subfolder of ocv is one OCV model, named after the folder. Its Legacy and
                // AlgoXml files are required, and a missing one returns false for the whole call
                // even if earlier models already loaded. Each model is committed before its images
                // are attached.
                string[] ocvFiles = Directory.GetDirectories(ocvPath);
                foreach (string ocvModelPath in ocvFiles)
                {
                    string ocvModelName = ocvModelPath.Substring(ocvModelPath.LastIndexOf("\\") + 1);

                    //Read OCV Dat
                    algoPath = ocvModelPath + "\\" + "Legacy.jetalgo";
                    if (File.Exists(algoPath))
                    {
                        FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        LoadDatabaseNotCommit(datFs);
                    }
                    else
                    {
                        return false;
                    }

                    //Read OCV AlgoXml
                    algoPath = ocvModelPath + "\\" + "AlgoXml.jetalgo";
                    if (File.Exists(algoPath))
                    {
                        FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        LoadDatabaseNotCommit(datFs);
                    }
                    else
                    {
                        return false;
                    }

                    //Read OCV OtherXml
                    algoPath = ocvModelPath + "\\" + "OtherXml.jetalgo";
                    if (File.Exists(algoPath))
                    {
                        FileStream datFs = File.Open(algoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        LoadDatabaseNotCommit(datFs);
                    }

                    _algoSerializer.CommitEndOfFile();

                    //Read OCV Image
                    LoadOCVImageIntoAlgo(ocvModelPath, ocvModelName);
                }
            }

            //Read algorithm image
            string imagePath = jpFolderPath + "\\" + "image\\";
            bool imagePathExist = Directory.Exists(imagePath);
            if (imagePathExist)
            {
                LoadComponentImageFromLibrary(imagePath, parentFolderName);
            }

            // If nothing has registered a program yet, the algorithms from this folder are
            // attributed to a fixed 'Golden Library' name at index 0.
            if (_programNameMap.Count == 0)
            {
                _programNameMap.AddNewProgramMap(0, "Golden Library");
            }

            return true;
        }

        /// <summary>
        /// Loads the dat on top of the current content and groups all algorithms by AlgoType. It
        /// then tags the first algorithm of each type group with the plx part numbers of that type.
        /// The result holds the first algorithm of each group. If the dat cannot be loaded the
        /// groups stay empty and an empty list is returned, although the plx is still scanned.
        /// </summary>
        public List<Algorithm> ParsePlx(string plxFileName, string datFileName)
        {
            Dictionary<string, AlgorithmType> devicePartNumPair = new Dictionary<string, AlgorithmType>();
            Dictionary<AlgorithmType, List<Algorithm>> jetAlgometaList = new Dictionary<AlgorithmType, List<Algorithm>>();
            List<Algorithm> jetAlgoList = new List<Algorithm>();

            if (LoadDatabaseWithAlternate(datFileName))
            {                
                jetAlgometaList = _algorithms.GroupBy(
                                    item => item.AlgoType,
                                    (key, group) => new { AlgoType = key, Groups = group.ToList() })
                                    .ToDictionary(key => key.AlgoType, key => key.Groups);
            }

            try
            {
                string[] plxLines = File.ReadAllLines(plxFileName);

                foreach (string plxLine in plxLines)
                {
                    // Only lines beginning with 'd' or 'D' are read, split on any whitespace, and
                    // a line with fewer than seven fields is skipped. Field 6 is the part number.
                    // Field 3 is the device type, taking the text after the first ':' when there
                    // is one.
                    if (plxLine.Length > 0 && plxLine.Substring(0, 1).Equals("d", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string[] splitPlxLine = plxLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        if (splitPlxLine.Length < 7)
                        {
                            continue;
                        }
                        string partNum = splitPlxLine[6];
                        string[] deviceTypeSep = splitPlxLine[3].Split(':');
                        string deviceType;
                        if (deviceTypeSep.Count() > 1)
                        {
                            deviceType = deviceTypeSep[1];
                        }
                        else
                        {
                            deviceType = deviceTypeSep[0]; 
                        }
                        // Each part number is handled once, at its first line. The first letter of
                        // the device type picks the group: 'lib:r-0402' gives 'r-0402' and
                        // AlgorithmType.R, a leading c or C gives C, and anything else gives U. An
                        // empty device type, from a field ending in ':', makes Substring throw.
                        // The catch below then ends the scan and keeps the part numbers already
                        // added.
                        if (!devicePartNumPair.ContainsKey(partNum))
                        {
                            List<Algorithm> matchedAlgo = new List<Algorithm>();
                            AlgorithmType algoType;
                            switch (deviceType.Substring(0, 1))
                            {
                                case "r":
                                case "R":
                                    algoType = AlgorithmType.R;
                                    break;
                                case "c":
                                case "C":
                                    algoType = AlgorithmType.C;
                                    break;
                                default:
                                    algoType = AlgorithmType.U;
                                    break;
                            }
                            devicePartNumPair.Add(partNum, algoType);
                            // Part numbers go only to the first algorithm of the group and never
                            // twice. For a type with no algorithms the part number is only
                            // recorded in devicePartNumPair.
                            if (jetAlgometaList.TryGetValue(algoType, out matchedAlgo))
                            {
                                if (!matchedAlgo[0].UserPartNum.Contains(partNum))
                                {
                                    matchedAlgo[0].UserPartNum.Add(partNum);
                                }
                            }
                        }                        

                    }                    
                }

            }
            catch (Exception)
            {
                
            }

            foreach (var pairs in jetAlgometaList)
            {
                jetAlgoList.Add(pairs.Value[0]);
            }
            
            return jetAlgoList;
        }

        #endregion

        #region Write Database

        public bool WriteDatabase(List<Algorithm> algoList, List<XmlGeneral> otherXmlList, string path)
        {

            try
            {
                // Overwrites the file with the stored header lines and one serialized line per
                // given algorithm. Then come a blank line, the '! OCVDatabase' marker, another
                // blank line and the given XML entries. The marker starts with '!', so the dat
                // loaders never pass it to the deserializer, though in a short file it can fall
                // within the first six lines and be kept as header. A null _header makes the loop
                // throw, and the catch reports it and returns false.
                using (StreamWriter file = new StreamWriter(path, false))
                {
                    //File Header
                    foreach (var head in _header)
                    {
                        file.WriteLine(head);
                    }

                    //Algorithm
                    foreach (Algorithm algo in algoList)
                    {
                        file.WriteLine(algo.Serialize());
                    }

                    //XML
                    file.WriteLine(Environment.NewLine + "! OCVDatabase" + Environment.NewLine);
                    foreach (XmlGeneral xml in otherXmlList)
                    {
                        file.WriteLine(xml.Serialize());
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }

            return true;

        }

        public bool WriteDatabaseAndOCV(string path)
        {
            try
            {
                string datFileName = System.IO.Path.GetFileNameWithoutExtension(path);
                using (StreamWriter file = new StreamWriter(path, false))
                {
                    //Algorithm
                    string ocvPath = RalbeRex.Application.ConfigReader.Instance.Config.ActiveV510Path.OcvModelFolder + "\\" + datFileName;
                    // Only the keys of devPair are consulted. They make an algorithm reachable
                    // through several part numbers or maps be serialized once. Output order is
                    // part-number algorithms, then those without a part number, then OCV
                    // algorithms.
                    Dictionary<string, int> devPair = new Dictionary<string, int>();
                    int algoIndex = 0;
                    foreach (var pairs in _algoMapTable.AlgoPartNumMap)
                    {
                        Algorithm algo = pairs.Value;
                        if (!devPair.ContainsKey(algo.DeviceName))
                        {
                            devPair.Add(algo.DeviceName, algoIndex);
                            algoIndex++;
                            file.WriteLine(algo.Serialize());
                        }                        
                    }
                    foreach (var pairs in _algoMapTable.AlgoWithoutPartnum)
                    {
                        Algorithm algo = pairs.Value;
                        if (!devPair.ContainsKey(algo.DeviceName))
                        {
                            devPair.Add(algo.DeviceName, algoIndex);
                            algoIndex++;
                            file.WriteLine(algo.Serialize());
                        }
                    }

                    foreach (var pairs in _algoMapTable.OcvAlgoPartNumMap)
                    {
                        List<OcvAlgorithm> ocvAlgoList = pairs.Value;
                        foreach (var ocvAlgo in ocvAlgoList)
                        {
                            Algorithm algo = ocvAlgo.Algo;
                            if (!devPair.ContainsKey(algo.DeviceName))
                            {
                                devPair.Add(algo.DeviceName, algoIndex);
                                algoIndex++;
                                file.WriteLine(algo.Serialize());
                                if (_algoMapTable.OcvAlgoDeviceMap.ContainsKey(algo.DeviceName))
                                {
                                    // Images of a newly written OCV algorithm are copied into the
                                    // configured OCV model folder, under a subfolder named after
                                    // the dat file, and same-named files there are overwritten. A
                                    // file already at its destination path is not copied onto
                                    // itself. The folder is created the first time it is needed.
                                    OcvAlgorithm ocv = _algoMapTable.OcvAlgoDeviceMap[algo.DeviceName];
                                    foreach (var ocvImage in ocv.OcvImagePath)
                                    {
                                        bool imageExist = System.IO.Directory.Exists(ocvPath);
                                        if (!imageExist)
                                        {
                                            System.IO.Directory.CreateDirectory(ocvPath);
                                        }
                                        string destPath = ocvPath + "\\" + ocvImage.Key;
                                        if(ocvImage.Value != destPath)
                                        {
                                            File.Copy(ocvImage.Value, destPath, true);
                                        }
                                        
                                    }
                                }
                            }
                        }                        
                    }

                    file.WriteLine(System.Environment.NewLine + "! OCVDatabase" + System.Environment.NewLine);
                    foreach (XmlGeneral xml in _otherXmlList)
                    {
                        file.WriteLine(xml.Serialize());
                    }
                }

                //Alternate algorithm
                string altPath = System.IO.Path.GetDirectoryName(path) + "\\" + datFileName + ".alt";
                using (StreamWriter altFile = new StreamWriter(altPath, false))
                {
                    altFile.WriteLine("");
                    foreach (var pairs in _algoMapTable.AlternateAlgoMap)
                    {
                        string algoName = pairs.Key;
                        List<AlternateAlgo> altList = pairs.Value;
                        if (altList.Count() != 0)
                        {
                            string algoLine = "a " + algoName + " ";
                            string paramLine = "m 0 ";
                            foreach (var alt in altList)
                            {
                                algoLine = algoLine + alt.AlgoName + " ";
                                paramLine = paramLine + alt.Parameter + " ";
                            }
                            altFile.WriteLine(algoLine);
                            altFile.WriteLine(paramLine);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }

            return true;
        }

        public bool WriteToJetAlgoLibrary(string path)
        {
            // Writes each selected algorithm of _algorithms into the library folder with an empty
            // alternate list. Returns false when the list is empty or nothing is selected, and
            // true once at least one selected algorithm was written. Any exception shows a message
            // and returns false.
            if(_algorithms.Count() == 0)
            {
                return false;
            }

            try
            {
                bool writePriorityOk = false;
                foreach(var algo in _algorithms)
                {
                    if(algo.IsSelected)
                    {
                        writePriorityOk = true;
                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                        algo.SerializeIntoLibraryFolder(path, altAlgo);
                    }
                }
                if(writePriorityOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
            
        }

        public bool WriteAlgoWithPartnumToJetAlgoLibrary(string path, string eplxOption = "")
        {
            // Writes the selected algorithms from AlgoWithPartnum together with their alternates.
            // With an eplxOption, each extended property whose header equals it renames the
            // algorithm's part number and device name to the property value before writing. This
            // changes the algorithm object itself, and the later alternate lookup uses the new
            // device name. Each linked alternate algorithm is also written through the
            // single-argument overload.
            if (_algoMapTable.AlgoWithPartnum.Count() == 0 )
            {
                return false;
            }

            try
            {
                bool writePriorityOk = false;
                foreach (var pairs in _algoMapTable.AlgoWithPartnum)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writePriorityOk = true;
                        Algorithm algo = pairs.Value;
                        if(eplxOption != "")
                        {
                            foreach (var header in algo.EplxInfo.ExtendPropertiesList)
                            {
                                if (header.Header.Equals(eplxOption))
                                {
                                    string newPartNum = header.Value;
                                    algo.RenamePartNumber(newPartNum, true);
                                    algo.RenameDeviceName(newPartNum);
                                } 
                            }
                        }
                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                        if(_algoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                        {
                            altAlgo = _algoMapTable.AlternateAlgoMap[algo.DeviceName];
                        }
                        
                        algo.SerializeIntoLibraryFolder(path, altAlgo);
                        foreach (var alt in algo.AlternateAlgorithms)
                        {
                            alt.Value.Algo.SerializeIntoLibraryFolder(path);
                        }
                    }
                }
                if (writePriorityOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WriteAlgoWithEplxToJetAlgoLibrary(string path, PlxFileParser plxParser, string eplxOption = "")
        {
            // Follows the same flow as WriteAlgoWithPartnumToJetAlgoLibrary, with one addition.
            // After a rename to the eplx value, the algorithm's OCV names are reformatted through
            // RenameOCVwithFormat with an 'ocv-' prefix and '-' postfix.
            if (_algoMapTable.AlgoWithPartnum.Count() == 0)
            {
                return false;
            }
            List<Dictionary<string, List<PlxComponentViewModel>>> listOfePlxPartnumMap = plxParser.ListOfePlxComponentMap;
            try
            {
                bool writePriorityOk = false;
                foreach (var pairs in _algoMapTable.AlgoWithPartnum)
                {
                    if (pairs.Value.IsSelected)
                    { 
                        if (listOfePlxPartnumMap.Count >= 1)
                        {
                            int index = 0;
                            foreach (var header in pairs.Value.EplxInfo.ExtendPropertiesList)
                            {
                                index++;
                                if (header.Header.Equals(eplxOption))
                                {
                                    listOfePlxPartnumMap[index - 1].ContainsKey(pairs.Key);
                                }
                            }
                        }                        
                        writePriorityOk = true;
                        Algorithm algo = pairs.Value;
                        if (eplxOption != "")
                        {
                            foreach (var header in algo.EplxInfo.ExtendPropertiesList)
                            {
                                if (header.Header.Equals(eplxOption))
                                {
                                    string newPartNum = header.Value;
                                    algo.RenamePartNumber(newPartNum, true);
                                    algo.RenameDeviceName(newPartNum);

                                    List<string> matchOcvList = new List<string>();
                                    algo.RenameOCVwithFormat(_algoMapTable, ref matchOcvList, "ocv-", "-", false);
                                }
                            }
                        }
                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                        if (_algoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                        {
                            altAlgo = _algoMapTable.AlternateAlgoMap[algo.DeviceName];
                        }
                        
                        algo.SerializeIntoLibraryFolder(path, altAlgo);
                        foreach (var alt in algo.AlternateAlgorithms)
                        {
                            alt.Value.Algo.SerializeIntoLibraryFolder(path);
                        }
                    }
                }
                if (writePriorityOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WriteAlgoWithoutPartnumToJetAlgoLibrary(string path)
        {
            // Writes the selected algorithms that have no part number, each with its
            // alternate-name list from AlternateAlgoMap when one exists. Unlike the part-number
            // variants, this method does not write the alternate algorithms themselves.
            if (_algoMapTable.AlgoWithoutPartnum.Count() == 0)
            {
                return false;
            }

            try
            {
                bool writePriorityOk = false;
                foreach (var pairs in _algoMapTable.AlgoWithoutPartnum)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writePriorityOk = true;
                        Algorithm algo = pairs.Value;                        
                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                        if (_algoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                        {
                            altAlgo = _algoMapTable.AlternateAlgoMap[algo.DeviceName];
                        }

                        algo.SerializeIntoLibraryFolder(path, altAlgo);
                    }
                }
                if (writePriorityOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WriteAlgoDeviceConflictAsAlternateToJetAlgoLibrary(string path, AlgoMapTable goldenAlgoMapTable)
        {
            // For each selected device conflict, keeps the golden algorithm as the main entry and
            // stores the conflicting version as a new alternate. The golden algorithm is found by
            // the first pair's device name. A conflict whose name is not in the golden table is
            // skipped but still counts toward a true result.
            if (_algoConflictManager.DeviceConflictAlgorithms.Count() == 0)
                return false;

            try
            {
                bool writeOk = false;
                foreach (var pairs in _algoConflictManager.DeviceConflictAlgorithms)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writeOk = true;

                        if (goldenAlgoMapTable.AlgoDeviceMap.ContainsKey(pairs.Value.AlgoProgramPairs[0].Algo.DeviceName))
                        {
                            Algorithm algo = goldenAlgoMapTable.AlgoDeviceMap[pairs.Value.AlgoProgramPairs[0].Algo.DeviceName];

                            //save the new algorithm into the library with changed name and return point to original algo
                            List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                            if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                            {
                                altAlgo = goldenAlgoMapTable.AlternateAlgoMap[algo.DeviceName];
                            }
                            // The new alternate is numbered one past the existing count, e.g. a
                            // golden 'abc' with two alternates gets 'abc_alt_3' with parameter 7.
                            // When the golden table already holds a list for this name, the entry
                            // is appended to that same list object, so the golden table keeps it.
                            int altCount = altAlgo.Count() + 1;

                            AlternateAlgo newAlt = new AlternateAlgo();
                            newAlt.AlgoName = algo.DeviceName + "_alt_" + altCount;
                            newAlt.Parameter = 7;
                            altAlgo.Add(newAlt);
                            algo.SerializeIntoLibraryFolder(path, altAlgo);

                            // The conflicting algorithm is cloned and given the '_alt_n' device
                            // name and an empty part-number list. It is then written as a separate
                            // library entry that no part number maps to directly.
                            Algorithm newAlgo = pairs.Value.AlgoProgramPairs[0].Algo.Clone();
                            newAlgo.DeviceName += "_alt_" + altCount;
                            newAlgo.UserPartNum = new List<string>();
                            List<AlternateAlgo> emptyAlt = new List<AlternateAlgo>();
                            if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(newAlgo.DeviceName))
                            {
                                emptyAlt = goldenAlgoMapTable.AlternateAlgoMap[newAlgo.DeviceName];
                            }
                            newAlgo.SerializeIntoLibraryFolder(path, emptyAlt);
                        }
                    }
                }
                if (writeOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WriteAlgoDeviceConflictToJetAlgoLibrary(string path, string historyPath, AlgoMapTable goldenAlgoMapTable)
        {
            // Replaces the library copy with the first pair's algorithm. If the library folder
            // exists, that algorithm's current folder is archived into historyPath. The folders of
            // the second pair's alternates are deleted, and the first algorithm is written with
            // its own alternate entries and the conflict's OCV list. Its alternate algorithms are
            // written after it.
            if (_algoConflictManager.DeviceConflictAlgorithms.Count() == 0)
                return false;

            try
            {
                bool writeOk = false;
                foreach (var pairs in _algoConflictManager.DeviceConflictAlgorithms)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writeOk = true;
                        Algorithm algo = pairs.Value.AlgoProgramPairs[0].Algo;
                        List<OcvAlgorithm> ocvAlgoList = pairs.Value.ConflictOcvAlgorithmList;
                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();

                        if (System.IO.Directory.Exists(path))
                        {
                            algo.ArchiveAlgorithmFolder(path, historyPath);
                        }
                        Algorithm conflictAlgo = pairs.Value.AlgoProgramPairs[1].Algo;
                        foreach (var alt in conflictAlgo.AlternateAlgorithms)
                        {
                            alt.Value.Algo.DeleteAlgorithmFolder(path);
                        }

                        //Alternate Algorithm from legacy algorithm
                        foreach (var altConstructedAlgo in algo.AlternateAlgorithms)
                        {
                            AlternateAlgo altFile = new AlternateAlgo();
                            altFile = altConstructedAlgo.Value.AltFile;
                            altAlgo.Add(altFile);
                        }

                        algo.SerializeIntoLibraryFolder(path, altAlgo, ocvAlgoList);
                        //Alternative algorithm in new algorithm
                        foreach (var alt in algo.AlternateAlgorithms)
                        {
                            alt.Value.Algo.SerializeIntoLibraryFolder(path);
                        }
                    }
                }
                if (writeOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WriteEplxConflictToJetAlgoLibrary(string path, string historyPath, AlgoMapTable goldenAlgoMapTable)
        {
            // Each selected eplx conflict is keyed by part number. Every selected candidate in it
            // is cloned and renamed to that part number: part number, device name, and OCV names
            // in 'ocv-'/'-' format. The clone is written with the conflict's OCV list. Alternate
            // names are looked up in the golden table under the candidate's original device name,
            // because only the clone is renamed.
            if (_algoConflictManager.EplxConflictAlgorithms.Count() == 0)
                return false;

            try
            {
                bool writeOk = false;
                foreach (var pairs in _algoConflictManager.EplxConflictAlgorithms)
                {
                    if (pairs.Value.IsSelected)
                    {
                        string partNum = pairs.Key;
                        foreach (var algoPairs in pairs.Value.AlgoProgramPairs)
                        {
                            if (algoPairs.IsAlgoSelected)
                            {
                                writeOk = true;
                                Algorithm algo = algoPairs.Algo.Clone();
                                algo.RenamePartNumber(partNum, true);
                                algo.RenameDeviceName(partNum);
                                List<string> matchOcvList = new List<string>();
                                algo.RenameOCVwithFormat(_algoMapTable, ref matchOcvList, "ocv-", "-", false);
                                List<OcvAlgorithm> ocvAlgoList = pairs.Value.ConflictOcvAlgorithmList;

                                List<AlternateAlgo> finalAlt = new List<AlternateAlgo>();
                                if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(algoPairs.Algo.DeviceName))
                                {
                                    finalAlt = goldenAlgoMapTable.AlternateAlgoMap[algoPairs.Algo.DeviceName];
                                }

                                algo.SerializeIntoLibraryFolder(path, finalAlt, ocvAlgoList);
                                //Alternative algorithm in new algorithm
                                foreach (var alt in algo.AlternateAlgorithms)
                                {
                                    alt.Value.Algo.SerializeIntoLibraryFolder(path);
                                }
                            }                            
                        }                        
                    }
                }
                if (writeOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WritePartNumberConflictToJetAlgoLibrary(string path, AlgoMapTable goldenAlgoMapTable)
        {
            // Resolves a part-number conflict in favour of the first pair. The second pair's
            // algorithm has all its part numbers cleared and is rewritten with no alternates. Then
            // the first algorithm is written with its golden alternates and its alternate
            // algorithms. Clearing changes the second algorithm object in memory, not only its
            // written copy.
            if (_algoConflictManager.PartNumConflictAlgorithms.Count() == 0)
                return false;

            try
            {
                bool writeOk = false;
                foreach (var pairs in _algoConflictManager.PartNumConflictAlgorithms)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writeOk = true;
                        Algorithm algo = pairs.Value.AlgoProgramPairs[0].Algo;
                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                        Algorithm conflictAlgo = pairs.Value.AlgoProgramPairs[1].Algo;
                        conflictAlgo.UserPartNum.Clear();
                        conflictAlgo.SerializeIntoLibraryFolder(path, altAlgo);

                        if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                        {
                            altAlgo = goldenAlgoMapTable.AlternateAlgoMap[algo.DeviceName];
                        }
                        algo.SerializeIntoLibraryFolder(path, altAlgo);
                        //Alternative algorithm in new algorithm
                        foreach (var alt in algo.AlternateAlgorithms)
                        {
                            alt.Value.Algo.SerializeIntoLibraryFolder(path);
                        }
                    }
                }

                if (writeOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WritePartNumConflictAsAlternateToJetAlgoLibrary(string path, AlgoMapTable goldenAlgoMapTable)
        {
            // Part-number version of the alternate approach. The golden algorithm is found through
            // the second pair's device name, while the new alternate and its cloned algorithm are
            // named after the first pair's device. For example, first 'abc' with a golden list of
            // one entry gives 'abc_alt_2'. The clone is written without part numbers.
            if (_algoConflictManager.PartNumConflictAlgorithms.Count() == 0)
                return false;

            try
            {
                bool writeOk = false;
                foreach (var pairs in _algoConflictManager.PartNumConflictAlgorithms)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writeOk = true;

                        if(goldenAlgoMapTable.AlgoDeviceMap.ContainsKey(pairs.Value.AlgoProgramPairs[1].Algo.DeviceName))
                        {
                            Algorithm algo = goldenAlgoMapTable.AlgoDeviceMap[pairs.Value.AlgoProgramPairs[1].Algo.DeviceName];

                            List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                            if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                            {
                                altAlgo = goldenAlgoMapTable.AlternateAlgoMap[algo.DeviceName];
                            }
                            int altCount = altAlgo.Count() + 1;

                            //example AlternateAlgo: forwardTrans-r-0-0402_alt_1  parameter 7  - importing invalid
                            AlternateAlgo newAlt = new AlternateAlgo();
                            newAlt.AlgoName = pairs.Value.AlgoProgramPairs[0].Algo.DeviceName + "_alt_" + altCount;
                            newAlt.Parameter = 7;
                            altAlgo.Add(newAlt);
                            algo.SerializeIntoLibraryFolder(path, altAlgo);

                            Algorithm newAlgo = pairs.Value.AlgoProgramPairs[0].Algo.Clone();
                            newAlgo.DeviceName += "_alt_" + altCount;
                            newAlgo.UserPartNum = new List<string>();
                            List<AlternateAlgo> emptyAlt = new List<AlternateAlgo>();
                            if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(newAlgo.DeviceName))
                            {
                                emptyAlt = goldenAlgoMapTable.AlternateAlgoMap[newAlgo.DeviceName];
                            }
                            newAlgo.SerializeIntoLibraryFolder(path, emptyAlt);
                        }                        
                    }
                }

                if (writeOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        public bool WriteOCVConflictToJetAlgoLibrary(string path, AlgoMapTable goldenAlgoMapTable)
        {
            // Deletes the library folder of the second pair's algorithm and those of its
            // alternates. It then writes the first pair's algorithm with its golden alternate
            // names, followed by its alternate algorithms, so only the kept version remains in the
            // library.
            if (_algoConflictManager.OcvConflictAlgorithms.Count() == 0)
                return false;

            try
            {
                bool writeOk = false;
                foreach (var pairs in _algoConflictManager.OcvConflictAlgorithms)
                {
                    if (pairs.Value.IsSelected)
                    {
                        writeOk = true;
                        Algorithm algo = pairs.Value.AlgoProgramPairs[0].Algo;

                        List<AlternateAlgo> altAlgo = new List<AlternateAlgo>();
                        
                        Algorithm conflictAlgo = pairs.Value.AlgoProgramPairs[1].Algo;
                        conflictAlgo.DeleteAlgorithmFolder(path);
                        foreach(var item in conflictAlgo.AlternateAlgorithms)
                        {
                            item.Value.Algo.DeleteAlgorithmFolder(path);
                        }
                        if (goldenAlgoMapTable.AlternateAlgoMap.ContainsKey(algo.DeviceName))
                        {
                            altAlgo = goldenAlgoMapTable.AlternateAlgoMap[algo.DeviceName];
                        }
                        algo.SerializeIntoLibraryFolder(path, altAlgo);
                        foreach (var alt in algo.AlternateAlgorithms)
                        {
                            alt.Value.Algo.SerializeIntoLibraryFolder(path);
                        }
                    }
                }
                if (writeOk)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing database : " + ex.Message);
                return false;
            }
        }

        #endregion

        #region Mapping

        /// <summary>
        /// On a miss it returns false and leaves algo as it was passed in.
        /// </summary>
        public bool GetAlgorithm(string deviceType, ref Algorithm algo)
        {
            if (_algoMapTable.AlgoDeviceMap.ContainsKey(deviceType))
            {
                algo = _algoMapTable.AlgoDeviceMap[deviceType];
                return true;
            }
            return false;
        }

        public void MapAlgorithm(ref RalbeRex.Plx.PlxFileParser plxFile)
        {
            for (int boardIndex = 0; boardIndex < plxFile.Panel.Boards.Count; boardIndex++)
            {
                PlxBoardViewModel brd = plxFile.Panel.Boards[boardIndex];

                foreach (PlxComponentViewModel comp in brd.Components)
                {
                }
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// True only when some stored header line begins with the expected revision text, and an
        /// empty header gives false. _header must have been set by a load or by the Header setter.
        /// </summary>
        public bool IsValidDatabaseHeader()
        {
            if (_header.Count > 0)
            {               
                foreach (string header in _header)
                {
                    if (header.StartsWith("! Rev 2.0 August 2003"))
                    {
                        return true;
                    } 
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Renames the OCV models of a dat file to the configured prefix/postfix format and
        /// rewrites the dat. It loads the dat with alternates on top of the current content and
        /// collects the algorithms that own OCV models. It stops on any model without images or any
        /// model tied to more than one XML entry. Otherwise it renames, checks and prunes the OCV
        /// folder, backs up and rewrites the dat, then empties tmp. Errors set msg and jump to
        /// exitMethod.
        /// </summary>
        public void RenameOCV_Dat(string datPath)
        {
            List<int> algoIndex = new List<int>();
            List<OcvAlgorithm> ocvList = new List<OcvAlgorithm>();
            Dictionary<string, List<XmlOcv>> failedOCV= new Dictionary<string, List<XmlOcv>>();
            List<string> matchOcvList = new List<string>();

            string ocvPath = RalbeRex.Application.V510Database.GetOcvModelPathFromDatFilePath(datPath);
            bool invalidOCVImage = false;
            string msg = "";
            // An empty path returns here, before anything is loaded.
            if (datPath == "")
            {
                return;
            }
            
            LoadDatabaseWithAlternate(datPath);
            if (_algorithms.Count <= 0)
            {
                return;
            }            
            // algoIndex stores positions in _algorithms, so the list must not change between this
            // loop and the rename loop below.
            for (int i = 0; i < _algorithms.Count; i++)
            {
                if (_algorithms[i].OcvAlgorithms.Count > 0)
                {
                    algoIndex.Add(i);
                    ocvList.AddRange(_algorithms[i].OcvAlgorithms.Values.ToList());
                }
            }

            if (ocvList.Count <= 0)
            {
                return;
            }

            foreach (var algo in _algorithms)
            {
                if(algo.OcvAlgorithms.Count > 0)
                {
                    foreach(var ocv in algo.OcvAlgorithms)
                    {
                        if(ocv.Value.OcvImagePath.Count == 0)
                        {
                            invalidOCVImage = true;
                            msg = "OCV Model " + ocv.Value.OcvModelName + " files is missing. Please ensure every OCR algorithm have its model files in " + ocvPath;
                            goto exitMethod;
                        }
                        // A model with more than one XML entry is applied to several components.
                        // Such models are collected instead of renamed, and if any exist the
                        // method lists them and stops without touching files.
                        if (ocv.Value.OcvXml.Count > 1)
                        {
                            if (!failedOCV.ContainsKey(ocv.Value.OcvModelName))
                            {
                                failedOCV.Add(ocv.Value.OcvModelName, ocv.Value.OcvXml);
                            }
                        }

                    }
                }
            }

            if(failedOCV.Count > 0)
            {
                string failedString = "Cleanup dat file failed. Cause :One ocv model cannot be apply on multiple components. \n\nFailed OCV Model List: \n";
                // The columns are left-aligned. Each row has the number padded to three characters
                // and the model name padded to twenty, then the designators of its XML entries
                // joined by ', ', for example 'U1, U2'.
                failedString += string.Format("{0,-3} {1,-20} {2,-2}", "No", "Model Name", "Part Number");
                int index = 1;
                foreach (var item in failedOCV)
                {
                    failedString += string.Format("\n{0,-3} {1,-20} ", index, item.Key);
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (i > 0)
                        {
                            failedString += ", ";
                        }
                        failedString += item.Value[i].Designator;
                    }                    
                    index++;
                }
                MessageBox.Show(failedString, "Cleanup dat file failed.");
                return;
            }

            // Makes sure a tmp subfolder exists in the OCV folder; its files are deleted near the
            // end of a run that gets that far.
            string tempPath = ocvPath + "\\tmp";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            {

            foreach (int index in algoIndex)
            {
                try
                {
                    // Renaming fills matchOcvList with paths that the cleanup below compares
                    // against each file's full path. Files missing from the list are deleted. The
                    // first exception is logged and ends the method before any file is removed.
                    _algorithms[index].RenameOCVwithFormat(_algoMapTable, ref matchOcvList, _ocvPrefix, _ocvPostfix, false);
                }
                catch (Exception ex)
                {
                    GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                    return;
                }                
            }

            DirectoryInfo hdDirectoryInWhichToSearch = null;
            try
            {
                hdDirectoryInWhichToSearch = new DirectoryInfo(ocvPath);
                FileInfo[] filesInDir = hdDirectoryInWhichToSearch.GetFiles("*.*");

                //Check all the file is accessible
                foreach (FileInfo file in filesInDir)
                {
                    try
                    {
                        System.Security.AccessControl.FileSecurity fs = File.GetAccessControl(file.FullName);
                    }
                    catch (Exception)
                    {
                        invalidOCVImage = true;
                        msg = "Unable to access and update OCV model image file in " + ocvPath;
                        goto exitMethod;
                    }
                }

                // Only top-level files of the OCV folder are checked, so subfolders, including
                // tmp, are not scanned. A file that fails to delete is skipped.
                foreach (FileInfo foundFile in hdDirectoryInWhichToSearch.GetFiles("*.*"))
                {
                    try
                    {
                        if (!matchOcvList.Contains(foundFile.FullName))
                        {
                            foundFile.Delete();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }



            }
            catch (Exception ex)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
            }

            try
            {
                // The dat is copied to '<dat>.backup', overwriting any older backup, before
                // WriteDatabaseAndOCV rewrites it together with its .alt file and OCV image
                // copies. WriteDatabaseAndOCV reports its own errors, so only exceptions thrown
                // here, such as from the backup copy, reach the catch.
                File.Copy(datPath, datPath + ".backup", true);
                WriteDatabaseAndOCV(datPath);
                MessageBox.Show("Rename Database OCV Completed.", "Success");
            }
            catch (System.Exception ex)
            {
                invalidOCVImage = true;
                msg = "Unable to access dat file due to " + ex.ToString();
                goto exitMethod;
            }
            
                }
           

            // Files in tmp are deleted one by one and individual failures are ignored. Only a
            // failure to read the folder itself is reported.
            DirectoryInfo backupDirectoryInWhichToSearch = null;
            try
            {
                backupDirectoryInWhichToSearch = new DirectoryInfo(tempPath);
                {
                    FileInfo[] filesInDir = backupDirectoryInWhichToSearch.GetFiles("*.*");
                    foreach (FileInfo foundFile in filesInDir)
                    {
                        try
                        {
                            foundFile.Delete();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to clear backup file. Reason: " + ex.ToString());
            }

        // Every error path above jumps here, and the message appears only when a failure has set
        // invalidOCVImage.
        exitMethod:
            if (invalidOCVImage)
            {
                MessageBox.Show(msg, "Unable to cleanup and update dat file");
            }
        }

        /// <summary>
        /// Golden-library counterpart of RenameOCV_Dat. It works on the algorithms already in
        /// memory and runs the same image and shared-model checks. It renames with the last
        /// argument true and writes each OCV set into jetAlgoLibPath without images. Then it
        /// removes the folders of the renamed source files. Nothing is loaded and no dat is
        /// written.
        /// </summary>
        public void RenameOCV_GoldenLibrary(string jetAlgoLibPath)
        {
            List<int> algoIndex = new List<int>();
            List<OcvAlgorithm> ocvList = new List<OcvAlgorithm>();
            Dictionary<string, List<XmlOcv>> failedOCV = new Dictionary<string, List<XmlOcv>>();
            List<string> matchOcvList = new List<string>();

            bool invalidOCVImage = false;
            string msg = "";
            
            if (_algorithms.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < _algorithms.Count; i++)
            {
                if (_algorithms[i].OcvAlgorithms.Count > 0)
                {
                    algoIndex.Add(i);
                    ocvList.AddRange(_algorithms[i].OcvAlgorithms.Values.ToList());
                }
            }

            if (ocvList.Count <= 0)
            {
                return;
            }

            foreach (var algo in _algorithms)
            {
                if (algo.OcvAlgorithms.Count > 0)
                {
                    foreach (var ocv in algo.OcvAlgorithms)
                    {
                        if (ocv.Value.OcvImagePath.Count == 0)
                        {
                            invalidOCVImage = true;
                            msg = "Some OCV Model files is missing. Please ensure every OCV algorithm have its model files in " + algo.DeviceName;
                            goto exitMethod;
                        }
                        string randomImagePath = ocv.Value.OcvImagePath.ToList()[0].Value;
                        string partnumFolder = System.IO.Directory.GetParent(randomImagePath).FullName;
                        if (ocv.Value.OcvXml.Count > 1)
                        {
                            if (!failedOCV.ContainsKey(ocv.Value.OcvModelName))
                            {
                                failedOCV.Add(ocv.Value.OcvModelName, ocv.Value.OcvXml);
                            }
                        }
                    }
                }
            }

            if (failedOCV.Count > 0)
            {
                string failedString = "Cleanup dat file failed. Cause :One ocv model cannot be apply on multiple components. \n\nFailed OCV Model List: \n";
                failedString += string.Format("{0,-3} {1,-20} {2,-2}", "No", "Model Name", "Part Number");
                int index = 1;
                foreach (var item in failedOCV)
                {
                    failedString += string.Format("\n{0,-3} {1,-20} ", index, item.Key);
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (i > 0)
                        {
                            failedString += ", ";
                        }
                        failedString += item.Value[i].Designator;
                    }                    
                    index++;
                }
                MessageBox.Show(failedString, "Cleanup dat file failed.");
                return;
            }
            
            {             

                foreach (int index in algoIndex)
                {
                    try
                    {
                        // The rename and library write happen per algorithm, in algoIndex order.
                        // The first exception is logged and ends the method, and algorithms
                        // handled before it stay written.
                        _algorithms[index].RenameOCVwithFormat(_algoMapTable, ref matchOcvList, _ocvPrefix, _ocvPostfix, true);
                        _algorithms[index].SerializeOCVIntoLibraryFolderWithoutImage(jetAlgoLibPath);
                    }
                    catch (Exception ex)
                    {
                        GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                        return;
                    }
                }


                //======== Cleanup OCV Folder ========
                foreach (string movefile in matchOcvList)
                {
                    // Deletes the whole parent folder of each listed file, recursively. When
                    // several listed files share a folder, the first deletion removes it, and the
                    // later files fail File.Exists and are skipped. A deletion error stops the
                    // cleanup with a message.
                    try
                    {
                        if(!File.Exists(movefile))
                        {
                            continue;
                        }
                        var dir = System.IO.Directory.GetParent(movefile).FullName;
                        if (System.IO.Directory.Exists(dir))
                        {
                            Directory.Delete(dir, true);
                        }
                    }
                    catch (Exception DirectoryEx)
                    {
                        invalidOCVImage = true;
                        msg = "Unable to delete original OCV file. Reason " + DirectoryEx.ToString();
                        goto exitMethod;
                    }
                }
            }
            // The success message appears only when no error was flagged; error paths skip it by
            // jumping to exitMethod.
            if (!invalidOCVImage)
            {
                MessageBox.Show("Golden library rename OCV successfully.");
            }

            exitMethod:
            if (invalidOCVImage)
            {
                MessageBox.Show(msg, "Unable to cleanup and update golden libray Ocv file");
            }
        }
        #endregion         
        /// <summary>
        /// Removes only the part-number key. The algorithm is added to AlgoWithoutPartnum under its
        /// device name unless it is already there, even if other part numbers still map to it. Its
        /// UserPartNum list is not changed. An unknown part number does nothing. Always returns
        /// true.
        /// </summary>
        public bool DeletePartNumberFromDatabase(string partNumber)
        {
            if (this.AlgoMapTable.AlgoPartNumMap.ContainsKey(partNumber))
            {
                Algorithm algo = this.AlgoMapTable.AlgoPartNumMap[partNumber];
                if (!this.AlgoMapTable.AlgoWithoutPartnum.ContainsKey(algo.DeviceName))
                {
                    this.AlgoMapTable.AlgoWithoutPartnum.Add(algo.DeviceName, algo);
                }
                this.AlgoMapTable.AlgoPartNumMap.Remove(partNumber);
            }
            return true;
        }

        /// <summary>
        /// Removes the device name from the device, with-part-number, without-part-number and
        /// alternate maps. AlgoPartNumMap entries and the alternate links held by other algorithms
        /// are left as they are. With deleteAlgo, only the first algorithm in _algorithms with that
        /// device name is removed. Always returns true.
        /// </summary>
        public bool DeleteDeviceTypeFromDatabase(string deviceType, bool deleteAlgo = true)
        {
            if (this.AlgoMapTable.AlgoDeviceMap.ContainsKey(deviceType))
            {
                this.AlgoMapTable.AlgoDeviceMap.Remove(deviceType);
            }
            if (this.AlgoMapTable.AlgoWithPartnum.ContainsKey(deviceType))
            {
                this.AlgoMapTable.AlgoWithPartnum.Remove(deviceType);
            }
            if (this.AlgoMapTable.AlgoWithoutPartnum.ContainsKey(deviceType))
            {
                this.AlgoMapTable.AlgoWithoutPartnum.Remove(deviceType);
            }
            if (this.AlgoMapTable.AlternateAlgoMap.ContainsKey(deviceType))
            {
                this.AlgoMapTable.AlternateAlgoMap.Remove(deviceType);
            }
            if(deleteAlgo)
            {
                for (int i = 0; i < _algorithms.Count(); i++)
                {
                    if (_algorithms[i].DeviceName == deviceType)
                    {
                        _algorithms.Remove(_algorithms[i]);
                        break;
                    }
                }
            }            
            return true;
        }

        /// <summary>
        /// Detaches an OCV model from a device. It removes the model from the device's
        /// OcvAlgorithms and drops the model name from AlgoDeviceMap, OcvAlgos and
        /// OcvAlgoDeviceMap. It deletes same-named entries from the OCV list of each of the
        /// device's part numbers. It removes the first algorithm whose device name is the model
        /// name. If the device is unknown, the removals by model name still happen.
        /// </summary>
        public bool DeleteOCVFromDatabase(string deviceType, string ocvModel)
        {
            List<string> matchPartnum = new List<string>();
            if (this.AlgoMapTable.AlgoDeviceMap.ContainsKey(deviceType))
            {
                Algorithm algo = this.AlgoMapTable.AlgoDeviceMap[deviceType];
                matchPartnum = algo.UserPartNum;
                if(algo.OcvAlgorithms.ContainsKey(ocvModel))
                {
                    algo.OcvAlgorithms.Remove(ocvModel);
                }                
            }
            if (this.AlgoMapTable.AlgoDeviceMap.ContainsKey(ocvModel))
            {
                this.AlgoMapTable.AlgoDeviceMap.Remove(ocvModel);
            }
            if (this.AlgoMapTable.OcvAlgos.ContainsKey(ocvModel))
            {
                this.AlgoMapTable.OcvAlgos.Remove(ocvModel);
            }
            if (this.AlgoMapTable.OcvAlgoDeviceMap.ContainsKey(ocvModel))
            {
                this.AlgoMapTable.OcvAlgoDeviceMap.Remove(ocvModel);
            }
            foreach (var partnum in matchPartnum)
            {
                if (this.AlgoMapTable.OcvAlgoPartNumMap.ContainsKey(partnum))
                {
                    List<OcvAlgorithm> ocvAlgo = this.AlgoMapTable.OcvAlgoPartNumMap[partnum];
                    // Walks backwards, so removing an entry does not shift the entries still to be
                    // checked.
                    for (int i = ocvAlgo.Count() - 1; i >= 0; i--)
                    {
                        if (ocvAlgo[i].OcvModelName == ocvModel)
                        {
                            ocvAlgo.Remove(ocvAlgo[i]);
                        }
                    }
                }
            }
            {
                for (int i = 0; i < _algorithms.Count(); i++)
                {
                    if (_algorithms[i].DeviceName == ocvModel)
                    {
                        _algorithms.Remove(_algorithms[i]);
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Attaches an OCV model only when the device exists and the model name is not attached
        /// yet; otherwise nothing changes and the result is still true. The model's own algorithm
        /// is registered in AlgoDeviceMap under the model name. It replaces any earlier entry there
        /// and in the two OCV maps.
        /// </summary>
        public bool AddOCVIntoDatabase(string deviceType, OcvAlgorithm ocv)
        {
            List<string> matchPartnum = new List<string>();
            if (this.AlgoMapTable.AlgoDeviceMap.ContainsKey(deviceType))
            {
                Algorithm algo = this.AlgoMapTable.AlgoDeviceMap[deviceType];
                matchPartnum = algo.UserPartNum;
                if(!algo.OcvAlgorithms.ContainsKey(ocv.OcvModelName))
                {
                    algo.OcvAlgorithms.Add(ocv.OcvModelName, ocv);
                    if (this.AlgoMapTable.AlgoDeviceMap.ContainsKey(ocv.OcvModelName))
                    {
                        this.AlgoMapTable.AlgoDeviceMap.Remove(ocv.OcvModelName);
                    }
                    if (this.AlgoMapTable.OcvAlgos.ContainsKey(ocv.OcvModelName))
                    {
                        this.AlgoMapTable.OcvAlgos.Remove(ocv.OcvModelName);
                    }
                    if (this.AlgoMapTable.OcvAlgoDeviceMap.ContainsKey(ocv.OcvModelName))
                    {
                        this.AlgoMapTable.OcvAlgoDeviceMap.Remove(ocv.OcvModelName);
                    }
                    this.AlgoMapTable.AlgoDeviceMap.Add(ocv.OcvModelName, ocv.Algo);
                    this.AlgoMapTable.OcvAlgos.Add(ocv.OcvModelName, ocv);
                    this.AlgoMapTable.OcvAlgoDeviceMap.Add(ocv.OcvModelName, ocv);
                    // Each part number of the device gets the model in its OCV list. The first
                    // same-named entry is replaced, or a new list is created when the part number
                    // has none.
                    foreach (string partnum in matchPartnum)
                    {
                        if (this.AlgoMapTable.OcvAlgoPartNumMap.ContainsKey(partnum))
                        {
                            List<OcvAlgorithm> ocvAlgo = this.AlgoMapTable.OcvAlgoPartNumMap[partnum];
                            var ocvSearchedSamePartnum = ocvAlgo.Where(x => x.OcvModelName == ocv.OcvModelName);
                            if (ocvSearchedSamePartnum != null && ocvSearchedSamePartnum.Count() > 0)
                            {
                                ocvAlgo.Remove(ocvSearchedSamePartnum.First());
                            }
                            ocvAlgo.Add(ocv);
                        }
                        else
                        {
                            List<OcvAlgorithm> ocvAlgo = new List<OcvAlgorithm>();
                            ocvAlgo.Add(ocv);
                            this.AlgoMapTable.OcvAlgoPartNumMap.Add(partnum, ocvAlgo);
                        }
                    }
                    // In _algorithms, the first entry with the model algorithm's device name is
                    // removed, and then the model algorithm is appended.
                    var search = _algorithms.Where(s => s.DeviceName == ocv.Algo.DeviceName);
                    if (search != null && search.Count() > 0)
                    {
                        _algorithms.Remove(search.First());
                    }
                    _algorithms.Add(ocv.Algo);
                }
            }
            return true;
        }

        /// <summary>
        /// Checks a device type name in a fixed order and returns the message of the first rule
        /// that fails. The name needs more than one character and no digit first. It may hold only
        /// letters, digits, '-' and '_', as checked by JlibRegex.IsExist. Its first character must
        /// equal algoType, case-sensitively. It may have at most MAX_DEVICENAME_LENGTH characters
        /// and must not end in '-' or '_'. With algoType 'r', 'R-0402' fails the type rule.
        /// algoName is never modified.
        /// </summary>
        public bool IsValidAlgorithmName(ref string algoName, out string errorMsg, char algoType)
        {
            errorMsg = "";

            if (algoName.Length <= 1)
            {
                errorMsg = "Device Type name must be more than 1 character";
                return false;
            }

            int intValue;
            // Int32.TryParse on the single first character succeeds only for a digit, so names
            // starting with 0-9 are rejected here.
            bool ret = Int32.TryParse(algoName[0].ToString(), out intValue);

            if (ret == true)
            {
                errorMsg = "Device Type cannot start with numeric character";
                return false;
            }

            string pattern = "^[a-zA-Z0-9-_]*$";
            if (!(JlibRegex.IsExist(algoName, pattern)))
            {
                errorMsg = "Device Type cannot contain character other than a-z ,0-9, - and _";
                return false;
            }

            if (algoName[0] != algoType)
            {
                errorMsg = "Cannot convert the device type from " + algoType +
                    " to " + algoName[0];
                return false;
            }
            if (algoName.Length > AlgorithmGlobal.MAX_DEVICENAME_LENGTH)
            {
                errorMsg = "Device Type name cannot more than " +
                    AlgorithmGlobal.MAX_DEVICENAME_LENGTH + "characters. Current character length is " +
                    algoName.Length + " characters.";
                return false;
            }
            if (algoName[algoName.Length - 1] == '-' || algoName[algoName.Length - 1] == '_')
            {
                errorMsg = "Device Type cannot end with - or _";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Maps a 1-based child index to a display name and an EFamily, from 1 Presence/Absence to
        /// 8 Ringer. Any other index returns false and leaves both ref arguments unchanged.
        /// </summary>
        public bool GetChildAlgorithmCreationData(int lIndex, ref string algoName, ref EFamily algoFamily)
        {
            switch (lIndex)
            {
                case 1:
                    algoName = "Presence/Absence";
                    algoFamily = EFamily.ePresenceAbsence;
                    break;
                case 2:
                    algoName = "Location";
                    algoFamily = EFamily.eLocation;
                    break;
                case 3:
                    algoName = "Joint";
                    algoFamily = EFamily.eJoint;
                    break;
                case 4:
                    algoName = "Polarity";
                    algoFamily = EFamily.ePolarity;
                    break;
                case 5:
                    algoName = "Barcode";
                    algoFamily = EFamily.EBarCode;
                    break;
                case 6:
                    algoName = "Bridge";
                    algoFamily = EFamily.eBridge;
                    break;
                case 7:
                    algoName = "Paste";
                    algoFamily = EFamily.ePaste;
                    break;
                case 8:
                    algoName = "Ringer";
                    algoFamily = EFamily.eRinger;
                    break;
                default:
                    return false;
            }

            return true;
        }

        public bool IsglobalOcvOption { get => _isglobalOcvOption; set => _isglobalOcvOption = value; }
        public int GlobalOcvOptionIndex { get => _globalOcvOptionIndex; set => _globalOcvOptionIndex = value; }
        /// <summary>
        /// The setters only replace this manager's field. The deserializer is not rebuilt to match,
        /// unlike in LoadDatabase(string).
        /// </summary>
        public List<string> Header { get => _header; set => _header = value; }
        public List<Algorithm> Algorithms { get => _algorithms; set => _algorithms = value; }
        public List<XmlGeneral> OtherXmlList { get => _otherXmlList; set => _otherXmlList = value; }

        /// <summary>
        /// The conflict totals come from the current deserializer, so after LoadDatabase(string)
        /// rebuilds it they are read from the new instance.
        /// </summary>
        public long TotalDeviceConflicts
        {
            get
            {
                return this._algoSerializer.TotalDeviceConflicts;
            }
        }
        public long TotalPartNumConflicts
        {
            get
            {
                return this._algoSerializer.TotalPartNumConflicts;
            }
        }

        /// <summary>
        /// Setting either of these only replaces the field; the deserializer keeps what it was
        /// constructed with.
        /// </summary>
        public AlgoConflictManager AlgoConflictManager { get => _algoConflictManager; set => _algoConflictManager = value; }

        public AlgoMapTable AlgoMapTable { get => _algoMapTable; set => _algoMapTable = value; }

        public string OcvPrefix { get => _ocvPrefix; set => _ocvPrefix = value; }
        public string OcvPostfix { get => _ocvPostfix; set => _ocvPostfix = value; }

        /// <summary>
        /// Re-reads only the device blocks named by the keys of ocvParamValue from the program's
        /// linked dat. A line containing 'DEVICE' starts a block. If its second space-separated
        /// token is a pending name, any AlgoDeviceMap entry for it is removed and the line and its
        /// following lines are deserialized. That continues until the next DEVICE or 'OCVDatabase'
        /// line. Blocks of other devices are skipped, and the values in the dictionary are not
        /// read.
        /// </summary>
        public bool LoadDeviceTypeFromFile(string boardName, Dictionary<string, List<string>> ocvParamValue)
        {
            string plxDatabaseItemPath = RalbeRex.V510.V510Database.Instance.GetLinkedDatabase(boardName);

            // Counts the names still to find. With keys A and B, the count reaches zero at B's
            // DEVICE line, B's own lines are still read, and the next DEVICE or OCVDatabase line
            // ends the loop.
            int ocvDangDeviceTypeSize = ocvParamValue.Keys.Count;

            if (string.IsNullOrWhiteSpace(plxDatabaseItemPath))
            {
                return false;
            }

            if (!System.IO.File.Exists(plxDatabaseItemPath) || ocvParamValue == null)
            {
                return false;
            }

            try
            {
                IEnumerable<string> datLines = System.IO.File.ReadLines(plxDatabaseItemPath);

                bool dangerousOCVDevice = false;

                foreach (string datLine in datLines)
                {
                    if (datLine.Trim() == "")
                    {
                        continue;
                    }

                    if (datLine.Contains("DEVICE"))
                    {
                        if (ocvDangDeviceTypeSize == 0)
                        {
                            break;
                        }

                        dangerousOCVDevice = false;
                        string[] deviceData = datLine.Split(new char[] { ' ' } , StringSplitOptions.RemoveEmptyEntries);

                        if (ocvParamValue.ContainsKey(deviceData[1]))
                        {
                            if (_algoMapTable.AlgoDeviceMap.ContainsKey(deviceData[1]))
                            {
                                Algorithm algo = _algoMapTable.AlgoDeviceMap[deviceData[1]];
                                _algoMapTable.AlgoDeviceMap.Remove(deviceData[1]);
                            }
                            

                            dangerousOCVDevice = true;
                            ocvDangDeviceTypeSize--;
                            if (!_algoSerializer.Deserialize(datLine))
                            {
                                return false;
                            }
                            continue;
                        }  
                    }
                    else if (datLine.Contains("OCVDatabase"))
                    {
                        dangerousOCVDevice = false;
                        if (ocvDangDeviceTypeSize ==0)
                        {
                            break;
                        }
                        continue;
                    }
                    else
                    {
                        if (dangerousOCVDevice)
                        {
                            if (!_algoSerializer.Deserialize(datLine))
                            {
                                return false;
                            }
                        }
                    }
                        
                    
                }
               
                // Commits once after the scan. A rejected line returns false without a commit,
                // while an exception is logged and the method still returns true.
                _algoSerializer.CommitEndOfFile();
            }
            catch (Exception ex)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
            }
            return true;
        }

        /// <summary>
        /// Forwards a raw OCV text and its parameter list to the deserializer for the given
        /// algorithm.
        /// </summary>
        public void  ParseOCVAlgorithm(Algorithm algo ,string rawOcvAlgo ,List<string> ocvParam)
        {
            _algoSerializer.DeserializeOCVAlgorithm(algo, rawOcvAlgo, ocvParam);
        }

        /// <summary>
        /// Attaches or replaces an OCV model on the named device. It updates the device's
        /// OcvAlgorithms, OcvAlgos, OcvAlgoDeviceMap and each part number's OCV list, and swaps the
        /// model's algorithm into _algorithms. Unlike AddOCVIntoDatabase, it replaces an existing
        /// attachment instead of keeping it and leaves AlgoDeviceMap alone. Returns false for an
        /// unknown device or any exception.
        /// </summary>
        public bool AddOCVAlgorithm(string programName, string devName,  OcvAlgorithm ocvAlgo)
        {
            List<string> matchPartnum = new List<string>();
            try
            {
                if (this.AlgoMapTable.AlgoDeviceMap.ContainsKey(devName))
                {
                    Algorithm algo = this.AlgoMapTable.AlgoDeviceMap[devName];
                    matchPartnum = algo.UserPartNum;
                    if (algo.OcvAlgorithms.ContainsKey(ocvAlgo.OcvModelName))
                    {
                        algo.OcvAlgorithms.Remove(ocvAlgo.OcvModelName);
                    }
                    if (this.AlgoMapTable.OcvAlgos.ContainsKey(ocvAlgo.OcvModelName))
                    {
                        this.AlgoMapTable.OcvAlgos.Remove(ocvAlgo.OcvModelName);
                    }
                    if (this.AlgoMapTable.OcvAlgoDeviceMap.ContainsKey(ocvAlgo.OcvModelName))
                    {
                        this.AlgoMapTable.OcvAlgoDeviceMap.Remove(ocvAlgo.OcvModelName);
                    }

                    algo.OcvAlgorithms.Add(ocvAlgo.OcvModelName, ocvAlgo);
                    this.AlgoMapTable.OcvAlgos.Add(ocvAlgo.OcvModelName, ocvAlgo);
                    this.AlgoMapTable.OcvAlgoDeviceMap.Add(ocvAlgo.OcvModelName, ocvAlgo);
                    
                    foreach (string partnum in matchPartnum)
                    {
                        if (this.AlgoMapTable.OcvAlgoPartNumMap.ContainsKey(partnum))
                        {
                            List<OcvAlgorithm> ocvAlgo1 = this.AlgoMapTable.OcvAlgoPartNumMap[partnum];
                            var ocvSearchedSamePartnum = ocvAlgo1.Where(x => x.OcvModelName == ocvAlgo.OcvModelName);
                            if (ocvSearchedSamePartnum != null && ocvSearchedSamePartnum.Count() > 0)
                            {
                                ocvAlgo1.Remove(ocvSearchedSamePartnum.First());
                            }
                            ocvAlgo1.Add(ocvAlgo);
                        }
                        else
                        {
                            List<OcvAlgorithm> ocvAlgo2 = new List<OcvAlgorithm>();
                            ocvAlgo2.Add(ocvAlgo);
                            this.AlgoMapTable.OcvAlgoPartNumMap.Add(partnum, ocvAlgo2);
                        }
                    }
                    var search = _algorithms.Where(s => s.DeviceName == ocvAlgo.Algo.DeviceName);
                    if (search != null && search.Count() > 0)
                    {
                        _algorithms.Remove(search.First());
                    }
                    _algorithms.Add(ocvAlgo.Algo);

                    //load ocv image
                    string databasePath = RalbeRex.V510.V510Database.Instance.GetLinkedDatabase(programName);

                    if (!string.IsNullOrWhiteSpace(databasePath))
                    {

                        string ocvPath = RalbeRex.Application.V510Database.GetOcvModelPathFromDatFilePath(databasePath);

                        bool exist = Directory.Exists(ocvPath);
                        // The lookup returns the ocvAlgo that was just added, so the images land
                        // on the caller's object. As in LoadDatabaseWithAlternate, model.* and
                        // model_0_0.* files in the program's OCV folder are registered under their
                        // file names.
                        if (exist && _algoMapTable.OcvAlgoDeviceMap.ContainsKey(ocvAlgo.OcvModelName))
                        {
                            OcvAlgorithm ocvAlgorithm = _algoMapTable.OcvAlgoDeviceMap[ocvAlgo.OcvModelName];

                            string[] dirs = Directory.GetFiles(ocvPath, ocvAlgorithm.OcvModelName + ".*");
                            string[] ocvDirs = Directory.GetFiles(ocvPath, ocvAlgorithm.OcvModelName + "_0_0.*");
                            foreach (var item in dirs)
                            {
                                ocvAlgorithm.OcvImagePath.Add(Path.GetFileName(item), item);
                            }
                            foreach (var item in ocvDirs)
                            {
                                ocvAlgorithm.OcvImagePath.Add(Path.GetFileName(item), item);
                            }
                        }
                    }

                    return true;
                }

                
                return false;
            }
            catch (Exception)
            {
                return false;

            }
        }

        /// <summary>
        /// Parses the program's .alt file, found beside its linked dat, for one device name.
        /// Returns true whenever the linked path is set, also when no .alt file exists, and false
        /// for a blank path or an exception.
        /// </summary>
        public bool DeserializeAlternateAlgorithm(string programName, string devName)
        {
            try
            {

                string plxFilePath = RalbeRex.V510.V510Database.Instance.GetLinkedDatabase(programName);
                if (!string.IsNullOrWhiteSpace(plxFilePath))
                {

                    string datFileName = System.IO.Path.GetFileNameWithoutExtension(plxFilePath);
                    string altPath = System.IO.Path.GetDirectoryName(plxFilePath) + "\\" + datFileName + ".alt";
                    if (File.Exists(altPath))
                    {
                        FileStream datFs = File.Open(altPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        _algoSerializer.DeserializeAlternateAlgorithm(datFs, devName);
                    }

                    return true;
                }
                return false; 

            }
            catch (Exception)
            {
                return false;

            }
        }

    }
}
