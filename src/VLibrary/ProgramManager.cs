using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using RalbeRex.Application;
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using RalbeRex.V510;

namespace RalbeRex.VLibrary
{
    /// <summary>
    /// Manager class to handle features library of a program
    /// </summary>
    public class ProgramManager
    {
        /// <summary>
        /// Holds the mapping of all libraries used for program backup
        /// </summary>
        private Dictionary<ProgramFeatureMode, FeatureLibrary> _feature_map_table;

        /// <summary>
        /// Name of the program
        /// </summary>
        private string _program_name;

        /// <summary>
        /// Name and Full Path of the database the program stays with
        /// </summary>
        private string _database_name;
        private string _database_full_name;

        /// <summary>
        /// List of CAD files of the specific program
        /// </summary>
        private IEnumerable<string> _cad_files;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="m_program_name">Program name of the library items</param>
        public ProgramManager(string m_program_name)
        {
            _feature_map_table = new Dictionary<ProgramFeatureMode, FeatureLibrary>();

            // _program_name must be set before enumerating files and before _UpdateDatabaseLink,
            // which both read it.
            _program_name = m_program_name;
            // The pattern "name.*" matches only files whose base name is exactly the program name,
            // so "name_block.skip" is not picked up here and is added separately in
            // _AddProgramFiles.
            _cad_files = Directory.EnumerateFiles(V510General.FULL_CAD_PATH, _program_name + ".*");

            //Update the Database Link of a program
            _UpdateDatabaseLink();

            // The database link must be resolved first, because the OCI and CPM loaders only look
            // for files when _database_name is non-empty.
            AddFeatureLibrary(Enum.GetValues(typeof(ProgramFeatureMode)).Cast<ProgramFeatureMode>().ToList());
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="m_program_name">Program name of the library items</param>
        /// <param name="features">Features flags for library</param>
        public ProgramManager(string m_program_name, List<ProgramFeatureMode> features)
        {
            _feature_map_table = new Dictionary<ProgramFeatureMode, FeatureLibrary>();

            _program_name = m_program_name;
            _cad_files = Directory.EnumerateFiles(V510General.FULL_CAD_PATH, _program_name + ".*");

            //Update the Database Link of a program
            _UpdateDatabaseLink();

            // Only the listed features get a library; GetFeatureLibrary returns null for the rest.
            AddFeatureLibrary(features);
        }

        /// <summary>
        /// Add libraries to the class
        /// </summary>
        /// <param name="features">List of features to add</param>
        public void AddFeatureLibrary(List<ProgramFeatureMode> features)
        {
            foreach (var each in features)
            {
                // Adding a feature that is already present rebuilds its library and replaces the
                // old entry.
                AddFeatureFiles(each);
            }
        }

        /// <summary>
        /// Remove library from the class, given said library already exist
        /// </summary>
        /// <param name="features">List of features to remove</param>
        public void RemoveFeatureLibrary(ObservableCollection<ProgramFeatureMode> features)
        {
            foreach (var each in features)
            {
                RemoveFeatureFiles(each);
            }
        }

        /// <summary>
        /// Get a feature library by its feature specified
        /// </summary>
        /// <param name="feature">Program Feature</param>
        /// <returns>FeatureLibrary requested, null if not found</returns>
        public FeatureLibrary GetFeatureLibrary(ProgramFeatureMode feature)
        {
            if (_feature_map_table.ContainsKey(feature))
            {
                return _feature_map_table[feature];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Add the files of a feature to the class
        /// </summary>
        /// <param name="feature">Feature to add</param>
        public void AddFeatureFiles(ProgramFeatureMode feature)
        {
            // Each loader catches and logs its own exceptions, so a failing feature is left out of
            // the table, or keeps its previous entry, instead of aborting the others.
            switch (feature)
            {
                case ProgramFeatureMode.Program:
                    _AddProgramFiles();
                    break;
                case ProgramFeatureMode.OCI:
                    _AddOCIFiles();
                    break;
                case ProgramFeatureMode.Unpop:
                    _AddUnpopFiles();
                    break;
                case ProgramFeatureMode.CPM:
                    _AddCPMFiles();
                    break;
                case ProgramFeatureMode.ZHeight:
                    _AddZHeightFiles();
                    break;
                case ProgramFeatureMode.SideCamera:
                    _AddSideCameraFiles();
                    break;
                case ProgramFeatureMode.CustomLocation:
                    _AddCustomLocationFiles();
                    break;
                case ProgramFeatureMode.CenterPin:
                    _AddCenterPinFiles();
                    break;
                // Unhandled feature values are ignored without logging.
                default:
                    break;
            }
        }

        /// <summary>
        /// Remove the files of a feature from the class, if present
        /// </summary>
        /// <param name="feature">Feature to remove</param>
        public void RemoveFeatureFiles(ProgramFeatureMode feature)
        {
            if (_feature_map_table.ContainsKey(feature))
            {
                _feature_map_table.Remove(feature);
            }
        }

        /// <summary>
        /// Get the latest (most recent) date from the time of last modified
        /// </summary>
        /// <returns>Latest date found from all libraries</returns>
        public DateTime? GetLastModifiedDate()
        {
            // The max is taken over every library, including ones with no files, as long as at
            // least one library holds a file; an empty table or all-empty libraries give null.
            if (_feature_map_table.Any(x => x.Value.feature_model.file_collection.Count > 0))
            {
                return _feature_map_table.Max(x => x.Value.last_update);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get the name of the database this program is linked to
        /// </summary>
        public string GetProgramDatabaseName()
        {
            // Empty string, never null, when no valid database link was found.
            return _database_full_name;
        }

        /// <summary>
        /// Update the link to the database a program is referenced with
        /// </summary>
        private void _UpdateDatabaseLink()
        {
            string program_db_name = RalbeRex.V510.V510Database.Instance.GetLinkedDatabase(_program_name);
            // Both names are reset first, so a stale link never survives a refresh that finds
            // nothing.
            _database_name = string.Empty;
            _database_full_name = string.Empty;
            // The link is accepted only if a ".datj" file with that name exists under the CPI
            // path; otherwise the program is treated as unlinked.
            if (!string.IsNullOrWhiteSpace(program_db_name) && File.Exists(Path.ChangeExtension(Path.Combine(V510General.FULL_CPI_PATH, program_db_name), "datj")))
            {
                // The full name keeps the path relative to the CPI root, while _database_name is
                // only the bare file name used to build feature folder paths.
                _database_full_name = V510General.TrimStartOfAPath(program_db_name, V510General.FULL_CPI_PATH);
                _database_name = Path.GetFileNameWithoutExtension(program_db_name);
            }
        }

        /// <summary>
        /// Add a feature to the class
        /// </summary>
        /// <param name="flib">Feature library to add</param>
        /// <param name="feature">specified feature (check corresponding files)</param>
        private void _UpdateFeatureData(FeatureLibrary flib, ProgramFeatureMode feature)
        {
            // The feature must be set on the model before RefreshFeature so the refresh works
            // against the right feature.
            flib.feature_model.feature = feature;
            flib.RefreshFeature();
            if (_feature_map_table.ContainsKey(feature))
            {
                // Replaces rather than merges, so files from an earlier load of this feature are
                // dropped.
                _feature_map_table[feature] = flib;
            }
            else
            {
                _feature_map_table.Add(feature, flib);
            }
        }

        /// <summary>
        /// Add program related files that defines how the machine operates
        /// </summary>
        private void _AddProgramFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;
            
                foreach (var file_path in _cad_files)
                {
                    // Extensions are lower-cased so matching is case-insensitive;
                    // Path.GetExtension keeps only the last dot, e.g. "a.block_skip" gives
                    // ".block_skip".
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".pls":
                        case ".plx":
                        case ".skip":
                        case ".fid":
                        case ".home":
                        case ".epad":
                        case ".epin":       
                        case ".eplx":
                        case ".emask":
                        case ".empn":
                        case ".ehole":
                        case ".epth":
                        case ".bss":
                        case ".block_skip":
                        case ".global":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }

                //Get the block skip file location
                string tmp_block_path = Path.Combine(V510General.FULL_CAD_PATH, _program_name + "_block.skip");
                // "name_block.skip" would not match the "name.*" scan, so it is checked for by
                // exact path.
                if (File.Exists(tmp_block_path))
                {
                    file_collection.Add(new FeatureFileViewModel(tmp_block_path, true));
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.Program);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that controls the OCI operation
        /// </summary>
        private void _AddOCIFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                //Get the actual Database DEVICES file
                if(!string.IsNullOrWhiteSpace(_database_name))
                {
                    // Only the top level of the database folder is taken; subfolders are not
                    // searched.
                    var db_device_path = Path.Combine("C:\\cpi\\AOCIdb", _database_name);
                    if (Directory.Exists(db_device_path))
                    {
                        DirectoryInfo di = new DirectoryInfo(db_device_path);
                        FileInfo[] fi_arr = di.GetFiles();
                        foreach (FileInfo file in fi_arr)
                        {
                            file_collection.Add(new FeatureFileViewModel(file.FullName, true));
                        }
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.OCI);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that controls the unpop operation
        /// </summary>
        private void _AddUnpopFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                foreach (var file_path in _cad_files)
                {
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".npm2":
                        case ".npm":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }

                // Hole mapping files are read only from the program's own Unpop subfolder, not
                // recursively.
                string unpop_sub_path = V510General.FULL_DATA_PATH + "/Unpop/" + _program_name;
                if(Directory.Exists(unpop_sub_path))
                {
                    //Get all hole mapping file
                    IEnumerable<string> file_paths = Directory.EnumerateFiles(unpop_sub_path, "*.hm");
                    foreach (var file_path in file_paths)
                    {
                        file_collection.Add(new FeatureFileViewModel(file_path, true));
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.Unpop);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that controls the CPM operation
        /// </summary>
        private void _AddCPMFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                foreach (var file_path in _cad_files)
                {
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".ncc":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }


                // CPM model images are keyed by database, so an unlinked program gets only its
                // ".ncc" files.
                if(!string.IsNullOrWhiteSpace(_database_name))
                {
                    //Get all CPM model images relevant to the current database
                    var cpm_images_path = V510General.FULL_DATA_PATH + "/CPM/Models/" + _database_name;
                    if (Directory.Exists(cpm_images_path))
                    {
                        DirectoryInfo di = new DirectoryInfo(cpm_images_path);
                        FileInfo[] fi_arr = di.GetFiles();
                        foreach (FileInfo file in fi_arr)
                        {
                            file_collection.Add(new FeatureFileViewModel(file.FullName, true));
                        }
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.CPM);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that controls the Height Camera operation
        /// </summary>
        private void _AddZHeightFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                foreach (var file_path in _cad_files)
                {
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".plz":
                        case ".mza":
                        case ".zinfo":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.ZHeight);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that controls the Side Camera operation
        /// </summary>
        private void _AddSideCameraFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                foreach (var file_path in _cad_files)
                {
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".scskip":
                        case ".sidedat":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.SideCamera);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that controls the custom location operation
        /// </summary>
        private void _AddCustomLocationFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                foreach (var file_path in _cad_files)
                {
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".vewloc":
                        case ".vewxloc":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.CustomLocation);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// Add files that control the center pin camera operation
        /// </summary>
        private void _AddCenterPinFiles()
        {
            try
            {
                FeatureLibrary flib = new FeatureLibrary();
                ObservableCollection<FeatureFileViewModel> file_collection = flib.feature_model.file_collection;

                foreach (var file_path in _cad_files)
                {
                    string tmp_ext = Path.GetExtension(file_path).ToLower();
                    switch(tmp_ext)
                    {
                        case ".ctc":
                            file_collection.Add(new FeatureFileViewModel(file_path, true));
                            break;
                    }
                }

                _UpdateFeatureData(flib, ProgramFeatureMode.CenterPin);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
            }
        }

        /// <summary>
        /// True for tile images, or for the scale files: "scale.vsp"/"scale.xml" normally,
        /// "&lt;program&gt;.vsp"/"&lt;program&gt;.xml" in OLP mode.
        /// </summary>
        public static bool ValidateFileIsInTilesFeatures(string file_name, string program_name)
        {
            string file_ext = Path.GetExtension(file_name).ToLower();
            switch (file_ext)
            {
                case ".tile":
                case ".jpg":
                case ".pgm":
                    return true;
                default:
                    break;
            }
            string vsp_file_name = "scale.vsp";
            string xml_file_name = "scale.xml";

            if (V510Machine.Instance.V510ComWrapper.IsOLPMode())
            {
                vsp_file_name = program_name + ".vsp";
                xml_file_name = program_name + ".xml";
            }

            // Both sides are lower-cased, so the match ignores case but needs the same full path
            // form; a relative or differently separated path will not match.
            vsp_file_name = Path.Combine(V510General.FULL_DATA_PATH, vsp_file_name).ToLower();
            xml_file_name = Path.Combine(V510General.FULL_DATA_PATH, xml_file_name).ToLower();
            var cmp_file_name = file_name.ToLower();
            if (cmp_file_name == vsp_file_name || cmp_file_name == xml_file_name)
            {
                return true;
            }

            return false;
        }
    }
}
