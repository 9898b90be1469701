/*
 * Keeps an in-memory list of DeviceInfo records read from a JSON device database and answers
 * lookups, name checks and parameter edits against it. The loaders ask the V510 database wrapper
 * which database a program maps to, store that name in CurrentDatabaseName and replace the whole
 * device list with a fresh deserialization, so queries only see what the last load produced.
 * Parameter edits leave the list alone. They build a small JsonDeviceModel holding an id, a type
 * and the changed keys, then pass it to AlgorithmHelper.UpdateDevice. GetExactParameterName
 * produces the JSON key paths that the update, golden-copy and GetParamsType methods switch on,
 * and ValidateInputValue clamps user text before it is written.
 */
namespace RalbeRex.Algorithm.JsonLibrary {
    using JlibSystem;
    using RalbeRex.AOI_CEventSet;
    using RalbeRex.Algorithm.Data;
    using RalbeRex.Application;
    using RalbeRex.Application.Enum;
    using RalbeRex.Plx;
    using RalbeRex.V510;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class is used to handle json files under this project.
    /// </summary>
    public class JsonDatabaseManager {
        /// <summary>
        /// Name of the database the device list was read from. The loaders overwrite it, the skew
        /// updates pass it to AlgorithmHelper.RetrieveDeviceParametersByDevice, and UpdateDevice
        /// passes it to the deserializer. It is public, so a caller can change it without
        /// reloading, and the name and the list would then disagree.
        /// </summary>
        public string CurrentDatabaseName;
        /// <summary>
        /// Device records for CurrentDatabaseName. The loaders assign a new list rather than
        /// refilling this one, so a list obtained earlier from GetDevices keeps the old records
        /// after a reload. AddDevice and DeleteDevice change the current list in place.
        /// </summary>
        private List<DeviceInfo> _Devices;

        /// <summary>
        /// Default Constructor that initializes the fields.
        /// </summary>
        public JsonDatabaseManager() {
			// Starting from an empty list lets lookups run before any load: GetDevice returns
			// null, GetDeviceIndex returns -1 and the list-building queries return empty lists.
			_Devices = new List<DeviceInfo>();
            // Stays empty until a loader maps a program to a database.
            CurrentDatabaseName = string.Empty;
		}

        /// <summary>
        /// Parameterized Constructor that initializes the fields.
        /// </summary>
        public JsonDatabaseManager(string databaseName) {
			_Devices = new List<DeviceInfo>();
            CurrentDatabaseName = databaseName;
            // Loads the device list at once from databaseName. Unlike LoadSpecificDatabase and
            // LoadCurrentDatabase, this path has no try/catch, so a failing deserialization
            // propagates out of the constructor.
            _SetDevices();
		}

        /// <summary>
        /// Adds a new device into the current device's list.
        /// </summary>
        /// <param name="device"></param>
        public void AddDevice(DeviceInfo device) {
			// Duplicates are judged with ==, which for a class is reference identity unless
			// DeviceInfo overloads it. A second DeviceInfo object with the same DeviceType is
			// therefore still appended, and later name lookups find only the earlier one.
			if (_Devices.Exists(x => x == device) == false) {
   				_Devices.Add(device);
			}
		}

        /// <summary>
        /// Updates the device with given device_name within the present device's list. If device doesn't exists present
        /// in the currently loaded devices, then it will add that newly deserialized device into the device's list.
        /// That that newly ADDED device will get updated
        /// </summary>
        /// <param name="device_name"></param>
        /// <param name="update_frontend_if_not_exists"></param>
        public void UpdateDevice(string device_name, bool update_frontend_if_not_exists = false) {
            // GetDeviceIndex matches DeviceType exactly (ordinal, case-sensitive), so "c0001" does
            // not find a device stored as "C0001" and takes the deserialize-and-add path below.
            int index = GetDeviceIndex(device_name);
            
            //If we are able to retrive it's index from the list then that index or device will get updated
            if (index != -1) {
                // The stored instance itself is handed to the deserializer and no result is taken
                // back, so any refresh must act on the object already in the list, which other
                // holders of that reference also see.
                JsonDatabaseDeserializer.DeserializeInfoForDeviceInfo(_Devices[index], device_name, CurrentDatabaseName);
            }
            //If we are not able to the device from the list then deserialize that device and add that newly 
            //deserialized device into the list and then once again call the updatedevice method
            else {
                // A null result ends the call with nothing added and nothing thrown.
                DeviceInfo device = JsonDatabaseDeserializer.DeserializeInfoForDeviceInfo(device_name, CurrentDatabaseName);
                if (device != null) {
                    AddDevice(device);
                    // The second pass reaches the branch above only when the added device's
                    // DeviceType equals device_name exactly. It then runs the overload that takes
                    // the existing DeviceInfo.
                    UpdateDevice(device_name, false);
                }
            }
        }

        /// <summary>
        /// Deletes the device from the current device's list based on the given device_name.
        /// </summary>
        /// <param name="device_name"></param>
        public void DeleteDevice(string device_name) {
			// Matches with == on the string, so ordinal and case-sensitive, and removes only the
			// first device with that DeviceType. An unknown name leaves the list unchanged.
			int index = _Devices.FindIndex(x => x.DeviceType == device_name);
			if (index != -1) {
            	_Devices.RemoveAt(index);
			}
		}

        /// <summary>
        /// This function is used to compare both userType and designator from each of the loaded devices and gets that associated device
        /// If is_ignore_ocv is true it will ignore OCV type of device
        /// </summary>
        /// <param name="userType"></param>
        /// <param name="designator"></param>
        /// <param name="is_ignore_ocv"></param>
        /// <returns></returns>
        public DeviceInfo GetDeviceOfGivenUser(RalbeRex.Algorithm.Enum.eUserType userType, string designator, bool is_ignore_ocv = false) {
            // Devices are scanned in list order, and the first one with a user matching both type
            // and designator is returned. If two devices claim the same user, the earlier one
            // wins.
            foreach (var device in _Devices) {
                // With is_ignore_ocv set, OCV devices are skipped entirely, so a non-OCV device
                // later in the list can be returned for a user that an OCV also lists.
                if (is_ignore_ocv == true && device.AlgoType == AlgorithmType.OCV) {
                    continue;
                }
                foreach (User user in device.Users) {
                    // The designator is compared with ==, ordinal and case-sensitive.
                    if (user.UserType == userType && user.Designator == designator) {
                        return device;
                    }
                }
            }
            // Null when no device qualifies, including when the list is empty or every device was
            // skipped as OCV.
            return null;
        }

        /// <summary>
        /// This function is used to get the assocciated users for the given device type
        /// </summary>
        /// <param name="deviceType">device type</param>
        /// <returns>List of Assocciated users</returns>
        public List<string> GetUsersAssociatedToSameDevice(string deviceType) {
            // Always returns a list, empty for an unknown deviceType, so callers can iterate
            // without a null check.
            List<string> users = new List<string>();

            // Only the first device whose DeviceType equals deviceType is read. Designators are
            // copied in that device's user order and user type is ignored, so a part-number user
            // and a shape user with the same designator both appear.
            var device = _Devices.Find(x => x.DeviceType.Equals(deviceType));            
            if (device != null) {
                foreach (var user in device.Users) {
                    users.Add(user.Designator);
                }
            }

            return users;
        }
        
