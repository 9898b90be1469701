// Stand-in for the algorithm database of the machine's inspection engine, reached over COM through
// V510ComWrapper.Database(). It keeps the device JSON of each database in memory, as the program
// hands it over, and gives it back in the engine's shape {"device":[{"id":...}, ...]}. The engine's
// own files (database map, CAD assignments, OCV model files) are not read: with none of them the
// answers are empty, and the out/ref values the program passes in stay as they were.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using V510Com.Common;

namespace V510Com.Wrapper
{
    public class DatabaseWrapper
    {
        /// <summary>
        /// Named event that the engine sets once it has remade the program's view of the board
        /// (see RemakeAndUpdateGui).
        /// </summary>
        private const string REMAKE_UPDATE_EVENT = "RemakeUpdateEvent";

        /// <summary>
        /// The engine names its OCV models with a leading 'o'.
        /// </summary>
        private const char OCV_DEVICE_PREFIX = 'o';

        private readonly object _sync = new object();
        private readonly BoardWrapper _board;

        /// <summary>
        /// Devices of each database, in the order they were given.
        /// </summary>
        private readonly Dictionary<string, List<JObject>> _databases = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The engine takes the current database from its database map when a program loads; the
        /// stand-in has no map, so the current database keeps the empty name.
        /// </summary>
        private readonly string _currentDatabaseName = string.Empty;

        /// <summary>
        /// Copy of the current database taken before its first modification, for
        /// RevertModificationOnCurrentDatabase.
        /// </summary>
        private List<JObject> _revertCopy;

        internal DatabaseWrapper(BoardWrapper board)
        {
            _board = board;
        }

        public string GetCurrentDatabaseName()
        {
            return _currentDatabaseName;
        }

        /// <summary>
        /// Loads the program's database: the program becomes the board template.
        /// </summary>
        public void ReloadCurrentDatabase(string programName)
        {
            _board.SetBoardTemplate(programName);
        }

        /// <summary>
        /// The engine reads the program's database from its map file; the stand-in has none, so
        /// databaseName stays as it was.
        /// </summary>
        public void GetMappedDatabaseFromFile(string programName, ref string databaseName)
        {
        }

