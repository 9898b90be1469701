/*
 * Loads, repairs and saves the application's settings files under fixed folders: the main config,
 * the library config, the feature config, the part library data, a tab-separated algorithm
 * parameter table and the hardware config. A single shared instance sets built-in defaults and
 * then reads the files in a fixed order through _ReadFromFile. A missing or empty file is first
 * written from the current in-memory object and then read, so the defaults reach disk on first
 * run. After a full read, some V510 entries are rebuilt from their root folder, and the main,
 * library and feature configs are written back. Properties expose the loaded objects, Save methods
 * write them back one file at a time, and two generic helpers do the same read-or-create and save
 * for any XML-serializable type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Windows;
using RalbeRex.Library;
using RalbeRex.V510;
using RalbeRex.Utilities;
using RalbeRex.Machine;
using RalbeRex.Algorithm.Enum;

namespace RalbeRex.Application
{
    /// <summary>
    /// Every setting lives in instance fields of the one object returned by Instance. A re-read
    /// assigns newly deserialized objects to those fields, so references a caller took earlier from
    /// the properties keep pointing at the old objects.
    /// </summary>
    public sealed class ConfigReader
    {
        public const string FULL_VLIB_PATH = "c://drarotix/V-Library/";   //Windows used folde slash . We use forward slash to navigate V510 directory.
        /// <summary>
        /// These prefixes are matched with Contains in _ReadPartLibraryData, so an entry that holds
        /// "cad/" or "data/" anywhere in its text is left unchanged there.
        /// </summary>
        public const string CAD_PATH = "cad/";
        public const string DATA_PATH = "data/";
        /// <summary>
        /// Built by the static initializer the first time the type is used. Its constructor reads
        /// and writes every settings file, so the first access to Instance does disk I/O and may
        /// show message boxes.
        /// </summary>
        static readonly ConfigReader _instance = new ConfigReader();
        string _filePath;
        string _libraryFilePath;
        /// <summary>
        /// The remaining settings file locations. Like the two paths above, they are assigned only
        /// in the constructor and stay fixed for the life of the process.
        /// </summary>
        private string _feature_file_path;
        private string _part_library_data_file_path;
        private string _algorithm_params_file_path;
        private string _hardware_config_file_path;

        /// <summary>
        /// Starts as a fresh Config and is replaced by whatever config.xml deserializes to. If
        /// reading fails, it keeps its previous value.
        /// </summary>
        Config _config;
        LibraryConfig _libraryConfig;
        FeaturesConfig _feature_config;
        public static ConfigReader Instance
        {
            get
            {
                return _instance;
            }
        }
        RalbeRex.Library.PartLibraryData _part_library_data;
        
        /// <summary>
        /// Keyed by the lowercased first token of each line of the algorithm params file. Each
        /// value holds one int per name of the matching parameter enum.
        /// </summary>
        Dictionary<string, int[]> _algorithm_params_config = new Dictionary<string, int[]>();

        /// <summary>
        /// Stays null until _ReadHardwareConfig runs; SaveHardwareConfig writes nothing while it is
        /// null.
        /// </summary>
        RalbeRex.Machine.HardwareConfig _hw_config;
        /// <summary>
        /// Defaults are set before reading. A missing or empty file gets them written out, while an
        /// existing file replaces them when it is deserialized.
        /// </summary>
        private ConfigReader()
        {
            this._config = new Config();
            this._libraryConfig = new LibraryConfig();
            // The seed and golden-dat defaults are set here and again in _AssignDefaultSetting,
            // because a loaded library config replaces this object and may carry empty lists.
            this._libraryConfig.SeedLibraryPaths.Add(@"C:\drarotix\jetpower\VisCadGolden");
            this._libraryConfig.GoldenDatFilePaths.Add(@"c:\drarotix\data\PostGoldenDatabase.dat");          // default config
            // Library and V510 entries are filled by Reset from a root folder rather than by
            // setting their fields one by one.
            LibraryPath raw_library = new LibraryPath();
            raw_library.Reset(@"C:\drarotix\jetpower\library\categoryA");
            this._libraryConfig.GoldenLibraryPathsV2.Add(raw_library);
            LibraryPath raw_library_eplex = new LibraryPath();
            raw_library_eplex.Reset(@"C:\drarotix\jetpower\library\MPN");
            this._libraryConfig.GoldenLibraryEplxPaths.Add(raw_library_eplex);
            V510Database v510 = new V510Database();
            v510.Reset(@"c:\drarotix");
            this._libraryConfig.V510Paths.Add(v510);
            this._feature_config = new FeaturesConfig();
            this._part_library_data = new RalbeRex.Library.PartLibraryData();

            this._algorithm_params_config = new System.Collections.Generic.Dictionary<string, int[]>();
            
            this._filePath = @"c:\drarotix\jetpower\config\config.xml";
            this._libraryFilePath = @"c:\drarotix\jetpower\config\libraryConfig.xml";
            this._feature_file_path = @"c:\drarotix\jetpower\config\feature_config.xml";
            this._part_library_data_file_path = @"c:\drarotix\jetpower\data\part_library_data.xml";
            this._algorithm_params_file_path = @"c:\drarotix\jetpower\config\algorithm_params_config.txt";
            this._hardware_config_file_path = @"c:\drarotix\jetpower\config\hardware_config.xml";
            // Must run after every path above is assigned. Read errors are mostly caught inside it
            // and shown in a message box, so a bad file leaves the defaults in place.
            this._ReadFromFile();
            
            // Runs after reading so it sees the loaded lists. It saves the library config every
            // time, even when nothing was added.
            this._AssignDefaultSetting();
        }
        /// <summary>
        /// SaveLibraryConfigToFile has no try/catch, so a write failure here is not caught and
        /// leaves the constructor. For example, a loaded file with an empty SeedLibraryPaths list
        /// gets the single default seed path back.
        /// </summary>
        void _AssignDefaultSetting()
        {
            if (_libraryConfig.SeedLibraryPaths.Count() == 0)
            {
                this._libraryConfig.SeedLibraryPaths.Add(@"C:\drarotix\jetpower\VisCadGolden");
            }
            if (_libraryConfig.GoldenDatFilePaths.Count() == 0)
            {
                this._libraryConfig.GoldenDatFilePaths.Add(@"c:\drarotix\data\PostGoldenDatabase.dat");          // default config
            }
            this.SaveLibraryConfigToFile();
        }
        /// <summary>
        /// Public entry point that reruns the whole read sequence. Any file missing on disk is
        /// rewritten from the object currently in memory, which may hold changes made since
        /// startup.
        /// </summary>
        public void CallReadFromFile()
        {
            _ReadFromFile();
        }
        /// <summary>
        /// Files are read in this order: main config, library config, feature config, part library
        /// data, algorithm params, hardware config. A failure in the first two is caught here and
        /// returns; the other four return false, which also ends this method. Only when all six
        /// succeed are the V510 entries repaired and the main, library and feature configs
        /// rewritten.
        /// </summary>
        void _ReadFromFile()
        {
            try
            {
                if (File.Exists(_filePath))
                {
                    // ReadLines counts lines lazily. A count of zero occurs only for a zero-length
                    // file, because a file holding just a newline yields one empty line.
                    int iLength = File.ReadLines(_filePath).Count();
                    if (iLength == 0)
                    {
                        // An empty file gets the current _config written over it. The block after
                        // this one is not an else, so the freshly written file is then
                        // deserialized straight away.
                        string sPath = Path.GetDirectoryName(_filePath);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.Config));
                        using (TextWriter writer = new StreamWriter(_filePath))
                        {
                            serializer.Serialize(writer, _config);
                        }
                    }
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.Config));
                        using (FileStream fs = new FileStream(_filePath, FileMode.Open, System.IO.FileAccess.ReadWrite))
                        {
                            // With XmlResolver set to null, the reader does not resolve external
                            // DTDs or entities named in the file.
                            using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                            {
                                // If deserializing throws, control reaches the outer catch before
                                // this assignment, so _config keeps its prior value.
                                this._config = (RalbeRex.Application.Config)serializer.Deserialize(reader);
                                reader.Close();
                            }
                        }
                    }
                }
                else
                {
                    //create a config with default values and save it
                    try
                    {
                        // The folder is created first because StreamWriter does not create missing
                        // directories.
                        string sPath = Path.GetDirectoryName(_filePath);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.Config));
                        using (TextWriter writer = new StreamWriter(_filePath))
                        {
                            serializer.Serialize(writer, _config);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed write of the default file is swallowed, so reading goes on to
                        // the library config.
                        string Temp = ex.Message;
                    }
                }
            }
            catch (Exception ec)
            {
                // Returning here skips every later file, the V510 repair and the final saves.
                MessageBox.Show("Error reading config file: " + ec.Message);
                return;
            }
            try
            {
                
                if (File.Exists(_libraryFilePath))
                {
                    int iLength = File.ReadLines(_libraryFilePath).Count();
                    if (iLength == 0)
                    {
                        string sPath = Path.GetDirectoryName(_libraryFilePath);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.LibraryConfig));
                        using (TextWriter writer = new StreamWriter(_libraryFilePath))
                        {
                            serializer.Serialize(writer, _libraryConfig);
                        }
                    }
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.LibraryConfig));
                        using (FileStream fs = new FileStream(_libraryFilePath, FileMode.Open, System.IO.FileAccess.ReadWrite))
                        {
                            using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                            {
                                // Migrade and AddEplxGoldenLibraryPath run on the freshly loaded
                                // object before anything else uses it. Neither runs when the file
                                // was missing, so the constructor's defaults are written as they
                                // are.
                                this._libraryConfig = (RalbeRex.Library.LibraryConfig)serializer.Deserialize(reader);
                                reader.Close();
                                this._libraryConfig.Migrade();
                                this._libraryConfig.AddEplxGoldenLibraryPath();
                            }
                        }
                    }
                }
                else
                {
                    //create a config with default values and save it
                    try
                    {
                        string sPath = Path.GetDirectoryName(_libraryFilePath);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.LibraryConfig));
                        using (TextWriter writer = new StreamWriter(_libraryFilePath))
                        {
                            serializer.Serialize(writer, _libraryConfig);
                        }
                    }
                    catch (Exception ex)
                    {
                        string Temp = ex.Message;
                    }
                }
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error reading library config file: " + ec.Message);
                return;
            }
            //feature-config file
            if(!_ReadFeatureConfig())
            {
                return;
            }
            if (!_ReadPartLibraryData())
            {
                return;
            }

            if (!_ReadAlgorithmParamsConfig())
                return;
            if (!_ReadHardwareConfig())
                return;            

            // no actvie V510 dir
            if (_config.ActiveV510Path.AlgorithmImage == string.Empty || _config.ActiveV510Path.OcrModelFolder == string.Empty)
            {
                _config.ActiveV510Path.Reset(_config.ActiveV510Path.RootFolder);
            }
            // For library V510 entries, the test is on OcvModelFolder and AlgorithmImage. An entry
            // with both empty gets Reset twice with the same root.
            foreach (V510Database v510 in _libraryConfig.V510Paths)
            {
                if (v510.OcvModelFolder == string.Empty)
                {
                    v510.Reset(v510.RootFolder);
                }

                if (v510.AlgorithmImage == string.Empty)
                {
                    v510.Reset(v510.RootFolder);
                }
            }
           
            // Writes the main and library configs back, so Migrade results, added defaults and the
            // path repairs reach disk. Errors here are swallowed.
            try
            {
                string sPath = Path.GetDirectoryName(_filePath);
                System.IO.Directory.CreateDirectory(sPath);
                XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.Config));
                using (TextWriter writer = new StreamWriter(_filePath))
                {
                    serializer.Serialize(writer, _config);
                }
            }
            catch (Exception ex)
            {
                string Temp = ex.Message;
            }
            try
            {
                string sPath = Path.GetDirectoryName(_libraryFilePath);
                System.IO.Directory.CreateDirectory(sPath);
                XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.LibraryConfig));
                using (TextWriter writer = new StreamWriter(_libraryFilePath))
                {
                    serializer.Serialize(writer, _libraryConfig);
                }
            }
            catch (Exception ex)
            {
                string Temp = ex.Message;
            }
            // This is where a feature config migrated from the old file name is first written to
            // the new path.
            SaveFeatureConfig();
            

        }
        /// <summary>
        /// Shows a message and returns false on any error, which stops _ReadFromFile before the
        /// part library data is read.
        /// </summary>
        private bool _ReadFeatureConfig()
        {
            try
            {
                // Older file name. It is read only while the new file does not exist yet.
                const string csOldFacFile = @"c:\drarotix\jetpower\config\featureConfig.xml";
                if (File.Exists(csOldFacFile) && !File.Exists(_feature_file_path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.FeaturesConfig));
                    using (FileStream fs = new FileStream(csOldFacFile, FileMode.Open, System.IO.FileAccess.ReadWrite))
                    {
                        using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                        {
                            this._feature_config = (RalbeRex.Application.FeaturesConfig)serializer.Deserialize(reader);
                        }
                    }
                }
                else 
                if (File.Exists(_feature_file_path))
                {
                    int iLength = File.ReadLines(_feature_file_path).Count();
                    if (iLength == 0)
                    {
                        string sPath = Path.GetDirectoryName(_feature_file_path);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.FeaturesConfig));
                        using (TextWriter writer = new StreamWriter(_feature_file_path))
                        {
                            serializer.Serialize(writer, this._feature_config);
                        }
                    }
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.FeaturesConfig));
                        using (FileStream fs = new FileStream(_feature_file_path, FileMode.Open, System.IO.FileAccess.ReadWrite))
                        {
                            using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                            {
                                this._feature_config = (RalbeRex.Application.FeaturesConfig)serializer.Deserialize(reader);
                            }
                        }
                    }
                }
                else
                {
                    //create a config and save it
                    string sPath = Path.GetDirectoryName(_feature_file_path);
                    // With neither the old nor the new file present, the in-memory defaults are
                    // written to the new path.
                    System.IO.Directory.CreateDirectory(sPath);
                    XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.FeaturesConfig));
                    using (TextWriter writer = new StreamWriter(_feature_file_path))
                    {
                        serializer.Serialize(writer, this._feature_config);
                    }
                }               

                // The old file is deleted after any successful branch, including when the new file
                // already existed. The migrated content reaches the new path only when
                // SaveFeatureConfig runs at the end of _ReadFromFile.
                if (File.Exists(csOldFacFile))
                    File.Delete(csOldFacFile);

                return true;
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error reading feature config file: " + ec.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the part library data and then normalizes it: unprefixed library entries get the
        /// "cad/" or "data/" prefix or are dropped, family names are upper-cased, and the Families
        /// list is extended.
        /// </summary>
        private bool _ReadPartLibraryData()
        {
            try
            {
                if (File.Exists(_part_library_data_file_path))
                {
                    int iLength = File.ReadLines(_part_library_data_file_path).Count();
                    if (iLength == 0)
                    {
                        string sPath = Path.GetDirectoryName(_part_library_data_file_path);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.PartLibraryData));
                        using (TextWriter writer = new StreamWriter(_part_library_data_file_path))
                        {
                            serializer.Serialize(writer, this._part_library_data);
                        }
                    }
                    {
                        using (FileStream fs = new FileStream(_part_library_data_file_path, FileMode.Open, System.IO.FileAccess.ReadWrite))
                        {
                            // A zero-length stream is skipped and the in-memory data is kept.
                            if (fs.Length > 0)
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.PartLibraryData));
                                using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                                {
                                    this._part_library_data = (RalbeRex.Library.PartLibraryData)serializer.Deserialize(reader);
                                    if (this._part_library_data != null && this._part_library_data.Libraries != null)
                                    {
                                        // Iterates backwards so that RemoveAt does not shift
                                        // entries not yet visited.
                                        for (int i = this._part_library_data.Libraries.Count - 1; i >= 0; i--)
                                        {
                                            bool exist = false;
                                            // An entry that already contains a prefix keeps its
                                            // Library value; only its Family is upper-cased.
                                            exist = this._part_library_data.Libraries[i].Library.Contains(ConfigReader.CAD_PATH) ||
                                                this._part_library_data.Libraries[i].Library.Contains(ConfigReader.DATA_PATH);
                                            string value = this._part_library_data.Libraries[i].Library;
                                            if (exist == false)
                                            {
                                                // Take an entry "part.xml": if FULL_CAD_PATH plus
                                                // "part.xml" exists, it becomes "cad/part.xml";
                                                // otherwise, if the data location has it, it becomes
                                                // "data/part.xml"; otherwise it is removed. The CAD
                                                // location wins when both exist.
                                                value = File.Exists
                                                    (V510General.FULL_CAD_PATH + this._part_library_data.Libraries[i].Library) ?
                                                    ConfigReader.CAD_PATH + this._part_library_data.Libraries[i].Library:
                                                    File.Exists(V510General.FULL_DATA_PATH + _part_library_data.Libraries[i].Library) ?
                                                    ConfigReader.DATA_PATH + this._part_library_data.Libraries[i].Library: null    ;
                                                if (value == null)
                                                {
                                                    this._part_library_data.Libraries.RemoveAt(i);
                                                    continue;
                                                }
                                            }
                                            this._part_library_data.Libraries[i].Library = value;
                                            // Family is upper-cased when present; a null Family
                                            // is kept as null.
                                            this._part_library_data.Libraries[i].Family = this._part_library_data.Libraries[i].Family?.ToUpper();
                                        }
                                    }
                                    // Each distinct non-blank family is added in upper case unless
                                    // Families already holds it in any letter case. For example,
                                    // an entry family "Res" becomes "RES" above and is not added
                                    // when Families contains "res".
                                    if (this._part_library_data.Libraries.Count > 0)
                                    {
                                        if (this._part_library_data.Libraries.Any(x => !string.IsNullOrWhiteSpace(x.Family)))
                                        {
                                            var families = _part_library_data.Libraries.Select(x => x.Family).Distinct().ToList();
                                            foreach (var family in families)
                                            {
                                                if (!string.IsNullOrWhiteSpace(family))
                                                {
                                                    if (!this._part_library_data.Families.Any(x => x.ToLower() == family.ToLower()))
                                                        this._part_library_data.Families.Add(family.ToUpper());
                                                }
                                            }
                                        }
                                    }
                                    // Removes one empty-string entry from Families if present;
                                    // whitespace-only entries stay.
                                    this._part_library_data.Families.Remove(string.Empty);
                                }
                            }
                        }
                    }
                }
                else
                {
                    //create a config and save it
                    try
                    {
                        string sPath = Path.GetDirectoryName(_part_library_data_file_path);
                        System.IO.Directory.CreateDirectory(sPath);
                        XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.PartLibraryData));
                        using (TextWriter writer = new StreamWriter(_part_library_data_file_path))
                        {
                            serializer.Serialize(writer, this._part_library_data);
                        }
                    }
                    catch (Exception ex)
                    {
                        GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                    }
                }
                return true;
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error reading part library data file: " + ec.Message);
                return false;
            }
        }
        /// <summary>
        /// Parses one parameter array per non-blank line: a key token followed by either ALL or
        /// integers. Returns false after showing a message on any parse or I/O error, which stops
        /// _ReadFromFile before the hardware config is read.
        /// </summary>
        private bool _ReadAlgorithmParamsConfig()
        {
            try
            {
                // Cleared in place, so callers holding this dictionary see it refilled, and a
                // re-read cannot collide with keys from the previous read.
                _algorithm_params_config.Clear();
                if (!File.Exists(_algorithm_params_file_path))
                {
                    try
                    {
                        // A missing file is created holding five lines, keyed s, c, r, u and b,
                        // each followed by ALL. They are written by one WriteLine with embedded
                        // newlines.
                        using (FileStream fs = new FileStream(_algorithm_params_file_path, FileMode.Create))
                        {
                            using (StreamWriter sw = new StreamWriter(fs))
                            {
                                sw.WriteLine("s\tALL\nc\tALL\nr\tALL\nu\tALL\nb\tALL");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
                // Checked again because the create attempt above may have failed.
                if (File.Exists(_algorithm_params_file_path))
                {
                    var enumerable = File.ReadLines(_algorithm_params_file_path);
                    // An existing but empty file gets the same default text and is enumerated
                    // again.
                    if (enumerable.Count() == 0)
                    {
                        using (FileStream fs = new FileStream(_algorithm_params_file_path, FileMode.Create))
                        {
                            using (StreamWriter sw = new StreamWriter(fs))
                            {
                                sw.WriteLine("s\tALL\nc\tALL\nr\tALL\nu\tALL\nb\tALL");
                            }
                        }
                        enumerable = File.ReadLines(_algorithm_params_file_path);
                    }
                    foreach (var line in enumerable)
                    {
                        if (line.Trim() != "")
                        {
                            // Tabs and spaces both separate tokens, and runs of them collapse. For
                            // example, "U 1\t0  1" gives the tokens U, 1, 0, 1 and the key u.
                            string[] tokens = line.Split(new char[] { '\t', ' ' },
                                                                         StringSplitOptions.RemoveEmptyEntries);
                            int[] arr;

                            // Array size: s uses the SParamaters name count, u uses UParamaters,
                            // and b, c, r and any other key use CRBParamaters.
                            switch (tokens[0].ToLower())
                            {
                                case "s":
                                    arr = new int[System.Enum.GetNames(typeof(SParamaters)).Length];
                                    break;

                                case "u":
                                    arr = new int[System.Enum.GetNames(typeof(UParamaters)).Length];
                                    break;

                                case "b":
                                    arr = new int[System.Enum.GetNames(typeof(CRBParamaters)).Length];
                                    break;

                                default:
                                    arr = new int[System.Enum.GetNames(typeof(CRBParamaters)).Length];
                                    break;
                            }

                            // ALL is matched case-sensitively, unlike the key. It sets every entry
                            // to 1, and any further tokens are ignored.
                            if (tokens[1].Equals("ALL"))
                            {
                                for (int i = 0; i < arr.Length; i++)
                                {
                                    arr[i] = 1;
                                }
                            }
                            else
                            {
                                // Tokens map to positions from the start. With tokens u, 1, 0, 1
                                // you get arr[0]=1, arr[1]=0, arr[2]=1, and the rest stay 0.
                                // Tokens past the array length are ignored. A non-integer token,
                                // or a line with only a key, throws and ends the read with false.
                                for (int i = 1; i < tokens.Length; i++)
                                {
                                    if (i <= arr.Length)
                                    {
                                        arr[i - 1] = Convert.ToInt32(tokens[i]);
                                    }
                                }
                            }


                            // Applied after both branches, so ALL lines get these zeros too: b
                            // clears indices 19 and 20, and c and r clear index 20. Arrays for
                            // these keys must have at least 21 entries.
                            switch (tokens[0].ToLower())
                            {
                                case "b":
                                    arr[19] = 0;
                                    arr[20] = 0;
                                    break;
                                case "c":
                                case "r":
                                    arr[20] = 0;
                                    break;
                            }

                            // Add throws on a repeated key, such as two s lines. The outer catch
                            // turns that into a message and false.
                            _algorithm_params_config.Add(tokens[0].ToLower(), arr);
                        }
                    }
                }
                return true;
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error reading algorithm params config file: " + ec.Message);

                return false;
            }
        }

        /// <summary>
        /// No try/catch and no directory creation, so write errors reach the caller.
        /// </summary>
        public void SaveToFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.Config));
            using (TextWriter writer = new StreamWriter(_filePath))
            {
                serializer.Serialize(writer, _config);
            }
        }
        /// <summary>
        /// Like SaveToFile, errors reach the caller. The constructor depends on this through
        /// _AssignDefaultSetting.
        /// </summary>
        public void SaveLibraryConfigToFile()
        {
            
            XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.LibraryConfig));
            using (TextWriter writer = new StreamWriter(_libraryFilePath))
            {
                serializer.Serialize(writer, _libraryConfig);
            }
        }

        /// <summary>
        /// Unlike the two saves above, it creates the folder first and shows errors in a message
        /// box instead of throwing.
        /// </summary>
        public void SaveFeatureConfig()
        {
            try
            {
                string sPath = Path.GetDirectoryName(_feature_file_path);
                System.IO.Directory.CreateDirectory(sPath);
                XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Application.FeaturesConfig));
                using (TextWriter writer = new StreamWriter(_feature_file_path))
                {
                    serializer.Serialize(writer, this._feature_config);
                }
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error writting feature config file: " + ec.Message);
            }
        }
        /// <summary>
        /// FileMode.Create truncates an existing file before writing. Errors are logged, not
        /// thrown.
        /// </summary>
        public void SavePartLibraryDataFile()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Library.PartLibraryData));
                using (FileStream writer = new FileStream(_part_library_data_file_path, FileMode.Create, System.IO.FileAccess.Write))
                {
                    using (TextWriter tw = new StreamWriter(writer))
                    {
                        serializer.Serialize(tw, this._part_library_data);
                    }
                }
            }
            catch(Exception e)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(e);
            }
        }

        /// <summary>
        /// Writes one line per key: the key, then each value separated by tabs. For example, u with
        /// {1,0,1} gives u\t1\t0\t1. ALL is never written, so a re-read takes the numeric branch.
        /// The file is deleted first, so opening in append mode starts from an empty file.
        /// </summary>
        public void SaveAlgorithmParamsConfig()
        {
            try
            {
                if (File.Exists(_algorithm_params_file_path))
                {
                    File.Delete(_algorithm_params_file_path);
                }

                using (StreamWriter file = new StreamWriter(_algorithm_params_file_path, true))
                {
                    foreach (var item in _algorithm_params_config)
                    {
                        string line = item.Key;

                        foreach (var value in item.Value)
                        {
                            line += "\t" + value;
                        }

                        file.WriteLine(line);
                    }
                }
            }
            catch (Exception e)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(e);
            }
            
        }

        /// <summary>
        /// Each setter swaps the object without writing anything; the matching Save method must be
        /// called to persist it.
        /// </summary>
        public Config Config
        {
            get { return _config; }
            set { _config = value; }
        }
        public LibraryConfig LibraryConfig
        {
            get { return _libraryConfig; }
            set { _libraryConfig = value; }
        }
        public FeaturesConfig FeaturesConfig
        {
            get { return _feature_config; }
            set { _feature_config = value; }
        }
        public RalbeRex.Library.PartLibraryData PartLibraryData
        {
            get { return _part_library_data; }
            set { _part_library_data = value; }
        }
        /// <summary>
        /// After this setter is used, a later _ReadAlgorithmParamsConfig clears and refills the
        /// assigned dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int[]> AlgorithmParamsConfig
        {
            get { return _algorithm_params_config; }
            set { _algorithm_params_config = value; }
        }

        public RalbeRex.Machine.HardwareConfig HardwareConfig
        {
            get { return _hw_config; }
            set { _hw_config = value; }
        }

        /// <summary>
        /// Starts from a new HardwareConfig, then fills it from the file or from defaults. On every
        /// success path, lanes 1 and 2 are added when absent.
        /// </summary>
        public bool _ReadHardwareConfig()
        {
            try
            {
                this._hw_config = new HardwareConfig();
                if (File.Exists(_hardware_config_file_path))
                {
                    int iLength = File.ReadLines(_hardware_config_file_path).Count();
                    if (iLength == 0)
                    {
                        this._hw_config.hardware_config.Add(new MachineLane(1));
                        this._hw_config.hardware_config.Add(new MachineLane(2));

                        int x_min = 0, y_min = 0, x_max = 0, y_max = 0;
                        // The call fills x min, x max, y min and y max through its ref arguments,
                        // in that order. Only when it returns true is lane 1 placed. For example,
                        // x 0..500 and y 0..300 put in_position and right_stopper at (500,300) and
                        // left_stopper at (500,0).
                        if (FileReader.XYParmsReader_GetLimits(ref x_min, ref x_max, ref y_min, ref y_max))
                        {
                            int lane_1_index = this._hw_config.hardware_config.FindIndex(x => x.lane_no == 1);
                            if (lane_1_index != -1)
                            {
                                this._hw_config.hardware_config[lane_1_index].in_position.X = x_max;
                                this._hw_config.hardware_config[lane_1_index].in_position.Y = y_max;
                                this._hw_config.hardware_config[lane_1_index].left_stopper.X = x_max;
                                // The left stopper's Y takes the y minimum, unlike the
                                // other positions which use the y maximum.
                                this._hw_config.hardware_config[lane_1_index].left_stopper.Y = y_min;
                                this._hw_config.hardware_config[lane_1_index].right_stopper.X = x_max;
                                this._hw_config.hardware_config[lane_1_index].right_stopper.Y = y_max;
                            }
                        }
                        // Saved before the block below, so that block reads these defaults back
                        // from disk.
                        SaveHardwareConfig();
                    }
                    {
                        using (FileStream fs = new FileStream(_hardware_config_file_path, FileMode.Open, System.IO.FileAccess.ReadWrite))
                        {
                            // If the save above failed and only logged, the file can still be zero
                            // bytes. In that case this check keeps the in-memory defaults.
                            if (fs.Length > 0)
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Machine.HardwareConfig));
                                using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                                {
                                    this._hw_config = (RalbeRex.Machine.HardwareConfig)serializer.Deserialize(reader);
                                }
                            }
                        }
                        // Files lacking lane 1 or lane 2 get a default lane appended. The change
                        // stays in memory until SaveHardwareConfig runs.
                        if (!this._hw_config.IsLaneExists(1))
                        {
                            this._hw_config.hardware_config.Add(new MachineLane(1));
                        }
                        if (!_hw_config.IsLaneExists(2))
                        {
                            this._hw_config.hardware_config.Add(new MachineLane(2));
                        }
                    }

                    
                }
                else
                {
                    // A missing file is handled like an empty one: two default lanes, lane 1
                    // placed from the limits, then saved.
                    this._hw_config.hardware_config.Add(new MachineLane(1));
                    this._hw_config.hardware_config.Add(new MachineLane(2));

                    int x_min = 0, y_min = 0, x_max = 0, y_max = 0;
                    if(FileReader.XYParmsReader_GetLimits(ref x_min, ref x_max, ref y_min, ref y_max))
                    {
                        int lane_1_index = this._hw_config.hardware_config.FindIndex(x => x.lane_no == 1);
                        if (lane_1_index != -1)
                        {
                            this._hw_config.hardware_config[lane_1_index].in_position.X = x_max;
                            this._hw_config.hardware_config[lane_1_index].in_position.Y = y_max;
                            this._hw_config.hardware_config[lane_1_index].left_stopper.X = x_max;
                            this._hw_config.hardware_config[lane_1_index].left_stopper.Y = y_min;
                            this._hw_config.hardware_config[lane_1_index].right_stopper.X = x_max;
                            this._hw_config.hardware_config[lane_1_index].right_stopper.Y = y_max;
                        }
                    }
                    SaveHardwareConfig();
                }
                return true;
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error reading hardware config file: " + ec.Message);

                return false;
            }
        }

        /// <summary>
        /// Writes nothing while the hardware config is null. Errors are logged rather than thrown.
        /// </summary>
        public void SaveHardwareConfig()
        {
            try
            {
                if(this._hw_config != null)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RalbeRex.Machine.HardwareConfig));
                    using (TextWriter writer = new StreamWriter(this._hardware_config_file_path))
                    {
                        serializer.Serialize(writer, _hw_config);
                    }
                }
            }
            catch (Exception e)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(e);
            }
        }

        /// <summary>
        /// T needs a public parameterless constructor, both for the default instance and for
        /// XmlSerializer; CreateInstance runs before the try, so a failure there reaches the
        /// caller. A missing or empty file gets the default written first. Any later error shows
        /// the full exception text and returns the default instance.
        /// </summary>
        public T ReadConfig<T>(string path)
        {
            T target = (T)Activator.CreateInstance(typeof(T));
            try
            {
                if (File.Exists(path))
                {
                    int iLength = File.ReadLines(path).Count();
                    if (iLength == 0)
                    {
                        string sPath = Path.GetDirectoryName(path);
                        if (!Directory.Exists(sPath))
                        {
                            Directory.CreateDirectory(sPath);
                        }
                        XmlSerializer serializer = new XmlSerializer(typeof(T));
                        using (TextWriter writer = new StreamWriter(path))
                        {
                            serializer.Serialize(writer, target);
                        }
                    }
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(T));
                        using (FileStream fs = new FileStream(path, FileMode.Open, System.IO.FileAccess.ReadWrite))
                        {
                            using (XmlReader reader = new XmlTextReader(fs) { XmlResolver = null })
                            {
                                target = (T)serializer.Deserialize(reader);
                            }
                        }
                    }
                }
                else
                {
                    //create a config and save it
                    string sPath = Path.GetDirectoryName(path);
                    if (!Directory.Exists(sPath))
                    {
                        Directory.CreateDirectory(sPath);
                    }
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (TextWriter writer = new StreamWriter(path))
                    {
                        serializer.Serialize(writer, target);
                    }
                }
                return target;
            }
            catch (Exception ec)
            {
                MessageBox.Show("Error reading file: " + ec.ToString());
                return target;
            }
        }

        /// <summary>
        /// Does not create the folder. Errors are logged rather than thrown, so the caller is not
        /// told whether the write succeeded.
        /// </summary>
        public void SaveConfig<T>(string path, T obj)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (TextWriter writer = new StreamWriter(path))
                {
                    serializer.Serialize(writer, obj);
                }
            }
            catch (Exception e)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(e);
            }
        }
    }
}