        ///<summary>GetDevice(deviceType)</summary>
        ///<returns>{JsonDeviceModel}</returns>
        public DeviceInfo GetDevice(string deviceType) {
            // Ordinal, case-sensitive match on DeviceType that returns the first hit or null.
            // GetUsersAssociatedToSameDevice, GetOCVsOfGivenDeviceType, MapAlgorithm and the
            // alternates methods all follow this same matching rule.
            return _Devices.Find(x => x.DeviceType.Equals(deviceType));
        }

        /// <summary>
        /// Gets the index of the device.
        /// </summary>
        /// <param name="deviceType">Device type.</param>
        /// <returns>the index of the selected device if the device is found. Otherwise, -1.</returns>
        public int GetDeviceIndex(string deviceType) {
            // Find returns the first match or null, and IndexOf(null) gives -1 when the list holds
            // no null entry, which produces -1 for an unknown name. A found device yields its
            // first position.
            return _Devices.IndexOf(_Devices.Find(x => x.DeviceType.Equals(deviceType)));
        }

        /// <summary>
        /// Gets the index of the device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>the index of the selected device if the device is found. Otherwise, -1.</returns>
        public int GetDeviceIndex(DeviceInfo device) {
            // List.IndexOf compares with DeviceInfo.Equals, which is reference identity unless
            // overridden. An instance kept from before a reload replaced the list gives -1.
            return _Devices.IndexOf(device);
        }