        /// <summary>
        /// The boards (programs) whose database is the given one.
        /// </summary>
        public void GetBoardNameBasedOnDatabase(string databaseName, ref List<string> boardNames)
        {
            string board = _board.GetBoardTemplate();

            if (string.Equals(databaseName, _currentDatabaseName, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(board))
            {
                boardNames.Add(board);
            }
        }

        #region Devices

        /// <summary>
        /// Every parameter of the device is handed back, whatever the parameter selection.
        /// </summary>
        public void GetDeviceOfCurrentDatabase(string deviceName, List<int> parameters, ref string json)
        {
            GetDeviceOfGivenDatabase(_currentDatabaseName, deviceName, parameters, ref json);
        }

        public void GetDeviceOfGivenDatabase(string databaseName, string deviceName, List<int> parameters, ref string json)
        {
            lock (_sync)
            {
                JObject device = _FindDevice(databaseName, deviceName);
                if (device != null)
                {
                    json = _ToDeviceList(new[] { device });
                }
            }
        }

        public void GetAllDevicesOfGivenDatabase(string databaseName, List<int> parameters, ref string json, bool isForceReload)
        {
            lock (_sync)
            {
                List<JObject> devices = _GetDevices(databaseName, false);
                if (devices != null)
                {
                    json = _ToDeviceList(devices);
                }
            }
        }

        /// <summary>
        /// The OCV models of the database. The stand-in keeps no assignments, so the designator
        /// and part number do not narrow the list.
        /// </summary>
        public void GetOCVDevicesOfCurrentDatabase(string refDes, string partNumber, ref string json)
        {
            GetOCVDevicesOfGivenDatabase(_currentDatabaseName, refDes, partNumber, ref json);
        }

        public void GetOCVDevicesOfGivenDatabase(string databaseName, string refDes, string partNumber, ref string json)
        {
            lock (_sync)
            {
                List<JObject> devices = _GetDevices(databaseName, false);
                if (devices != null)
                {
                    json = _ToDeviceList(devices.Where(d => _GetId(d).StartsWith(OCV_DEVICE_PREFIX.ToString())));
                }
            }
        }

        /// <summary>
        /// Each given device (a device, or a {"device":[...]} list) replaces the one with its id,
        /// or is added.
        /// </summary>
        public void SetCompleteDeviceOfCurrentDatabase(string json)
        {
            _StoreDevices(json, false);
        }

        /// <summary>
        /// Each given device is merged into the one with its id, or is added.
        /// </summary>
        public void UpdateDeviceOfCurrentDatabase(string json)
        {
            _StoreDevices(json, true);
        }

        /// <summary>
        /// The position of the device in the current database; index stays as it was when there
        /// is no such device.
        /// </summary>
        public void GetDeviceIDByName(string deviceName, ref int index)
        {
            lock (_sync)
            {
                List<JObject> devices = _GetDevices(_currentDatabaseName, false);
                int found = (devices == null) ? -1 : devices.FindIndex(d => _GetId(d) == deviceName);
                if (found >= 0)
                {
                    index = found;
                }
            }
        }

        /// <summary>
        /// Whether the current database holds a device of that name, whatever its case.
        /// </summary>
        internal bool HasDevice(string deviceName)
        {
            lock (_sync)
            {
                List<JObject> devices = _GetDevices(_currentDatabaseName, false);
                return devices != null && devices.Exists(d => string.Equals(_GetId(d), deviceName, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void DeleteDeviceType(ref string deviceType)
        {
            lock (_sync)
            {
                List<JObject> devices = _GetDevices(_currentDatabaseName, false);
                if (devices != null)
                {
                    string id = deviceType;
                    _KeepRevertCopy(devices);
                    devices.RemoveAll(d => _GetId(d) == id);
                }
            }
        }

        /// <summary>
        /// Only devices are searched: the stand-in keeps no CAD, so a search by designator or part
        /// number finds nothing.
        /// </summary>
        public void Find(string name, Designator designator, SearchFlags flags, ref List<string> found)
        {
            if (designator != Designator.Devices) { return; }

            lock (_sync)
            {
                List<JObject> devices = _GetDevices(_currentDatabaseName, false);
                if (devices != null)
                {
                    found.AddRange(devices.Select(_GetId).Where(id => id == name));
                }
            }
        }

        /// <summary>
        /// Alternates live in the engine's assignment tables, which the stand-in does not keep.
        /// </summary>
        public void GetAlternatesOfCurrentDatabase(string deviceType, ref List<List<string>> alternates)
        {
        }

        /// <summary>
        /// Sets a parameter of the engine's OCV model files, which the stand-in does not keep.
        /// </summary>
        public void SetOCVModelsParamValue(List<string> ocvModels, int paramIndex, int value)
        {
        }

        /// <summary>
        /// The engine writes model_info.ocv from the OCV files of the folder; the stand-in writes
        /// no files, and the program checks for the file afterwards.
        /// </summary>
        public void ConvertToModelInfoOCV(string dirPath)
        {
        }

        public void ConvertToModelInfoOCVForSingleOCV(string dirPath, string modelName)
        {
        }

        /// <summary>
        /// A part-library device becomes the single device of a database's device list.
        /// </summary>
        public void ConvertPartLibJsonToDATJFormat(string partLibJson, ref string datJson)
        {
            datJson = _ToDeviceList(new[] { JObject.Parse(partLibJson) });
        }

        public void RevertModificationOnCurrentDatabase()
        {
            lock (_sync)
            {
                if (_revertCopy != null)
                {
                    _databases[_currentDatabaseName] = _revertCopy;
                    _revertCopy = null;
                }
            }
        }

        public void ClearTempCopyForRevertModification()
        {
            lock (_sync)
            {
                _revertCopy = null;
            }
        }

        /// <summary>
        /// The engine remakes the board's view and then sets the named event the program waits on.
        /// </summary>
        public void RemakeAndUpdateGui()
        {
            EventWaitHandle remakeDone;
            if (EventWaitHandle.TryOpenExisting(REMAKE_UPDATE_EVENT, out remakeDone))
            {
                remakeDone.Set();
                remakeDone.Dispose();
            }
        }

        #endregion Devices

        #region CAD assignments

        // The engine keeps the board's components and their assignments; the stand-in has no CAD
        // loaded, so nothing is assigned and there is nothing to verify.

        public void HowWasLocationAssigned(string refDesRaw, ref string locationName, ref Designator designator)
        {
        }

        public void DeleteAssignment(ref string name, Designator designator)
        {
        }

        public void GetCompParent(string refDesRaw, out string parent)
        {
            parent = string.Empty;
        }

        public void VerifyComponentAT(List<string> refDesList, out List<int> results)
        {
            results = new List<int>();
        }

        public void GetRefDesByPartNumber(string partNumber, out List<string> refDesList)
        {
            refDesList = new List<string>();
        }

        /// <summary>
        /// The search box of the selected component in the camera frame; none is selected.
        /// </summary>
        public void GetSearchBoxCoordinates(ref int x1, ref int x2, ref int y1, ref int y2)
        {
        }

        /// <summary>
        /// The data of the component selected in the engine's editor; none is selected.
        /// </summary>
        public void GetCurrentData(ref string deviceType, ref string designator, ref string partNumber, ref string shape, ref string location)
        {
        }

        #endregion CAD assignments

        private void _StoreDevices(string json, bool isMerge)
        {
            JObject root = JObject.Parse(json);
            JArray list = root["device"] as JArray;
            IEnumerable<JObject> given = (list != null) ? list.OfType<JObject>() : new[] { root };

            lock (_sync)
            {
                List<JObject> devices = _GetDevices(_currentDatabaseName, true);
                _KeepRevertCopy(devices);

                foreach (JObject device in given)
                {
                    int index = devices.FindIndex(d => _GetId(d) == _GetId(device));
                    if (index < 0)
                    {
                        devices.Add((JObject)device.DeepClone());
                    }
                    else if (isMerge)
                    {
                        devices[index].Merge(device, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                    }
                    else
                    {
                        devices[index] = (JObject)device.DeepClone();
                    }
                }
            }
        }

        private void _KeepRevertCopy(List<JObject> devices)
        {
            if (_revertCopy == null)
            {
                _revertCopy = devices.Select(d => (JObject)d.DeepClone()).ToList();
            }
        }

        private List<JObject> _GetDevices(string databaseName, bool create)
        {
            List<JObject> devices;
            if (!_databases.TryGetValue(databaseName ?? string.Empty, out devices) && create)
            {
                devices = new List<JObject>();
                _databases.Add(databaseName ?? string.Empty, devices);
            }
            return devices;
        }

        private JObject _FindDevice(string databaseName, string deviceName)
        {
            List<JObject> devices = _GetDevices(databaseName, false);
            return (devices == null) ? null : devices.FirstOrDefault(d => _GetId(d) == deviceName);
        }

        private static string _GetId(JObject device)
        {
            return (string)device["id"] ?? string.Empty;
        }

        private static string _ToDeviceList(IEnumerable<JObject> devices)
        {
            return new JObject(new JProperty("device", new JArray(devices.Select(d => d.DeepClone())))).ToString(Formatting.None);
        }
    }
}