        /// <summary>
        /// Validates whether the given algo_name abides to the guidelines specified in order to create new 
        /// algorithm or duplicate the algorithm. If any discrepancies found then it will return false and feeds
        /// message accordingly.
        /// </summary>
        /// <param name="algoName">algorithm name to be validated</param>
        /// <param name="errorMsg">error content to be fed in</param>
        /// <param name="algoType">C or R or B or S or U</param>
        /// <returns>whether the given algo_name is valid or not and error message incase it is invalid</returns>
        public bool IsValidAlgorithmName(ref string algoName, out string errorMsg, char algoType , out object[] msgParams) {
            // Both out values are set before any check, so a true return leaves errorMsg empty and
            // msgParams an empty array. The checks run in a fixed order and the first failure
            // decides the message key; later rules are not evaluated.
            errorMsg  = "";
            msgParams = new object[] { };
            //same naming rule as program naming rule
            //C or R or B or U
            //less than 63 chars
            //must begin with letter or number
            //must not end with - or _
            //must not contain ' . '

            //For S type the name first letter must begin with letter S
            if (algoName.Length <= 1) {
                errorMsg = "dev_name_at_least_1_char_alert";//"Name must contain at least 1 character.";
                return false;
            }
            int isNum;
            // Parses just the first character, so "9C12" fails with this key even though the
            // algoType check further down would also reject it.
            bool startNum = int.TryParse(algoName[0].ToString(), out isNum);
            if (startNum) {
                errorMsg = "dev_name_start_with_numeric_alert";//"Name must not begins with a number.";
                return false;
            }
            // Anchored with ^ and $, the character class admits only ASCII letters, digits, '-'
            // and '_' across the whole name. "C1.2" or "C 12" fail here, and the allowed set is
            // passed as the message parameter.
            string pattern = @"^[a-zA-Z0-9-_]*$";
            if (!JlibRegex.IsExist(algoName, pattern)) {
                errorMsg = "dev_name_contain_alert";//"Name must only contains a-z, 0 - 9, - and _.";
                msgParams = new object[] { "a-z 0-9 - _" };
                return false;
            }
             // Exact, case-sensitive char comparison: with algoType 'C', "C100" passes but "c100"
             // is rejected. On success, the name's first character therefore always equals
             // algoType.
             if (algoName[0] != algoType) {
                errorMsg = "dev_name_fail_convert_alert";//"Name must start with " + algoType + " to create a valid algorithm.";
                msgParams = new object[] { algoType };
                return false;
            }
            // The limit comes from AlgorithmGlobal.MAX_DEVICENAME_LENGTH and is checked only after
            // the character rules. Both the limit and the actual length are passed as message
            // parameters, e.g. a 70-character name yields the limit and 70.
            if (algoName.Length > AlgorithmGlobal.MAX_DEVICENAME_LENGTH) {
                errorMsg = "dev_name_exceeds_char_alert";//"Name must not exceed 63 characters.";
                msgParams = new object[] { AlgorithmGlobal.MAX_DEVICENAME_LENGTH, algoName.Length };
                return false;
            }
            // Only the last character is inspected: "C-1" passes, while "C1-" and "C1_" do not.
            if (algoName[algoName.Length - 1] == '-' || algoName[algoName.Length - 1] == '_') {
                errorMsg = "dev_name_end_with_alert";//"Name must not ends with - or _.";
                msgParams = new object[] { "- _" };
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates whether given algoName exists or not
        /// 1) 1st this will check for is the given algoName is present in the current list of loaded devices
        /// 2) Second it will query from the v510 database whether that given algoName is present
        /// </summary>
        /// <param name="algoName"></param>
        /// <returns></returns>
        public bool ValidateAlgoNameExistence(string algoName) {
            // Returns true when the name is already taken, either in memory or in the V510
            // database. Any exception, from the comparison or from the database call, is swallowed
            // and reported as false, which reads the same as a free name.
            try {
                //Check whether the given algoName exists within the current list of loaded devices
                foreach (var device in _Devices) {
                    // The in-memory check ignores case under invariant rules, so "C0001" is
                    // reported as existing when "c0001" is loaded, even though GetDevice would not
                    // find it under that spelling.
                    if (device.DeviceType.Equals(algoName, StringComparison.InvariantCultureIgnoreCase)) {
                        return true;
                    }
                }

                //Check whether the given algoName exists within v510DB
                List<string> deviceNames = new List<string>();
                // Reached only when no loaded device matched. The search fills deviceNames, and
                // any returned name counts as a hit.
                V510Machine.Instance.V510ComWrapper.Database().Find(algoName, V510Com.Common.Designator.Devices, V510Com.Common.SearchFlags.None, ref deviceNames);
                if (deviceNames.Count > 0) {
                    return true;
                }

                return false;
            }
            catch (Exception) {                
                return false;
            }
        }

        /// <summary>
        /// Gets the search area from the current device.
        /// </summary>
        /// <param name="deviceType">fetches the device type.</param>
        /// <param name="databaseName">Name of the database.</param>
        /// <returns></returns>
        public Search GetSearchArea(string deviceType, string databaseName) {
            // Does not use the loaded list. It fetches parameters for deviceType from the named
            // database with the list {36}, takes the "device[0]" sub-model and deserializes a
            // Search from it. Exceptions from any of these steps propagate to the caller.
            return JsonDatabaseDeserializer.DeserializeSearchArea(AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, databaseName, new List<int> { 36 }).GetModelByKey("device[0]"));
        }

        /// <summary>
        /// This function is used to get all the OCV's of given device type
        /// </summary>
        /// <param name="deviceType">device type</param>
        /// <returns>Collection of OCV's associated with that device type</returns>
        public List<DeviceInfo> GetOCVsOfGivenDeviceType(string deviceType) {
            // The result can hold the same OCV more than once: the search runs once per user of
            // the given device, so an OCV sharing designators "U1" and "U2" with it is added
            // twice. An unknown deviceType gives an empty list.
            List<DeviceInfo> ocvList = new List<DeviceInfo>();
            DeviceInfo device = GetDevice(deviceType);
            if (device != null) {
                foreach (var userOfGivenDevice in device.Users) {
                    // Matches OCV devices by designator only, not by user type, and searches the
                    // whole list, so the given device itself is included if it is an OCV with
                    // users.
                    var ocv = _Devices.FindAll(x => x.AlgoType.Equals(AlgorithmType.OCV) && x.Users.Find(y => y.Designator.Equals(userOfGivenDevice.Designator)) != null);
                    if (ocv != null && ocv.Count > 0) {
                        ocvList.AddRange(ocv);
                    }
                }
            }
            return ocvList;
        }
        
        /// <summary>
        /// Loads the database.
        /// </summary>
        /// <returns>true if database and devices are loaded. Otherwise, false.</returns>
        public bool LoadDatabase() {
            // Each linked program is loaded in turn, and every successful load replaces
            // CurrentDatabaseName and the device list. Afterwards the manager holds the last
            // program in this order that mapped to a database; earlier ones are not merged in.
            List<string> linkedPLX = RalbeRex.V510.V510Database.Instance.GetLinkedPlx();
            foreach (string plx in linkedPLX) {
                LoadSpecificDatabase(plx);
            }
            // Always true, even if every program failed to load or none is linked, because the
            // per-program results are discarded.
            return true;
        }

        /// <summary>
        /// Loads the specific database information to the V510 machine based on the provided program name
        /// </summary>
        /// <param name="programName"></param>
        /// <returns></returns>
        public bool LoadSpecificDatabase(string programName) {
            try {
                // A null programName is rejected before touching the wrapper; an empty string is
                // passed through and left for the mapping lookup to handle.
                if (programName == null) {
                    return false;
                }
                string dbName = string.Empty;
                // The wrapper writes the mapped database name into dbName, which stays empty if
                // nothing is written.
                V510Machine.Instance.GetV510ComWrapper().Database().GetMappedDatabaseFromFile(programName, ref dbName);
                // No mapping means no change: CurrentDatabaseName and the device list keep their
                // values and false is returned. LoadCurrentDatabase instead falls back to a
                // default database path.
                if (string.IsNullOrWhiteSpace(dbName)) {
                    return false;
                }
                // The name is assigned before deserializing. If deserialization throws, the catch
                // returns false with CurrentDatabaseName already naming the new database while the
                // device list still holds the previous records.
                this.CurrentDatabaseName = dbName;
                _Devices = JsonDatabaseDeserializer.DeserializeJsonDatabase(this.CurrentDatabaseName);
                return true;
            }
            catch (Exception e) {
                // Every exception, from the wrapper or the deserializer, is reduced to false and
                // the exception itself is discarded.
                return false;
            }
        }

        /// <summary>
        /// Loads the devices for programName like LoadSpecificDatabase, with three differences: it
        /// falls back to "data/vispcad.dat" when no database is mapped, it can first ask V510 to
        /// reload the program's database, and it then refetches alternates for every device.
        /// Returns false only on a null programName or an exception.
        /// </summary>
        public bool LoadCurrentDatabase(string programName, bool reload_aoi = true) {
            try {
                if (programName == null) {
                    return false;
                }
                string dbName = string.Empty;
                V510Machine.Instance.GetV510ComWrapper().Database().GetMappedDatabaseFromFile(programName, ref dbName);
                if (string.IsNullOrWhiteSpace(dbName)) {
                    this.CurrentDatabaseName = "data/vispcad.dat";
                } else {
                    this.CurrentDatabaseName = dbName;
                }
                if (reload_aoi) {
                    // The reload runs before the list is deserialized, so the list is read after
                    // V510 has reloaded. Passing reload_aoi as false deserializes without that
                    // request.
                    V510Machine.Instance.GetV510ComWrapper().Database().ReloadCurrentDatabase(programName);
                }
                // Replaces the list wholesale. References from an earlier GetDevices call keep the
                // old DeviceInfo objects, which the following alternates refresh does not touch.
                _Devices = JsonDatabaseDeserializer.DeserializeJsonDatabase(this.CurrentDatabaseName);

                //Workaround for missing alternates; see function documentation
                RefreshAlternateDevices(_Devices);
                return true;
            } catch (Exception e) {
                return false;
            }
        }

        /// <summary>
        /// Maps the algorithm.
        /// </summary>
        /// <param name="plxFile">The PLX file.</param>
        public void MapAlgorithm(ref PlxFileParser plxFile) {
            // A missing parser or panel leaves everything untouched. Otherwise every component on
            // every board is matched against the currently loaded list, so the result depends on
            // which database was loaded last.
            if (plxFile == null || plxFile.Panel == null) {
                return;
            }
            foreach (PlxBoardViewModel board in plxFile.Panel.Boards) {
                foreach (PlxComponentViewModel plxComponent in board.Components) {
                    // Device is overwritten each time, including with null, so running this again
                    // after a reload refreshes every link.
                    plxComponent.Device = GetDevice(plxComponent.DeviceType);
                    if (plxComponent.Device == null) {
                        // Components whose type is not loaded get DeviceType "n0000" and keep
                        // Device null. Their previous type name is replaced, so a later run looks
                        // up "n0000" instead.
                        plxComponent.DeviceType = "n0000";
                    }
                }
            }
        }

        /// <summary>
        /// If D,S and N assignment are there in database use those first instead.of C and R
        /// This function is used to map between PLX device type and specific model extracted from database
        /// </summary>
        /// <param name="model"></param>
        /// <param name="part_number"></param>
        /// <param name="shape"></param>
        public void MapDBAssignment(PlxComponentViewModel model, string part_number, string shape) {
            // Nothing happens for a null model, and an empty list also leaves DeviceType as it
            // was.
            if (model == null || _Devices == null) {
                return;
            }

            // The loop never breaks, so each matching device overwrites DeviceType and the last
            // match in list order wins. Example: if device A lists the part number and a later
            // device B lists only the shape, the model ends up with B's type.
            foreach (var device in _Devices) {
                // Within one device the part-number user is checked first, and a device matching
                // both ways assigns its type once. Both comparisons are ordinal and
                // case-sensitive, and a null part_number only matches users whose designator is
                // null.
                if (device.Users.Exists(x => (x.UserType == RalbeRex.Algorithm.Enum.eUserType.PartNumber && x.Designator == part_number))) {
                    model.DeviceType = device.DeviceType;
                } else if (device.Users.Exists(x => (x.UserType == RalbeRex.Algorithm.Enum.eUserType.Shape && x.Designator == shape))) {
                        model.DeviceType = device.DeviceType;
                }
            }
        }
        
        /// <summary>
        /// Retrieves the alternate devices for the specified device
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns>The list tof alternates, or an empty list otherwise</returns>
        public List<string> GetAlternateDevice(string deviceType) {
            // An unknown device gives an empty list, so callers never get null.
            var device = GetDevice(deviceType);
            if (device == null) { return new List<string>(); };

            // Returns a new list holding only the alternates' keys. Percentages are dropped, and
            // changing the returned list does not affect the device.
            return new List<string>(device.Alternates.Keys.ToList<string>());
        }

        /// <summary>
        /// Reloads the alternates for the specified device type
        /// </summary>
        /// <param name="deviceType"></param>
        public void RefreshAlternateDevice(string deviceType) {
            // Nothing is requested for an unknown deviceType. The request uses the stored
            // DeviceType, which equals deviceType because GetDevice matches exactly.
            var device = GetDevice(deviceType);
            if (device == null) { return; };

            List<List<String>> alternates = new List<List<string>>();
            // The wrapper fills alternates with rows of strings, and a row is used only when it
            // holds exactly two items: a name and a percentage.
            V510Machine.Instance.GetV510ComWrapper().Database().GetAlternatesOfCurrentDatabase(device.DeviceType, ref alternates);
            // Cleared only after the request returns, so an exception from the wrapper propagates
            // and leaves the previous alternates in place.
            device.Alternates.Clear();
            foreach (var item in alternates) {
                if (item.Count == 2) {
                    int percentage;
                    if (!int.TryParse(item[1], out percentage)) {
                        // A percentage that is not an integer, such as "" or "7.5", becomes 7
                        // rather than causing the row to be dropped.
                        percentage = 7;
                    }

                    // A repeated name makes Add throw, and the empty catch keeps the first
                    // percentage and continues with the next row.
                    try {
                        device.Alternates.Add(item[0], percentage);
                    } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Reloads the alternates for all currently loaded device types.
        /// <para>Workaround note: Currently on V510, when requesting for the list of alternates for all devices no results appear.
        /// The only way to get the list of alternates without issues is to request it individually for each device.</para>
        /// </summary>
        /// <param name="devices"></param>
        public void RefreshAlternateDevices(List<DeviceInfo> devices) {
            // Issues one wrapper request per device, in list order, so n devices cost n calls.
            // Exceptions are not caught here; a failing request stops the loop and leaves later
            // devices with their previous alternates.
            foreach (DeviceInfo device in devices) {
                List<List<String>> alternates = new List<List<string>>();
                // Uses each device's own DeviceType, so the list passed in does not need to be the
                // loaded one.
                V510Machine.Instance.GetV510ComWrapper().Database().GetAlternatesOfCurrentDatabase(device.DeviceType, ref alternates);

                // Cleared even when the request returns no rows, so a device without alternates
                // ends up with an empty collection instead of the earlier entries.
                device.Alternates.Clear();
                foreach (var item in alternates) {
                    if (item.Count == 2) {
                        // As in RefreshAlternateDevice, an unreadable percentage becomes 7 and the
                        // first entry for a name wins.
                        int percentage;
                        if (!int.TryParse(item[1], out percentage)) {
                            percentage = 7;
                        }
                        if (!device.Alternates.ContainsKey(item[0])) {
                            device.Alternates.Add(item[0], percentage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the exact parameter name with respect to the algorithm type
        /// </summary>
        /// <param name="typeOfDevice">type of the device.</param>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public string GetExactParameterName(AlgorithmType typeOfDevice, object obj) {
            // Translates a UI parameter enum into the JSON key path that the update and
            // golden-copy methods switch on; the path's first section is what GetParamsType
            // classifies. Example: CRBParamaters.skew gives "thresh[0].skew_thr", which
            // GetParamsType maps to THRESHOLD.
            switch (typeOfDevice) {
                case AlgorithmType.S:
                    // obj is unboxed to SParamaters here and to CRBParamaters for C, R and B. An
                    // object of an unrelated type throws InvalidCastException, which is not
                    // caught.
                    switch ((RalbeRex.Algorithm.Enum.SParamaters)obj) {
                        case RalbeRex.Algorithm.Enum.SParamaters.height:
                            return "info_3d[0].presence3DThreshold";
                        case RalbeRex.Algorithm.Enum.SParamaters.nPins:
                            return "num_pins[0].pin_info_0";
                        case RalbeRex.Algorithm.Enum.SParamaters.sPins:
                            return "num_pins[0].pin_info_1";
                        case RalbeRex.Algorithm.Enum.SParamaters.ePins:
                            return "num_pins[0].pin_info_2";
                        case RalbeRex.Algorithm.Enum.SParamaters.wPins:
                            return "num_pins[0].pin_info_3";
                        case RalbeRex.Algorithm.Enum.SParamaters.pitch:
                            return "leads[0].lead_pitch";
                        case RalbeRex.Algorithm.Enum.SParamaters.verOffset:
                            return "thresh[0].ver_thr";
                        // The S and C/R/B families share the threshold paths, so horOffset,
                        // verOffset and skew resolve to the same thresh keys for either family.
                        case RalbeRex.Algorithm.Enum.SParamaters.horOffset:
                            return "thresh[0].hor_thr";
                        case RalbeRex.Algorithm.Enum.SParamaters.skew:
                            return "thresh[0].skew_thr";
                        case RalbeRex.Algorithm.Enum.SParamaters.coplan:
                            return "info_3d[0].enableCoplan";
                        case RalbeRex.Algorithm.Enum.SParamaters.bridgeAngle:
                            return "location_params[0].Location_Parms_0";
                        case RalbeRex.Algorithm.Enum.SParamaters.polarityMode:
                            return "orient[0].ori_mode";
                        case RalbeRex.Algorithm.Enum.SParamaters.bridgingFm:
                            return "info_3d[0].enableForeignS";
                        default:
                            return string.Empty;
                    }
                // No paths are mapped for U, and obj is not inspected, so any object is accepted.
                case AlgorithmType.U:
                    return string.Empty;
                case AlgorithmType.C:
                case AlgorithmType.R:
                case AlgorithmType.B:
                    switch ((RalbeRex.Algorithm.Enum.CRBParamaters)obj) {
                        case RalbeRex.Algorithm.Enum.CRBParamaters.height:
                            return "ctype_3d[0].componentHeightMic";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.width:
                            return "body[0].body_len_x";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.length:
                            return "body[0].body_len_y";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.imagePlane:
                            return "colour[0].colour_main_mode";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.horOffset:
                            return "thresh[0].hor_thr";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.verOffset:
                            return "thresh[0].ver_thr";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.skew:
                            return "thresh[0].skew_thr";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.missing:
                            return "ctype_3d[0].missingThreshold";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.billboard:
                            return "ctype_3d[0].billboardThreshold";
                        // verCoplan resolves to an info_3d key while horCoplan stays in ctype_3d.
                        // GetParamsType therefore reports INFO3D and CRTYPE3D for the pair.
                        case RalbeRex.Algorithm.Enum.CRBParamaters.verCoplan:
                            return "info_3d[0].coplanThresholdVertical";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.horCoplan:
                            return "ctype_3d[0].coplanThresholdHorizontal";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.damage:
                            return "ctype_3d[0].damagedThreshold";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.bridgingFm:
                            return "joint_3d[0].enableForeign";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.polarityMode:
                            return "orient[0].ori_mode";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.missingAlternate:
                            return "ctype_3d[0].missingAlternate";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.jointInspection:
                            return "joint_3d[0].enableJoint";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.deviceSpecific:
                            return "ctype_3d[0].billboard2DExtraFlag";
                        case RalbeRex.Algorithm.Enum.CRBParamaters.presenceabsence:
                            return "thresh[0].WrongPartMode";
                        default:
                            return string.Empty;
                    }
                // Any other algorithm type, OCV for instance, yields an empty string without
                // casting obj.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Classifies a parameter path by its leading section. The path must contain '.', with a
        /// three-character index such as "[0]" directly before it.
        /// </summary>
        public RalbeRex.Algorithm.Enum.eParamsType GetParamsType(string param) {
            if (!string.IsNullOrEmpty(param)) {
                // Cuts the three index characters before the first '.': in
                // "ctype_3d[0].mainSwitch3D" the '.' sits at 11, so the length is 8 and the result
                // is "ctype_3d". A '.' before position 3 gives a negative length and Substring
                // throws ArgumentOutOfRangeException. An index like "[10]" leaves "[" on the
                // section, so it falls to _START.
                string strippedString = param.Substring(0, param.IndexOf('.') - 3);
                switch (strippedString) {
                    case "ctype_3d": return RalbeRex.Algorithm.Enum.eParamsType.CRTYPE3D;
                    case "info_3d": return RalbeRex.Algorithm.Enum.eParamsType.INFO3D;
                    case "thresh": return RalbeRex.Algorithm.Enum.eParamsType.THRESHOLD;
                    case "cam_data": return RalbeRex.Algorithm.Enum.eParamsType.CAMDATA;
                    case "num_pins": return RalbeRex.Algorithm.Enum.eParamsType.NUMPINS;
                    case "body": return RalbeRex.Algorithm.Enum.eParamsType.COMPONENTBODY;
                    case "leads": return RalbeRex.Algorithm.Enum.eParamsType.LEADS;
                    case "joint_3d": return RalbeRex.Algorithm.Enum.eParamsType.JOINT3D;
                    case "orient": return RalbeRex.Algorithm.Enum.eParamsType.ORIENTATION;
                    case "location_params": return RalbeRex.Algorithm.Enum.eParamsType.LOCATIONPARAMS;
                    case "colour": return RalbeRex.Algorithm.Enum.eParamsType.COLOUR;
                    // Unknown sections, as well as null or empty input below, return _START.
                    default: return RalbeRex.Algorithm.Enum.eParamsType._START;
                }
            }
            return RalbeRex.Algorithm.Enum.eParamsType._START;
        }

        /// <summary>
        /// Updates the value will set the value to either '0' or '1'. '0' - If disabled 1-if enabled
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="param"></param>
        /// <returns>returns 1 if enabled and 0 if disabled</returns>
        public string UpdateParameterValue(string deviceType, string param) {
            try {
                // val is the display text returned to the caller: "-" for most disabled
                // parameters, "2D" for missingThreshold, and "1" for paths not listed, which the
                // default case switches on.
                string val = "-";
                // A fresh model that starts empty apart from id and type. Only the keys the switch
                // writes are sent to AlgorithmHelper.UpdateDevice, not a copy of the stored
                // device.
                JsonDeviceModel jsonData = new JsonDeviceModel(RalbeRex.Algorithm.Enum.eTypeOfDevice.None);
                // deviceType must be non-empty because its first character picks the type value.
                // An empty string throws, and the catch turns that into an error message and "0".
                SetDeviceNameAndType(jsonData, deviceType);

                // An empty param skips the update and returns "-". A null one throws and yields
                // "0".
                if (!param.Equals(string.Empty)) {
                    switch (param) {
                        case "ctype_3d[0].componentHeightMic":
                            // Disabling a 3D threshold clears its enabling switch as well as the
                            // threshold, here mainSwitch3D and componentHeightMic. The other cases
                            // follow the same pattern with their own enable keys.
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].componentHeightMic", 0);
                            break;
                        case "ctype_3d[0].billboardThreshold":
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].crEnabledBillboard", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].billboardThreshold", 0);
                            break;
                        case "ctype_3d[0].damagedThreshold":
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].enableDamagedThreshold", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].damagedThreshold", 0);
                            break;
                        case "ctype_3d[0].missingThreshold":
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].missingThreshold", 0);
                            val = "2d".ToUpper();
                            break;
                        case "info_3d[0].coplanThresholdVertical":
                            // Case-sensitive first-letter test: only device types starting with
                            // lower-case 's' take the info_3d enableCoplan path. Others clear
                            // mainSwitch3D, plus coplanVerticalEnable for 'b' types.
                            if (deviceType.First().Equals('s')) {
                                GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].enableCoplan", 0);
                                GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].coplanThresholdVertical", 0);
                                break;
                            }
                            else {
                                GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 0);
                                char deviceChar = deviceType.First();
                                if (deviceChar.Equals('b')) {
                                    GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].coplanVerticalEnable", 0);
                                }
                                GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].coplanThresholdVertical", 0);
                                break;
                            }
                        case "ctype_3d[0].coplanThresholdHorizontal":
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].coplanThresholdHorizEnable", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].coplanThresholdHorizontal", 0);
                            break;
                        case "info_3d[0].presence3DThreshold":
                            GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].enable3DPresence", 0);
                            GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].presence3DThreshold", 0);
                            break;
                        case "thresh[0].skew_thr":
                            // Non-S devices also have cam_data proc_parms_0 rewritten from the
                            // stored parameters, read with the list {8}. Each pair collapses to
                            // its lower member: 16 and 18 give 16, 17 and 19 give 17, 48 and 50
                            // give 48, 49 and 51 give 49. Any other value, including the 0 read
                            // when the key is absent, writes nothing.
                            if (!deviceType.First().Equals('s')) {
                                JsonDeviceModel deviceModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, this.CurrentDatabaseName, new List<int> { 8 });
                                if (deviceModel != null) {
                                    int procParam = deviceModel.GetValueByKey("device[0].cam_data[0].proc_parms_0", 0);
                                    switch (procParam) {
                                        case 16:
                                        case 18:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 16);
                                            break;
                                        case 17:
                                        case 19:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 17);
                                            break;
                                        case 48:
                                        case 50:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 48);
                                            break;
                                        case 49:
                                        case 51:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 49);
                                            break;
                                    }
                                }
                            }
                            GenericParameterConverter.SetIntValue(jsonData, "thresh[0].skew_thr", 0);
                            break;
                        // This path alone is cleared to 0 on its own, and val stays "-".
                        case "orient[0].ori_enabled":
                            GenericParameterConverter.SetIntValue(jsonData, param, 0);
                            break;
                        // Any other path is set to 1 rather than 0 and reported as "1". For
                        // example, "joint_3d[0].enableForeign" is switched on by this call.
                        default:
                            GenericParameterConverter.SetIntValue(jsonData, param, 1);
                            val = "1";
                            break;
                    }
                    // Sent only when param is non-empty, with true passed through to
                    // AlgorithmHelper.UpdateDevice.
                    AlgorithmHelper.UpdateDevice(jsonData, true);
                }
                return val;
            }
            catch (Exception er) {
                // Any exception is shown as an error message carrying the full exception text and
                // reported as "0", which is distinct from the "-", "2D" and "1" results of
                // success.
                CEventSetManager.ImplementEvJPGeneralMessageEvent(er.ToString(), "Exception", MessageIndicator.Error, true);
                return "0";
            }
        }

        /// <summary>
        /// Updates the value will set the value to either '0' or '1'. '0' - If disabled 1-if enabled
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns>returns value</returns>
        public string UpdateParameterValue(string deviceType, string param, string data) {
            try {
                JsonDeviceModel jsonData = new JsonDeviceModel(RalbeRex.Algorithm.Enum.eTypeOfDevice.None);
                SetDeviceNameAndType(jsonData, deviceType);
                if (!param.Equals(string.Empty)) {
                    // val keeps 0 for paths not listed below, so such calls still send a model
                    // holding only id and type and return "0".
                    int val = 0;
                    switch (param) {
                        case "ctype_3d[0].componentHeightMic":
                            // Each case clamps the text with ValidateInputValue to its own range
                            // before writing, and enabling a 3D threshold also turns its switches
                            // on. For example, "50000" for componentHeightMic is stored and
                            // returned as "40000", with mainSwitch3D set to 1.
                            val = ValidateInputValue(data, 0, 40000);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].componentHeightMic", val);
                            break;
                        case "ctype_3d[0].billboardThreshold":
                            // Most thresholds use 1..40000, so an entry of "0" is stored as 1;
                            // only the component height allows 0.
                            val = ValidateInputValue(data, 1, 40000);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].crEnabledBillboard", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].billboardThreshold", val);
                            break;
                        case "ctype_3d[0].damagedThreshold":
                            val = ValidateInputValue(data, 1, 40000);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].enableDamagedThreshold", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].damagedThreshold", val);
                            break;
                        case "ctype_3d[0].missingThreshold":
                            val = ValidateInputValue(data, 1, 40000);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].missingThreshold", val);
                            break;
                        case "info_3d[0].coplanThresholdVertical":
                            if (deviceType.First().Equals('s')) {
                                // Device types starting with 's' use the narrower range 1..500 for
                                // vertical coplanarity, while other types use 1..40000.
                                val = ValidateInputValue(data, 1, 500);
                                GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].enableCoplan", 1);
                                GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].coplanThresholdVertical", val);
                                break;
                            }
                            else {
                                val = ValidateInputValue(data, 1, 40000);
                                GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 1);
                                char deviceChar = deviceType.First();
                                if (deviceChar.Equals('b')) {
                                    GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].coplanVerticalEnable", 1);
                                }
                                GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].coplanThresholdVertical", val);
                                break;
                            }
                        case "ctype_3d[0].coplanThresholdHorizontal":
                            val = ValidateInputValue(data, 1, 40000);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].mainSwitch3D", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].coplanThresholdHorizEnable", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "ctype_3d[0].coplanThresholdHorizontal", val);
                            break;
                        case "info_3d[0].presence3DThreshold":
                            val = ValidateInputValue(data, 1, 10000);
                            GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].enable3DPresence", 1);
                            GenericParameterConverter.SetIntValue(jsonData, "info_3d[0].presence3DThreshold", val);
                            break;
                        case "thresh[0].skew_thr":
                            if (!deviceType.First().Equals('s')) {
                                // Enabling skew moves proc_parms_0 to the upper member of each
                                // pair, which reverses the disable overload: 16 or 18 become 18,
                                // 17 or 19 become 19, 48 or 50 become 50, and 49 or 51 become 51.
                                JsonDeviceModel deviceModel = AlgorithmHelper.RetrieveDeviceParametersByDevice(deviceType, this.CurrentDatabaseName, new List<int> { 8 });
                                if (deviceModel != null) {
                                    int procParam = deviceModel.GetValueByKey("device[0].cam_data[0].proc_parms_0", 0);
                                    switch (procParam) {
                                        case 16:
                                        case 18:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 18);
                                            break;
                                        case 17:
                                        case 19:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 19);
                                            break;
                                        case 48:
                                        case 50:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 50);
                                            break;
                                        case 49:
                                        case 51:
                                            GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 51);
                                            break;
                                        // An unlisted or absent value (read as 0) is set from the
                                        // type's first letter: 'c' gives 18 and 'r' gives 19,
                                        // while other letters such as 'b' leave proc_parms_0
                                        // untouched. This runs only when the stored parameters
                                        // were found.
                                        default:
                                            if (deviceType.First().Equals('c')) {
                                                GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 18);
                                            } else if (deviceType.First().Equals('r')) {
                                                GenericParameterConverter.SetIntValue(jsonData, "cam_data[0].proc_parms_0", 19);
                                            }
                                            break;
                                    }
                                }
                                // Skew is clamped to 0..1800 whether or not the stored parameters
                                // were found.
                                val = ValidateInputValue(data, 0, 1800);
                                GenericParameterConverter.SetIntValue(jsonData, "thresh[0].skew_thr", val);
                                break;
                            }
                            else {
                                val = ValidateInputValue(data, 0, 1800);
                                GenericParameterConverter.SetIntValue(jsonData, "thresh[0].skew_thr", val);
                                break;
                            }
                        case "num_pins[0].pin_info_0":
                            // Pin counts per side are clamped to 0..125 and written without any
                            // enable switch.
                            val = ValidateInputValue(data, 0, 125);
                            GenericParameterConverter.SetIntValue(jsonData, "num_pins[0].pin_info_0", val);
                            break;
                        case "num_pins[0].pin_info_1":
                            val = ValidateInputValue(data, 0, 125);
                            GenericParameterConverter.SetIntValue(jsonData, "num_pins[0].pin_info_1", val);
                            break;
                        case "num_pins[0].pin_info_2":
                            val = ValidateInputValue(data, 0, 125);
                            GenericParameterConverter.SetIntValue(jsonData, "num_pins[0].pin_info_2", val);
                            break;
                        case "num_pins[0].pin_info_3":
                            val = ValidateInputValue(data, 0, 125);
                            GenericParameterConverter.SetIntValue(jsonData, "num_pins[0].pin_info_3", val);
                            break;
                        case "thresh[0].hor_thr":
                            val = ValidateInputValue(data, 0, 10000);
                            GenericParameterConverter.SetIntValue(jsonData, "thresh[0].hor_thr", val);
                            break;
                        case "thresh[0].ver_thr":
                            val = ValidateInputValue(data, 0, 10000);
                            GenericParameterConverter.SetIntValue(jsonData, "thresh[0].ver_thr", val);
                            break;
                        case "leads[0].lead_pitch":
                            val = ValidateInputValue(data, 0, 5000);
                            GenericParameterConverter.SetIntValue(jsonData, "leads[0].lead_pitch", val);
                            break;
                        case "body[0].body_len_x":
                            // Body dimensions accept 1..99999. A six-digit entry like "123456" is
                            // sent by ValidateInputValue straight to its bound, 99999, rather than
                            // parsed.
                            val = ValidateInputValue(data, 1, 99999);
                            GenericParameterConverter.SetIntValue(jsonData, "body[0].body_len_x", val);
                            break;
                        case "body[0].body_len_y":
                            val = ValidateInputValue(data, 1, 99999);
                            GenericParameterConverter.SetIntValue(jsonData, "body[0].body_len_y", val);
                            break;
                    }
                    // The clamped value is returned instead of the entered text, so the caller can
                    // show what was stored.
                    AlgorithmHelper.UpdateDevice(jsonData, true);
                    return val.ToString();
                }
                // An empty param sends nothing and returns "0".
                return "0";
            }
            catch (Exception er) {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(er.ToString(), "Exception", MessageIndicator.Error, true);
                return "0";
            }
        }

        /// <summary>
        /// Used to update the parameters based on specific list of golden parameter
        /// </summary>        
        /// <param name="paramList"></param>
        /// <param name="jsonGoldenDeviceModel"></param>
        /// <param name="jsonBaseDeviceModel"></param>
        public void UpdateBasicParametersFromGoldenDevice(List<string> paramList, JsonDeviceModel jsonGoldenDeviceModel, JsonDeviceModel jsonBaseDeviceModel) {
            // For each requested path, copies the group of related keys from the golden model into
            // the base model. Keys already present in the base are never overwritten, so when
            // groups share a key (mainSwitch3D appears in many), the first write stands.
            foreach (string param in paramList) {
                switch (param) {
                    case "info_3d[0].presence3DThreshold":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].enable3DPresence");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].presence3DThreshold");
                        break;
                    case "ctype_3d[0].componentHeightMic":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].componentHeightMic");
                        break;
                    case "ctype_3d[0].missingThreshold":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].missingThreshold");
                        break;
                    case "ctype_3d[0].billboardThreshold":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].crEnabledBillboard");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].billboardThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].billboard2DExtraFlag");
                        break;
                    case "ctype_3d[0].damagedThreshold":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].enableDamagedThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].damagedThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].damagedLocation");
                        break;
                    case "colour[0].colour_main_mode":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].colour_main_mode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].imagePlane3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].locator2DEnabled");
                        break;
                    case "orient[0].ori_mode":
                        // The orientation group is appended as whole array entries from the golden
                        // "device[0].orient" list through
                        // GenericParameterConverter.AppendArrayJson, without the presence check
                        // used for the other keys.
                        GenericParameterConverter.AppendArrayJson("orient", jsonBaseDeviceModel, jsonGoldenDeviceModel.GetModelListByKey("device[0].orient"));
                        break;
                    case "location_params[0].Location_Parms_0":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "location_params[0].Location_Parms_0");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "general_params[0].General_Parms_0");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "cam_data[0].proc_parms_3");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "filter[0].filt_pts_1");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "filter[0].filt_pts_2");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "leads[0].lead_x_ofs");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "leads[0].lead_y_ofs");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].enableForeign");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignHeightThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignSize");
                        break;
                    case "joint_3d[0].enableForeign":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].enableForeign");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignSize");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignHeightThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignGrayThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignWidthAdjust");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignHeightAdjust");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignIncludePadChecking");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignCoverMarginOnly");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignCoverSize");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignMaskComponentLocation");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadWidth");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadLength");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadPadPitch");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddEnable");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddImagePlane");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddGrayThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddMinSize");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddMaxSize");
                        break;
                    case "info_3d[0].enableForeignS":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].enableForeignS");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignSizeS");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignHeightThresholdS");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignGrayThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].foreignWidthAdjust");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignHeightAdjustS");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignMaskComponentLocation");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].foreignEnablePadMask");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadWidth");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadLength");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "multi_pad[0].MPadOffsetX");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddEnable");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddImagePlane");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddGrayThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddMinSize");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].sddMaxSize");
                        break;
                    case "joint_3d[0].enableJoint":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].enableJoint");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].imagePlane");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "extra[0].extra_parms_1");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "pads[0].pad_len_x");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "pads[0].pad_len_y");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "pads[0].pad_x_ofs");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].interpolateJointSwitch");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "num_pins[0].pin_info_1");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].area_thr");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].jointThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].jointHeightMicronThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].solderProfilePeakMode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].solderProfilePeakThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].solderProfileHeightThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "joint_3d[0].solderProfileWidthThreshold");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].imagePlane3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "body[0].body_height");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "general_params[0].General_Parms_3");
                        break;
                    case "ctype_3d[0].billboard2DExtraFlag":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].billboard2DExtraFlag");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "body[0].body_height");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "paste[0].paste_pad_fill");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "paste[0].paste_pad_x");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "paste[0].paste_pad_y");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "extra[0].extra_parms_3");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "num_pins[0].pin_info_3");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].height_thr_up");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].volume_thr_up");
                        break;
                    case "thresh[0].WrongPartMode":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartMode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartImagePlane");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartMinGrey");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartMaxGrey");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartCoverage");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartErrorCode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPart3DMode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartMinHeight");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartMaxHeight");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartOffsetX");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartOffsetY");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartOffsetX2");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartOffsetY2");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartWidth");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartLength");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartLocation");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].WrongPartInspectionMode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].colour2_oprt_mode");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].icheckBodyMean");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].iWithinCustomRange");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].iUpperLimitCustomRange");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].pres_thr");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "extra[0].extra_parms_4");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "extra[0].extra_parms_5");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "colour[0].colour_parms_1");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "body[0].body_colour");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "filter[0].filt_pts_0");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "filter[0].filt_pts_2");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "filter[0].filt_pts_3");
                        break;
                    // A path without a group is copied on its own, and still only if the base
                    // lacks it.
                    default:
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, param);
                        break;
                }
            }
        }

        /// <summary>
        /// Used to update the parameters based on specific list of golden parameter
        /// </summary>        
        /// <param name="paramList"></param>
        /// <param name="jsonGoldenDeviceModel"></param>
        /// <param name="jsonBaseDeviceModel"></param>
        public void UpdateAdvancedParameterFromGoldenDevice(List<string> paramList, JsonDeviceModel jsonGoldenDeviceModel, JsonDeviceModel jsonBaseDeviceModel, string deviceType) {
            // Device types starting with lower-case 'c', 'r' or 'b' also get the coplanarity
            // enable keys. The check reads deviceType's first character, so an empty deviceType
            // throws.
            string lt_s_device = "crb";
            foreach (string param in paramList) {
                switch (param) {
                    // Paths not listed in this switch are ignored, since unlike the basic copy
                    // there is no default case.
                    case "info_3d[0].enableCoplan":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].enableCoplan");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].coplanThresholdVertical");
                        break;
                    case "info_3d[0].coplanThresholdVertical":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        if (lt_s_device.Contains(deviceType.First())) {
                            _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].coplanVerticalEnable");
                        }
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "info_3d[0].coplanThresholdVertical");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].coplanAlternate");
                        break;
                    case "ctype_3d[0].coplanThresholdHorizontal":
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].mainSwitch3D");
                        if (lt_s_device.Contains(deviceType.First())) {
                            _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].coplanThresholdHorizEnable");
                        }
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].coplanThresholdHorizontal");
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "ctype_3d[0].coplanAlternate");
                        break;
                    // Non-S devices also take the golden proc_parms_0, the same key that the skew
                    // cases of UpdateParameterValue rewrite.
                    case "thresh[0].skew_thr":
                        if (!deviceType.First().Equals('s')) {
                            _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "cam_data[0].proc_parms_0");
                        }
                        _SetIntValueIntoDeviceModel(jsonGoldenDeviceModel, jsonBaseDeviceModel, "thresh[0].skew_thr");
                        break;
                }
            }
        }

        /// <summary>
        /// True for exactly three paths, which are the ones UpdateAdvancedParameterFromGoldenDevice
        /// handles apart from info_3d[0].enableCoplan. The comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public bool HasAdvancedParameter(string param) {
            if (param != "info_3d[0].coplanThresholdVertical" &&
                param != "ctype_3d[0].coplanThresholdHorizontal" &&
                param != "thresh[0].skew_thr") {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clamps data to 10..100 and passes the model list, the fixed argument 3 and the clamped
        /// value to SetOCVModelsParamValue. Null data throws from ValidateInputValue.
        /// </summary>
        public void UpdateOCVParameter(List<string> ocvModel, string data) {
            int val = ValidateInputValue(data, 10, 100);
            V510Machine.Instance.V510ComWrapper.Database().SetOCVModelsParamValue(ocvModel, 3, val);
        }
        
        /// <summary>
        /// Check the provided value against specific format (Integers)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ValidateInputFormat(string header, string data) {
            // Null, empty or whitespace text raises a warning that names header and returns false;
            // nothing is thrown.
            if (string.IsNullOrWhiteSpace(data)) {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(header + " cannot be empty ", "Invalid Input Format", MessageIndicator.Warning, true);
                return false;
            }
            double inputValue;
            // Anything double.TryParse accepts passes, such as "12", "-3.5" or "1e3", while text
            // like "abc" raises the numeric warning. The parsed number is not returned, so callers
            // still run ValidateInputValue to get it.
            if (!double.TryParse(data, out inputValue) && !string.IsNullOrWhiteSpace(data)) {
                CEventSetManager.ImplementEvJPGeneralMessageEvent(header + " can contains only Numeric value or '-'", "Invalid Input Format", MessageIndicator.Warning, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps text to an int inside [min, max]. Null data throws.
        /// </summary>
        public int ValidateInputValue(string data, int min, int max) {
            int val = 0;
            // Input whose part before any '.' is longer than 5 characters is never clamped
            // normally. It goes straight to a bound: the min if the first 5 characters parse
            // negative, otherwise the max. Example: "123456" becomes "12345", which goes to max;
            // "-123456" becomes "-1234", which goes to min. "12.345" is read as usual.
            if (data.Split('.')[0].Length > 5) {
                //Trim it to 5 length. This is to prevent incase the user tries paste large digit and the program StackOverflows while converting it to double or int
                data = data.Substring(0, 5);
                val = Convert.ToInt32(Convert.ToDouble(data));
                if (val < 0) {
                    val = min;
                } else {
                    val = max;
                }
            } else {
                val = Convert.ToInt32(Convert.ToDouble(data));
                if (val > max) {
                    val = max;
                } else if (val < min) {
                    val = min;
                }
            }
            return val;
        }

        /// <summary>
        /// Set one key value for bulding json device model
        /// </summary>        
        /// <param name="jsonDeviceModel"></param>
        /// <param name="deviceType"></param>
        public void SetDeviceNameAndType(JsonDeviceModel jsonDeviceModel, string deviceType) {
            // Writes only id and type into the model and does not check the name against the
            // loaded list.
            GenericParameterConverter.SetStringValue(jsonDeviceModel, "id", deviceType);
            // The type value comes from the case-sensitive first letter: 'c', 'r', 'b' and 's'
            // give 0 and 'u' gives 1, while 't' or any other letter, upper-case included, leaves
            // type unset. An empty deviceType throws InvalidOperationException from First.
            switch (deviceType.First()) {
                case 'c':
                case 'r':
                case 'b':
                case 's':
                    GenericParameterConverter.SetIntValue(jsonDeviceModel, "type", 0);
                    break;
                case 'u':
                    GenericParameterConverter.SetIntValue(jsonDeviceModel, "type", 1);
                    break;
                case 't':
                    break;
            }
        }

        /// <summary>
        /// Service Request, use GetDevices(eFacade::eAPPLICATIONCONFIGURATION) instead of this
        /// </summary>
        /// <param name="jsonDeviceModels"></param>
        /// <returns></returns>
        public static Dictionary<string, JsonDeviceModel> GetDevicesBasedOnAlgoType(List<JsonDeviceModel> jsonDeviceModels) {
            // Keys each model by its "id" string, using "" when absent. Two models with the same
            // id, or two without one, make Dictionary.Add throw ArgumentException. Because the
            // method is static, it uses no loaded state.
            Dictionary<string, JsonDeviceModel> lt_Models = new Dictionary<string, JsonDeviceModel>();
            foreach (JsonDeviceModel model in jsonDeviceModels) {
                lt_Models.Add(GenericParameterConverter.GetStringValue(model, "id", ""), model);
            }
            return lt_Models;
        }

        /// <summary>
        /// Gets the devices.
        /// </summary>
        /// <returns></returns>
        public List<DeviceInfo> GetDevices() {
            // Returns the live list, not a copy, so adding or removing through it changes this
            // manager's devices until the next load replaces the list.
            return _Devices;
        }

        /// <summary>
        /// Used only by the parameterized constructor. It reads CurrentDatabaseName, so that field
        /// must be set first.
        /// </summary>
        private void _SetDevices() {
            _Devices = JsonDatabaseDeserializer.DeserializeJsonDatabase(this.CurrentDatabaseName);
        }

        /// <summary>
        /// Copies one integer key from golden to base only when the base has no token at that path.
        /// The base is addressed at its root with param itself, while the golden value is read
        /// under "device[0]." + param, and 0 is written if the golden model lacks it.
        /// </summary>
        private void _SetIntValueIntoDeviceModel(JsonDeviceModel jsonGoldenDeviceModel, JsonDeviceModel jsonBaseDeviceModel, string param) {
            if (jsonBaseDeviceModel.json_parameter.SelectToken(param) == null) {//Condition will be only literal for ctype_3d device model else it will be either of ctype_3d or (info_3d (or) thresh as for CRTypeThresholdViewModel)
                GenericParameterConverter.SetIntValue(jsonBaseDeviceModel, param, jsonGoldenDeviceModel.GetValueByKey("device[0]." + param, 0));
            }
        }
    }
}
