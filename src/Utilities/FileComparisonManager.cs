/*
 * Compares two versions of stored inspection data and turns every difference into conflict rows.
 * Each GenericTypeConflictVM stands for one device, OCV model, component or panel, and its
 * GenericParameterConflictVM rows pair a local value with a compared value under a category.
 * Database files are read into device tokens keyed by id and into maps from OCV links to the
 * devices holding them; these are diffed with JsonDiffPatch and walked by Compare and
 * SetDifference, or listed one-sidedly by GetSelf. The CompareAlgorithm overloads instead walk
 * both JSON trees directly through _ResultParameters, _ResultArray and _CompareResult, building
 * category paths joined by " >> ". PLX files are loaded with PlxFileParser and compared panel
 * first, then component by reference designator, with every helper appending to a list its caller
 * owns.
 */
namespace RalbeRex.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalbeRex.Algorithm;
    using RalbeRex.Algorithm.Enum;
    using RalbeRex.Algorithm.JsonLibrary;
    using RalbeRex.ConflictManager;
    using RalbeRex.Library;
    using RalbeRex.Plx;
    using RalbeRex.Resources;
    using JsonDiffPatchDotNet;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using RalbeRex.Application.Enum;

    /// <summary>
    /// All members are static and work only on their arguments; results grow in lists created by
    /// the public methods and passed down, so nothing carries over from one call to the next.
    /// </summary>
    public static class FileComparisonManager
    {
        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Compare two database file and then return the list of confliction
        /// </summary>
        /// <param name="current_dat_file_path">Full path of current database file</param>
        /// <param name="compare_dat_file_path">Full path of compared database file</param>
        /// <returns>List of Confliction</returns>
        public static List<GenericTypeConflictVM> CompareDatFiles(string current_dat_file_path, string compare_dat_file_path)
        {
            // Holds one entry per device that ends with at least one parameter row, so two
            // databases with equal devices and equal OCV links give an empty list.
            List<GenericTypeConflictVM> alg_conflicts = new List<GenericTypeConflictVM>();

            //Retrieve device and ocv model from current database
            var bsDevices = GetAllDevicesModelsInDatabase(current_dat_file_path);
            // Maps each (designator, user type) pair found in an OCV link to the ids of the
            // devices that hold that link; IsAlgorithmIdentical looks up a device's users in it to
            // find which OCV models serve them.
            var bsOcvs = GetAllOCVModelsInDatabase(current_dat_file_path);

            //Retrieve device and ocv model from compared database
            var cmpDevices = GetAllDevicesModelsInDatabase(compare_dat_file_path);
            // The same two lookups for the compared file. Device dictionaries are keyed by the
            // "id" text, so a device is matched across files only when its id text is the same on
            // both sides.
            var cmpOcvs = GetAllOCVModelsInDatabase(compare_dat_file_path);

            //Compare Device
            foreach (var dv in bsDevices)
            {
                // A fresh row list and conflict per device, because the helpers append to whatever
                // list they are given and rows would otherwise pile onto the next device.
                List<GenericParameterConflictVM> parameters = new List<GenericParameterConflictVM>();
                GenericTypeConflictVM conflict = new GenericTypeConflictVM();

                //Prepare Conflict Device Data
                var type = GetTypeOfDevice(dv.Value);
                // GetTypeOfDevice returns empty when the token lacks "type" or "id", and such
                // devices are skipped. Otherwise the header takes one letter: a device with id
                // "R12" and a non-OCV type gives "R Type", while an OCV-typed device gives "o
                // Type".
                if (string.IsNullOrEmpty(type))
                {
                    continue;
                }

                conflict.Header = type + " Type";
                // ConflictName is the device id, the same key both device dictionaries use.
                conflict.ConflictName = dv.Key;

                //Compare Algorithm with Database if it exist, do special comparison
                if (cmpDevices.ContainsKey(dv.Key))
                {
                    // IsAlgorithmIdentical returns nothing; its whole result is the rows it
                    // appends, so the category is read from parameters.Count right after. Unlike
                    // CompareAlgorithm, no bookkeeping fields are filtered out here, so a change
                    // in a timestamp field alone makes the device MODIFIED.
                    IsAlgorithmIdentical(dv.Value, cmpDevices[dv.Key], bsOcvs, cmpOcvs, parameters);
                    // IDENTICAL marks a device with no differences; the parameter-count check below
                    // then keeps it out of the result.
                    conflict.Categories = parameters.Count > 0 ? LibraryModificationMode.MODIFIED : LibraryModificationMode.IDENTICAL;
                }
                else //if not generic comparison
                {
                    // The device exists only in the current file: every leaf value is listed in
                    // the local column, since isBase keeps its default true, and no OCV comparison
                    // is done for it.
                    IsNewAlgorithm(dv.Value, parameters);
                    conflict.Categories = LibraryModificationMode.NEW;
                }

                conflict.ParameterConflict = parameters;

                // ParameterConflict is assigned before this check, so the count is taken over the
                // rows just collected; only conflicts whose count is positive reach the result.
                if (conflict.NumOfConflictParameters > 0)
                {
                    alg_conflicts.Add(conflict);
                }
            }

            //Compare Device that only exists in Compared Database and doesn't exist in Current Database
            var deletedDevices = cmpDevices.Keys.ToList().Except(bsDevices.Keys.ToList()).ToList();
            // Ids present only in the compared file. Except works as a set operation, so each id
            // is visited once, and devices of the current file were all handled by the loop above.
            foreach (var dvKey in deletedDevices)
            {
                List<GenericParameterConflictVM> parameters = new List<GenericParameterConflictVM>();
                GenericTypeConflictVM conflict = new GenericTypeConflictVM();

                //Prepare Conflict Device Data
                var type = GetTypeOfDevice(cmpDevices[dvKey]);
                // The same rule as for current devices: a compared-only device lacking "type" or
                // "id" is left out.
                if (string.IsNullOrEmpty(type))
                {
                    continue;
                }

                conflict.Header = type + " Type";
                conflict.ConflictName = dvKey;

                // Here DELETED means the device exists only in the compared file, whatever the
                // direction of the change.
                conflict.Categories = LibraryModificationMode.DELETED;

                // isBase false puts every leaf value in the compared column and leaves the local
                // column unset; OCV links are not compared for these devices.
                IsNewAlgorithm(cmpDevices[dvKey], parameters, false);
                conflict.ParameterConflict = parameters;

                if (conflict.NumOfConflictParameters > 0)
                {
                    alg_conflicts.Add(conflict);
                }
            }

            return alg_conflicts;
        }

        /// <summary>
        /// Compares one device given as raw JSON. device_name must be non-empty, since its first
        /// character becomes the header letter ("C5" gives "C Type"), and at least one model must
        /// be non-null, since the later branches read the other one's content. Both present gives
        /// MODIFIED or IDENTICAL, only current gives NEW, and only compared gives DELETED when
        /// is_local_deleted is set and NEW otherwise. If a model exists but its JSON is empty and
        /// no branch fits, the conflict keeps its default category and has no rows.
        /// </summary>
        public static GenericTypeConflictVM CompareAlgorithm(string device_name, RawJsonDeviceModel current_algorithm, RawJsonDeviceModel compare_algorithm, bool is_local_deleted = false)
        {
            List<GenericParameterConflictVM> parameters = new List<GenericParameterConflictVM>();
            GenericTypeConflictVM conflict = new GenericTypeConflictVM()
            {
                Header = device_name[0] + " Type",
                ConflictName = device_name
            };

            //First encounter to Compare
            if (compare_algorithm != null && current_algorithm != null
                && !string.IsNullOrEmpty(compare_algorithm.device_json_content) && !string.IsNullOrEmpty(current_algorithm.device_json_content))
            {
                //Base Device
                var base_device = JObject.Parse(current_algorithm.device_json_content).SelectToken("device[0]");

                //Compared Device
                var compare_device = JObject.Parse(compare_algorithm.device_json_content).SelectToken("device[0]");

                // SelectToken("device[0]") takes only the first element of the "device" array, or
                // null when that path is absent, in which case the walk treats that side as
                // missing. This is the direct recursive walk, not the JsonDiffPatch delta used by
                // CompareDatFiles.
                _IsAlgorithmIdentical(base_device, compare_device, parameters);

                // Indexes are gathered first and removed afterwards because removing from a list
                // while foreach walks it makes the enumerator throw.
                List<int> removed_index = new List<int>();
                foreach (var p in parameters)
                {
                    // Rows without a category are kept as they are; the checks below would
                    // otherwise call Equals and Contains on null.
                    if (p.Categories == null) continue;

                    // Bookkeeping fields (by parameter name, or by category for the created and
                    // modified objects) and any "user >> " category are dropped after the diff, so
                    // a device that differs only in these ends as IDENTICAL, not MODIFIED. The
                    // match is on the texts as produced by ResourceManager.
                    if (p.Parameter.Equals("model_family")
                        || p.Parameter.Equals("datetime_creation")
                        || p.Parameter.Equals("datetime_modified")
                        || p.Parameter.Equals("created") || p.Categories.Equals("created")
                        || p.Parameter.Equals("modified") || p.Categories.Equals("modified") || p.Categories.Contains("user >> "))
                    {
                        removed_index.Add(parameters.IndexOf(p));
                    }
                }
                // Removing from the highest index down keeps the lower indexes valid: with matches
                // at 1 and 4, index 4 goes first and then 1, whereas ascending order would shift
                // the old 4 to 3 and remove the wrong row.
                foreach (var index in removed_index.OrderByDescending(x => x))
                {
                    parameters.RemoveAt(index);
                }

                // Decided after filtering, so a list emptied by the filter gives IDENTICAL.
                conflict.Categories = parameters.Count > 0 ? LibraryModificationMode.MODIFIED : LibraryModificationMode.IDENTICAL;
            }
            else if (compare_algorithm == null && !string.IsNullOrEmpty(current_algorithm.device_json_content))
            {
                //Base Device
                var base_device = JObject.Parse(current_algorithm.device_json_content).SelectToken("device[0]");

                // A null compare side makes every local leaf a row whose compared column is "-".
                // One-sided results are not filtered, so bookkeeping fields appear among them.
                _IsAlgorithmIdentical(base_device, null, parameters);
                conflict.Categories = LibraryModificationMode.NEW;
            }
            else if (current_algorithm == null && !string.IsNullOrEmpty(compare_algorithm.device_json_content))
            {
                //Compared Device
                var compare_device = JObject.Parse(compare_algorithm.device_json_content).SelectToken("device[0]");

                // Mirror of the case above: every compared leaf becomes a row with "-" in the
                // local column.
                _IsAlgorithmIdentical(null, compare_device, parameters);
                conflict.Categories = is_local_deleted ? LibraryModificationMode.DELETED : LibraryModificationMode.NEW;
            }

            conflict.ParameterConflict = parameters;

            return conflict;
        }

        /// <summary>
        /// Same flow as the raw-JSON overload, but the whole DeviceJson text is parsed without
        /// selecting "device[0]". The name comes from the current model when it exists, else from
        /// the compared one, so at least one model must be non-null and the chosen name non-empty.
        /// </summary>
        public static GenericTypeConflictVM CompareAlgorithm(LibraryAlgorithmViewModel current_algorithm, LibraryAlgorithmViewModel compare_algorithm, bool is_local_deleted = false)
        {
            string algorithm_name = current_algorithm == null ? compare_algorithm.device_name : current_algorithm.device_name;
            List<GenericParameterConflictVM> parameters = new List<GenericParameterConflictVM>();
            GenericTypeConflictVM conflict = new GenericTypeConflictVM()
            {
                Header = algorithm_name[0] + " Type",
                ConflictName = algorithm_name
            };

            if (compare_algorithm != null && current_algorithm != null
                && !string.IsNullOrEmpty(compare_algorithm.device.DeviceJson) && !string.IsNullOrEmpty(current_algorithm.device.DeviceJson))
            {
                // Both texts must parse as JSON objects, since JObject.Parse throws on an array or
                // on malformed text.
                _IsAlgorithmIdentical(JObject.Parse(current_algorithm.device.DeviceJson), JObject.Parse(compare_algorithm.device.DeviceJson), parameters);

                List<int> removed_index = new List<int>();
                foreach (var p in parameters)
                {
                    if (p.Categories == null) continue;

                    // The same bookkeeping filter as the raw-JSON overload, so both kinds of input
                    // treat a change only in these fields as IDENTICAL.
                    if (p.Parameter.Equals("model_family")
                        || p.Parameter.Equals("datetime_creation")
                        || p.Parameter.Equals("datetime_modified")
                        || p.Parameter.Equals("created") || p.Categories.Equals("created")
                        || p.Parameter.Equals("modified") || p.Categories.Equals("modified") || p.Categories.Contains("user >> "))
                    {
                        removed_index.Add(parameters.IndexOf(p));
                    }
                }
                foreach (var index in removed_index.OrderByDescending(x => x))
                {
                    parameters.RemoveAt(index);
                }

                conflict.Categories = parameters.Count > 0 ? LibraryModificationMode.MODIFIED : LibraryModificationMode.IDENTICAL;
            }
            else if (compare_algorithm == null && !string.IsNullOrEmpty(current_algorithm.device.DeviceJson))
            {
                _IsAlgorithmIdentical(JObject.Parse(current_algorithm.device.DeviceJson), null, parameters);
                conflict.Categories = LibraryModificationMode.NEW;
            }
            else if (current_algorithm == null && !string.IsNullOrEmpty(compare_algorithm.device.DeviceJson))
            {
                _IsAlgorithmIdentical(null, JObject.Parse(compare_algorithm.device.DeviceJson), parameters);
                conflict.Categories = is_local_deleted ? LibraryModificationMode.DELETED : LibraryModificationMode.NEW;
            }

            conflict.ParameterConflict = parameters;
            return conflict;
        }

        /// <summary>
        /// OCV models given as JSON text always get the header "OCV Type", and null and empty
        /// strings both count as absent. No bookkeeping filter runs here, so every field difference
        /// counts toward MODIFIED. With both strings empty no branch runs and the result has no
        /// rows.
        /// </summary>
        public static GenericTypeConflictVM CompareAlgorithm(string model_name, string current_algorithm, string compare_algorithm, bool is_local_deleted = false)
        {
            List<GenericParameterConflictVM> parameters = new List<GenericParameterConflictVM>();
            GenericTypeConflictVM conflict = new GenericTypeConflictVM()
            {
                Header = "OCV Type",
                ConflictName = model_name
            };

            if (!string.IsNullOrEmpty(current_algorithm) && !string.IsNullOrEmpty(compare_algorithm))
            {
                _IsAlgorithmIdentical(JObject.Parse(current_algorithm), JObject.Parse(compare_algorithm), parameters);
                conflict.Categories = parameters.Count > 0 ? LibraryModificationMode.MODIFIED : LibraryModificationMode.IDENTICAL;
            }
            else if (!string.IsNullOrEmpty(current_algorithm) && string.IsNullOrEmpty(compare_algorithm))
            {
                _IsAlgorithmIdentical(JObject.Parse(current_algorithm), null, parameters);
                conflict.Categories = LibraryModificationMode.NEW;
            }
            else if (string.IsNullOrEmpty(current_algorithm) && !string.IsNullOrEmpty(compare_algorithm))
            {
                _IsAlgorithmIdentical(null, JObject.Parse(compare_algorithm), parameters);
                conflict.Categories = is_local_deleted ? LibraryModificationMode.DELETED : LibraryModificationMode.NEW;
            }

            conflict.ParameterConflict = parameters;
            return conflict;
        }
        #endregion

        #region PRIVATE FUNCTIONS
        /// <summary>
        /// Retrieve algorithm from database
        /// </summary>
        /// <param name="databaseFilePath">Full path of database file</param>
        /// <returns>Devices by id</returns>
        static Dictionary<string, JToken> GetAllDevicesModelsInDatabase(string databaseFilePath)
        {
            // Devices keyed by the text of their "id". A "device" entry that is missing or not an
            // array gives an empty dictionary; an element without "id" makes ToString run on null,
            // and two elements with the same id make Dictionary.Add throw ArgumentException.
            Dictionary<string, JToken> devices = new Dictionary<string, JToken>();

            // AlgorithmHelper reads the database file; only the json_parameter dictionary of its
            // result is used here.
            JsonDeviceModel all_devices = AlgorithmHelper.RetrieveDeviceParametersByDatabase(databaseFilePath);

            if (all_devices.json_parameter.ContainsKey("device"))
            {
                JArray dv = all_devices.json_parameter["device"] as JArray;
                if (dv != null)
                {
                    var device_tokens = dv.Children();
                    foreach (JToken d in device_tokens)
                    {
                        devices.Add(d["id"].ToString(), d);
                    }
                }
            }

            return devices;
        }

        static Dictionary<KeyValuePair<string, eUserType>, List<string>> GetAllOCVModelsInDatabase(string databaseFilePath)
        {
            // Inverts the OCV links: for every device and each of its "ocv_link" entries, the key
            // is the link's designator together with its assignment_type cast to eUserType, and
            // the value lists device ids. Devices "O1" and "O2" both linking designator "R5" with
            // the same type give one key whose list is ["O1", "O2"].
            Dictionary<KeyValuePair<string, eUserType>, List<string>> ocv_and_users = new Dictionary<KeyValuePair<string, eUserType>, List<string>>();

            var device_list = AlgorithmHelper.RetrieveOCVParametersByOCVModelOfGivenDatabase(databaseFilePath).GetModelListByKey("device");

            foreach (var device in device_list)
            {
                var device_name = GenericParameterConverter.GetStringValue(device, "id");
                var ocv_links = device.GetModelListByKey("ocv_link");
                foreach (var ocv_link in ocv_links)
                {
                    var key = new KeyValuePair<string, eUserType>(GenericParameterConverter.GetStringValue(ocv_link, "designator"), (eUserType)ocv_link.GetValueByKey("assignment_type", 0));
                    // An existing key gets the device appended, so a device linking the same pair
                    // twice appears twice in that list.
                    if (ocv_and_users.ContainsKey(key))
                    {
                        ocv_and_users[key].Add(device_name);
                    }
                    else
                    {
                        ocv_and_users.Add(key, new List<string>() { device_name });
                    }
                }
            }

            return ocv_and_users;
        }

        /// <summary>
        /// Check device type
        /// </summary>
        /// <param name="currentDevice">Current Device Token</param>
        /// <returns>Device Type</returns>
        static string GetTypeOfDevice(JToken currentDevice)
        {
            // Empty means the device cannot be typed; both loops in CompareDatFiles skip such
            // devices.
            string typeOfDevice = string.Empty;

            var type = currentDevice.SelectToken("type");
            var id = currentDevice.SelectToken("id");
            if (type != null && id != null)
            {
                // The "type" token is read as an integer; the OCV type gives "o", anything else
                // gives the first character of the id text, so an id of empty text makes First
                // throw InvalidOperationException.
                eTypeOfDevice dv = (eTypeOfDevice)(int)type;
                typeOfDevice = dv == eTypeOfDevice.OCV ? "o" : id.ToString().First().ToString();
            }

            return typeOfDevice;
        }

        /// <summary>
        /// Check Device is identical
        /// </summary>
        /// <param name="baseDevice">Base Device Token</param>
        /// <param name="compareDevice">Compare Device Token</param>
        private static void IsAlgorithmIdentical(JToken baseDevice, JToken compareDevice, Dictionary<KeyValuePair<string, eUserType>, List<string>> localDatabaseOCVModels, Dictionary<KeyValuePair<string, eUserType>, List<string>> compareDatabaseOCVModels, List<GenericParameterConflictVM> parameters, bool needToCompareOCV = true)
        {
            // True when any top-level diff property is "user".
            bool isUserChanged = false;

            // Diff(base, compare) yields a JsonDiffPatch delta seen from the local side: a
            // property holding [v] exists only in the compared token, [a, b] changed from a to b,
            // and [v, 0, 0] exists only in the local token, while arrays carry "_t": "a" with
            // index keys. Compare and SetDifference read exactly these shapes.
            var jDiffer = new JsonDiffPatch();
            var diff = jDiffer.Diff(baseDevice, compareDevice);
            // A missing or empty delta means the two device tokens are equal, and only the OCV
            // check below can still add rows.
            if (diff != null && diff.HasValues && diff.Type == JTokenType.Object)
            {
                var firstChildren = diff.Children();
                foreach (JToken child in firstChildren)
                {
                    // Each top-level property of the delta becomes the category for everything
                    // beneath it; a changed "algorithm" subtree gives rows under the "algorithm"
                    // category, with no parameter prefix yet.
                    var property = child.ToObject<JProperty>();
                    var propertyName = property.Name;
                    bool isUserProperty = propertyName == "user";
                    isUserChanged |= isUserProperty;
                    // At the only call needToCompareOCV keeps its default true, so the "user"
                    // delta is walked as well.
                    if (needToCompareOCV || !isUserProperty)
                    {
                        Compare(property, propertyName, string.Empty, parameters);
                    }
                }
            }

            if (needToCompareOCV)
            {
                // The local users are always collected; the compared users are read only when the
                // "user" property changed, because otherwise they are the same as the local ones.
                var localUsers = GetUsers(baseDevice);
                var compareUsers = new List<User>();
                if (isUserChanged)
                {
                    compareUsers = GetUsers(compareDevice);
                }

                if (localUsers.Count != 0 || compareUsers.Count != 0)
                {
                    var localUsedOCVs = GetUsedOCVs(localUsers, localDatabaseOCVModels);
                    // With unchanged users the local users are looked up in the compared
                    // database's map, so a change in which OCV models link them still shows.
                    // Example: user (R5, type 2) linked by ["O1", "O2"] locally and ["O2", "O3"]
                    // in the compared file yields rows for O1 from the first pass and O3 from the
                    // second.
                    var compareUsedOCVs = compareUsers.Count == 0 ? GetUsedOCVs(localUsers, compareDatabaseOCVModels) : GetUsedOCVs(compareUsers, compareDatabaseOCVModels);

                    // The two passes are symmetric: the first lists OCV models only the local side
                    // uses, with values in the local column, the second those only the compared
                    // side uses, in the compared column. Swapping the callbacks would put the
                    // values in the wrong columns.
                    CompareOCVs(localUsedOCVs, compareUsedOCVs, parameters, SetBaseOCVConflict);
                    CompareOCVs(compareUsedOCVs, localUsedOCVs, parameters, SetCompareOCVConflict);
                }
            }
        }

        private static Dictionary<KeyValuePair<string, eUserType>, List<string>> GetUsedOCVs(List<User> users, Dictionary<KeyValuePair<string, eUserType>, List<string>> databaseOCVModels)
        {
            // Keeps the map entries whose key matches a user's designator and type; users that no
            // OCV model links are left out. Two users with the same designator and type make Add
            // throw ArgumentException.
            Dictionary<KeyValuePair<string, eUserType>, List<string>> usedOCVs = new Dictionary<KeyValuePair<string, eUserType>, List<string>>();

            foreach (var user in users)
            {
                var key = new KeyValuePair<string, eUserType>(user.Designator, user.UserType);
                if (databaseOCVModels.ContainsKey(key))
                {
                    usedOCVs.Add(key, databaseOCVModels[key]);
                }
            }

            return usedOCVs;
        }

        /// <summary>
        /// Chooses which column the three OCV rows fill, so CompareOCVs can run in both directions
        /// with one body.
        /// </summary>
        private delegate void SetOCVConflict(Tuple<string, eUserType, string> ocvs, List<GenericParameterConflictVM> parameters);

        private static void CompareOCVs(Dictionary<KeyValuePair<string, eUserType>, List<string>> usedBaseOCVs, Dictionary<KeyValuePair<string, eUserType>, List<string>> usedCompareOCVs, List<GenericParameterConflictVM> parameters, SetOCVConflict setOCVConflict)
        {
            // For a key both sides hold, only OCV names missing from the other list are reported,
            // and Except also drops repeats; for a key the other side lacks, every name in the
            // list is reported, repeats included. Example: {(R5, 2): [O1, O2]} against {(R5, 2):
            // [O2]} reports O1 once.
            foreach (var usedBaseOCVItem in usedBaseOCVs)
            {
                if (usedCompareOCVs.ContainsKey(usedBaseOCVItem.Key))
                {
                    var exceptList = usedBaseOCVItem.Value.Except(usedCompareOCVs[usedBaseOCVItem.Key]).ToList();
                    foreach (string ocv in exceptList)
                    {
                        // Tuple order is designator, user type, OCV name, as read by
                        // SetBaseOCVConflict and SetCompareOCVConflict.
                        setOCVConflict(new Tuple<string, eUserType, string>(usedBaseOCVItem.Key.Key, usedBaseOCVItem.Key.Value, ocv), parameters);
                    }
                    // Without this, a shared key would fall through to the loop below and report
                    // all of its names even when both lists match.
                    continue;
                }

                foreach (string ocv in usedBaseOCVItem.Value)
                {
                    setOCVConflict(new Tuple<string, eUserType, string>(usedBaseOCVItem.Key.Key, usedBaseOCVItem.Key.Value, ocv), parameters);
                }
            }
        }

        private static void SetBaseOCVConflict(Tuple<string, eUserType, string> baseOCVs, List<GenericParameterConflictVM> parameters)
        {
            // Each local-only OCV model gives three rows under the "OCV Algorithms" category,
            // named from the model name plus " Model", " Designator" and " Type"; tuple ("R5",
            // type, "O1") yields O1, R5 and the type's name in the local column, with the compared
            // column empty.
            parameters.Add(new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey("OCV Algorithms", false),
                Parameter = ResourceManager.GetResouceNameByKey(baseOCVs.Item3 + " Model", false),
                LocalContent = baseOCVs.Item3,
                ComparedContent = string.Empty,
            });
            parameters.Add(new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey("OCV Algorithms", false),
                Parameter = ResourceManager.GetResouceNameByKey(baseOCVs.Item3 + " Designator", false),
                LocalContent = baseOCVs.Item1,
                ComparedContent = string.Empty,
            });
            parameters.Add(new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey("OCV Algorithms", false),
                Parameter = ResourceManager.GetResouceNameByKey(baseOCVs.Item3 + " Type", false),
                LocalContent = baseOCVs.Item2.ToString(),
                ComparedContent = string.Empty,
            });
        }

        private static void SetCompareOCVConflict(Tuple<string, eUserType, string> compareOCVs, List<GenericParameterConflictVM> parameters)
        {
            // The same three rows as SetBaseOCVConflict, with the values in the compared column
            // and the local column empty.
            parameters.Add(new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey("OCV Algorithms", false),
                Parameter = ResourceManager.GetResouceNameByKey(compareOCVs.Item3 + " Model", false),
                LocalContent = string.Empty,
                ComparedContent = compareOCVs.Item3,
            });
            parameters.Add(new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey("OCV Algorithms", false),
                Parameter = ResourceManager.GetResouceNameByKey(compareOCVs.Item3 + " Designator", false),
                LocalContent = string.Empty,
                ComparedContent = compareOCVs.Item1,
            });
            parameters.Add(new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey("OCV Algorithms", false),
                Parameter = ResourceManager.GetResouceNameByKey(compareOCVs.Item3 + " Type", false),
                LocalContent = string.Empty,
                ComparedContent = compareOCVs.Item2.ToString(),
            });
        }

        /// <summary>
        /// A missing "user" node gives an empty list. Missing id, plx or mpn become empty strings,
        /// and a missing type falls back to Unknown.
        /// </summary>
        private static List<User> GetUsers(JToken device)
        {
            var users = new List<User>();

            // The device must be non-null; both calls pass tokens taken from the device
            // dictionaries, and the compared one is read only when the delta showed a "user"
            // change.
            var jUsers = device.SelectToken("user");
            if (jUsers != null)
            {
                var children = jUsers.Children();
                foreach (var child in children)
                {
                    string id = child.SelectToken("id") != null ? child.SelectToken("id").ToString() : string.Empty;
                    eUserType type = (eUserType)(child.SelectToken("type") != null ? child.SelectToken("type").ToObject<int>() : (int)eUserType.Unknown);
                    string plx = child.SelectToken("plx") != null ? child.SelectToken("plx").ToString() : string.Empty;
                    string mpn = child.SelectToken("mpn") != null ? child.SelectToken("mpn").ToString() : string.Empty;

                    users.Add(new User(type, id, plx, mpn));
                }
            }

            return users;
        }

        /// <summary>
        /// This function is support Compare Function
        /// </summary>
        /// <param name="property">current property</param>
        /// <param name="paramCategory">Categories</param>
        /// <param name="paramName">Name of Parameter</param>
        private static void Compare(JProperty property, string paramCategory, string paramName, List<GenericParameterConflictVM> parameters)
        {
            // Dispatches a delta property by its value shape: an array is a leaf delta and an
            // object is a nested or array delta. Scalar values, such as the "_t" marker, add
            // nothing. The property's own name goes on as the parameter name, while the category
            // stays the one chosen at the top level.
            switch (property.Value.Type)
            {
                case JTokenType.Array:
                    Compare(property.Value.ToObject<JArray>(),
                        paramCategory,
                        property.Name,
                        parameters);
                    break;

                case JTokenType.Object:
                    Compare(property.Value.ToObject<JObject>(),
                        paramCategory,
                        property.Name,
                        parameters);
                    break;
                default:
                    break;
            }
        }

        /// <param name="paramCategory">Categories</param>
        /// <param name="previousParam">Name of Parameter</param>
        private static void Compare(JArray array, string paramCategory, string previousParam, List<GenericParameterConflictVM> parameters)
        {
            // The element count tells the delta kind, as read by SetDifference; counts other than
            // one to three add nothing.
            switch (array.Count)
            {
                // A one-element delta is a value only the compared side has (see SetDifference
                // with only firstToken set).
                case 1:
                    SetDifference(
                        array.ElementAt(0),
                        null,
                        null,
                        paramCategory,
                        previousParam,
                        parameters);

                    break;
                // [local, compared]: a value both sides have, with different content.
                case 2:
                    SetDifference(
                        array.ElementAt(0),
                        array.ElementAt(1),
                        null,
                        paramCategory,
                        previousParam,
                        parameters);

                    break;
                // Three elements: [local, 0, 0] marks a value only the local side has; other
                // three-element forms reach SetDifference and add no row there.
                case 3:
                    SetDifference(
                        array.Children().ElementAt(0),
                        array.ElementAt(1),
                        array.ElementAt(2),
                        paramCategory,
                        previousParam,
                        parameters);

                    break;
                default:
                    break;
            }
        }

        /// <param name="paramCategory">Categories</param>
        /// <param name="previousParam">Name of Parameter</param>
        private static void Compare(JObject obj, string paramCategory, string previousParam, List<GenericParameterConflictVM> parameters)
        {
            // An object delta with several properties is either an array delta or a nested object
            // delta; a one-property object is handled in the branch below for its single member.
            if (obj.Children().Count() > 1)
            {
                // "_t": "a" marks an array delta whose other keys are element indexes, "N" for an
                // element changed or added on the compared side and "_N" for an element only the
                // local side had.
                if (obj.SelectToken("_t") != null && obj.SelectToken("_t").ToString().Equals("a"))
                {
                    var multiChildren = obj.Children();
                    foreach (var multiChild in multiChildren)
                    {
                        if (multiChild.Type.Equals(JTokenType.Property))
                        {
                            var multiProperty = multiChild.ToObject<JProperty>();
                            var multiName = multiProperty.Name;
                            // The marker itself is not an element and is skipped.
                            if (!multiName.Equals("_t"))
                            {
                                var index = Convert.ToInt32(multiName.Replace("_", ""));
                                var parameterName = index > 0 ? (previousParam + " " + index.ToString()) : previousParam;
                                Compare(multiProperty, paramCategory, parameterName, parameters);
                            }
                        }
                    }
                }
                else
                {
                    // Nested object delta: every property is walked with the same category, so
                    // rows from deep inside an object still group under the top-level property.
                    var children = obj.Children();
                    foreach (var child in children)
                    {
                        if (child.Type.Equals(JTokenType.Property))
                        {
                            Compare(
                                child.ToObject<JProperty>(),
                                paramCategory,
                                previousParam,
                                parameters);
                        }
                    }
                }
            }
            else if (obj.Children().Count() == 1)
            {
                // The delta object holds exactly one property, walked like any member of a larger
                // object.
                var child = obj.Children().First();
                if (child != null)
                {
                    if (child.Type.Equals(JTokenType.Array))
                    {
                        Compare(
                            child.ToObject<JArray>(),
                            paramCategory,
                            previousParam,
                            parameters);
                    }
                    else if (child.Type.Equals(JTokenType.Property))
                    {
                        Compare(
                            child.ToObject<JProperty>(),
                            paramCategory,
                            previousParam,
                            parameters);
                    }
                }
            }
        }

        /// <param name="paramCategory">Categories</param>
        /// <param name="previousParam">Name of Parameter</param>
        private static void SetDifference(JToken firstToken, JToken secondToken, JToken thirdToken, string paramCategory, string previousParam, List<GenericParameterConflictVM> parameters)
        {
            // The default row with category and parameter names looked up in ResourceManager; it
            // is only added in the scalar branches below, while the array and object cases build
            // their own rows instead.
            var paramConflict = new GenericParameterConflictVM()
            {
                Categories = ResourceManager.GetResouceNameByKey(paramCategory),
                Parameter = ResourceManager.GetResouceNameByKey(previousParam),
            };

            if (firstToken != null
                && secondToken != null
                && thirdToken != null)
            {
                // Only the [value, 0, 0] form is handled; a three-element delta with other markers
                // adds nothing. It is a value only the local side has, so it goes in the local
                // column.
                if (secondToken.ToString().Equals("0") && thirdToken.ToString().Equals("0"))
                {
                    // A local-only array is split into rows, one per property of each object
                    // element, named from the array key, the element's position counting from 1
                    // and the property key. A deleted "points": [{"x": 1, "y": 2}] gives two rows
                    // built from "points", " 1 " and "x" or "y", holding 1 and 2 in the local
                    // column.
                    if (firstToken.Type.Equals(JTokenType.Array))
                    {
                        var index = 0;
                        var objList = firstToken.Children();
                        foreach (var obj in objList)
                        {
                            // The counter rises before the type check, so non-object elements
                            // still use up a number and later objects keep their true position.
                            index++;
                            if (obj.Type.Equals(JTokenType.Object))
                            {
                                var children = obj.Children();
                                foreach (var child in children)
                                {
                                    if (child.Type.Equals(JTokenType.Property))
                                    {
                                        var property = child.ToObject<JProperty>();
                                        var newParameter = new GenericParameterConflictVM()
                                        {
                                            Categories = ResourceManager.GetResouceNameByKey(paramCategory),
                                            Parameter = ResourceManager.GetResouceNameByKey(previousParam)
                                                        + " " + index.ToString() + " "
                                                        + ResourceManager.GetResouceNameByKey(property.Name),
                                            LocalContent = property.Value.ToString(),
                                            ComparedContent = string.Empty,
                                        };

                                        parameters.Add(newParameter);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A local-only scalar or object goes in the local column whole, an object
                        // as its JSON text.
                        paramConflict.LocalContent = firstToken.ToString();
                        paramConflict.ComparedContent = string.Empty;
                        parameters.Add(paramConflict);
                        return;
                    }
                }
            }
            else if (firstToken != null
                && secondToken != null
                && thirdToken == null)
            {
                // A changed value is reported only when both sides keep the same JSON type: [3, 4]
                // gives local "3" and compared "4", while [3, 3.5] (integer to float) or [3, "3"]
                // gives no row.
                if (firstToken.Type == secondToken.Type)
                {
                    paramConflict.LocalContent = firstToken.ToString();
                    paramConflict.ComparedContent = secondToken.ToString();
                    parameters.Add(paramConflict);
                    return;
                }
            }
            else if (firstToken != null
                && secondToken == null
                && thirdToken == null)
            {
                // A value only the compared side has goes in the compared column. If it is an
                // object or an array, it is expanded
                // one level. Direct properties and properties of object elements each become a
                // row, named by the property alone, without the parent name.
                if (firstToken.Type.Equals(JTokenType.Array) || firstToken.Type.Equals(JTokenType.Object))
                {
                    var children = firstToken.Children();
                    foreach (var child in children)
                    {
                        if (child.Type.Equals(JTokenType.Property))
                        {
                            var property = child.ToObject<JProperty>();
                            var newParameter = new GenericParameterConflictVM()
                            {
                                Categories = ResourceManager.GetResouceNameByKey(paramCategory),
                                Parameter = ResourceManager.GetResouceNameByKey(property.Name),
                                LocalContent = string.Empty,
                                ComparedContent = property.Value.ToString(),
                            };

                            parameters.Add(newParameter);
                        }
                        else if (child.Type.Equals(JTokenType.Object))
                        {
                            var properties = child.Children();
                            foreach (var prop in properties)
                            {
                                if (prop.Type.Equals(JTokenType.Property))
                                {
                                    var property = prop.ToObject<JProperty>();
                                    var newParameter = new GenericParameterConflictVM()
                                    {
                                        Categories = ResourceManager.GetResouceNameByKey(paramCategory),
                                        Parameter = ResourceManager.GetResouceNameByKey(property.Name),
                                        LocalContent = string.Empty,
                                        ComparedContent = property.Value.ToString(),
                                    };

                                    parameters.Add(newParameter);
                                }
                            }
                        }
                    }
                }
                else
                {
                    paramConflict.LocalContent = string.Empty;
                    paramConflict.ComparedContent = firstToken.ToString();
                    parameters.Add(paramConflict);
                }
            }
        }

        /// <summary>
        /// This function is support to Check if Algorithm is New in Compared Database
        /// </summary>
        /// <param name="device">Device Token</param>
        private static void IsNewAlgorithm(JToken device, List<GenericParameterConflictVM> parameters, bool isBase = true, bool needToCompareOCV = true)
        {
            // Lists a device that exists on one side only: every top-level property starts its own
            // category and GetSelf writes each leaf into the local column when isBase is true, the
            // compared column otherwise. A null device adds nothing.
            if (device != null)
            {
                var children = device.Children();
                foreach (JToken child in children)
                {
                    if (child.Type == JTokenType.Property)
                    {
                        var property = (JProperty)child;
                        // The property name is both the starting category and the source of any
                        // array prefix; the parameter prefix starts empty.
                        GetSelf(property, property.Name, string.Empty, parameters, isBase);
                    }
                }
            }
        }

        private static void GetSelf(JProperty property, string paramCategory, string previousParameter, List<GenericParameterConflictVM> parameters, bool isBase)
        {
            // Arrays pass their own name on as the parameter prefix, while objects keep the
            // current prefix, so names of nested objects never appear in row names; scalar leaves
            // become rows.
            switch (property.Value.Type)
            {
                case JTokenType.Array:
                    GetSelf((JArray)property.Value, paramCategory, property.Name, parameters, isBase);
                    break;
                case JTokenType.Object:
                    GetSelf((JObject)property.Value, paramCategory, previousParameter, parameters, isBase);
                    break;
                default:
                    string categoriesForSave = string.Empty;
                    string paramForSave = string.Empty;

                    // Split() without arguments splits on whitespace, and the array overload
                    // builds these strings with spaces, so the pieces are path segments. The
                    // category keeps at most two segments joined by " >> ": after a leading
                    // "algorithm", "algorithm A1 2" gives "A1 >> 2", "algorithm A1" gives "A1" and
                    // "algorithm" alone stays; otherwise "lights 2" gives "lights >> 2".
                    var categories = paramCategory.Split();
                    var param = previousParameter.Split();

                    if (categories[0].Equals("algorithm"))
                    {
                        if (categories.Length > 2)
                        {
                            categoriesForSave = categories[1] + " >> " + categories[2];
                        }
                        else if (categories.Length > 1)
                        {
                            categoriesForSave = categories[1];
                        }
                        else
                        {
                            categoriesForSave = categories[0];
                        }
                    }
                    else
                    {
                        categoriesForSave = categories.Length > 1 ? categories[0] + " >> " + categories[1] : categories[0];
                    }
                    // A multi-segment prefix, such as "lights 2" from a repeated array element, is
                    // looked up whole and put before the leaf name; a single-segment or empty
                    // prefix, like a plain array name, is dropped and only the leaf name is used.
                    if (param.Length > 1)
                    {
                        paramForSave = paramForSave + ResourceManager.GetResouceNameByKey(previousParameter) + " " + ResourceManager.GetResouceNameByKey(property.Name);
                    }
                    else
                    {
                        paramForSave += ResourceManager.GetResouceNameByKey(property.Name);
                    }

                    // The category text is stored as built here, without a ResourceManager lookup,
                    // while both parts of the parameter name are looked up.
                    var paramConflict = new GenericParameterConflictVM()
                    {
                        Categories = categoriesForSave,
                        Parameter = paramForSave
                    };

                    // Only one column is filled; the other is left unset.
                    if (isBase)
                    {
                        paramConflict.LocalContent = property.Value.ToString();
                    }
                    else
                    {
                        paramConflict.ComparedContent = property.Value.ToString();
                    }

                    parameters.Add(paramConflict);
                    break;
            }
        }

        private static void GetSelf(JArray array, string paramCategory, string previousParameter, List<GenericParameterConflictVM> parameters, bool isBase)
        {
            // Names each array element. Elements of "children" that have an id extend the category
            // with it, so "algorithm" and id "A1" give "algorithm A1". Otherwise, in an array of
            // two or more elements, the position counting from 1 is appended: to the category when
            // the array name contains "multi" in any case, else to the parameter name, e.g.
            // "lights 1". A single element gets no number, and non-object elements are skipped.
            int multiIndex = 0;
            foreach (var arrayConstent in array.Children())
            {
                var parameterName = previousParameter;
                var categories = paramCategory;

                if (parameterName.Equals("children") && arrayConstent.SelectToken("id") != null)
                {
                    categories = categories + " " + arrayConstent.SelectToken("id").ToString();
                }
                else if (array.Children().Count() > 1)
                {
                    multiIndex++;
                    if (parameterName.ToLower().Contains("multi"))
                    {
                        categories = categories + " " + multiIndex.ToString();
                    }
                    else
                    {
                        parameterName = parameterName + " " + multiIndex.ToString();
                    }
                }

                if (arrayConstent.Type == JTokenType.Object)
                {
                    GetSelf((JObject)arrayConstent, categories, parameterName, parameters, isBase);
                }
            }
        }

        private static void GetSelf(JObject obj, string paramCategory, string previousParameter, List<GenericParameterConflictVM> parameters, bool isBase)
        {
            // An empty object adds no rows.
            if (obj.HasValues)
            {
                var children = obj.Children();
                foreach (var child in children)
                {
                    if (child.Type == JTokenType.Property)
                    {
                        GetSelf((JProperty)child, paramCategory, previousParameter, parameters, isBase);
                    }
                }
            }
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// The arguments are dynamic, so this call binds at run time to the JObject overload of
        /// _ResultParameters, and a non-null device must then be a JObject. The walk starts with an
        /// empty category, so top-level objects and arrays name their own category.
        /// </summary>
        private static void _IsAlgorithmIdentical(dynamic base_device, dynamic compare_device, List<GenericParameterConflictVM> parameters)
        {
            _ResultParameters(string.Empty, base_device, compare_device, parameters);
        }

        private static JToken _FindChildrenWithKey(string key, JToken parent, JToken children, out string key_value)
        {
            // Reads parent[key] and returns the first candidate child whose value for the same key
            // has the same text, or null. key_value is the parent's key text whenever the parent
            // has the key and candidates exist, even if nothing matched, and null otherwise;
            // callers read non-null key_value with a null result as an unmatched element. Parent
            // {"id": "A1"} against [{"id": "A2"}, {"id": "A1"}] returns the second and sets "A1".
            key_value = null;
            JToken found_children = null;

            var parent_key_value = parent[key];

            if (parent_key_value != null && children != null)
            {
                key_value = parent_key_value.ToString();
                var children_token = children.Children();
                foreach (JToken child in children_token)
                {
                    var child_key_value = child[key];
                    if (child_key_value != null && child_key_value.ToString() == key_value)
                    {
                        found_children = child;
                        break;
                    }
                }
            }

            return found_children;
        }

        private static Dictionary<string, JToken> _FindExceptionFromBase(bool by_id, JToken base_root, JToken compare_root)
        {
            // Stays null, not an empty dictionary, when nothing is missing; every caller checks
            // for null before looping.
            Dictionary<string, JToken> not_found_tokens = null;

            // By id: compared elements whose id has no match in base_root are returned keyed by
            // that id. Elements without an id are ignored, and two unmatched elements with the
            // same id make Add throw ArgumentException.
            if (by_id)
            {
                var compare_children_tokens = compare_root.Children();
                foreach (JToken child in compare_children_tokens)
                {
                    string key_value = string.Empty;
                    // The compared child is the parent in this lookup, so key_value receives that
                    // child's id and base_root supplies the candidates.
                    var found_base_token = _FindChildrenWithKey("id", child, base_root, out key_value);

                    if (key_value != null && found_base_token == null)
                    {
                        if (not_found_tokens == null)
                        {
                            not_found_tokens = new Dictionary<string, JToken>();
                        }

                        not_found_tokens.Add(key_value, child);
                    }
                }
            }
            else
            {
                // By name: compare_root must be an object, since each child is cast to JProperty;
                // properties whose name base_root lacks are returned keyed by name, each value
                // being the whole JProperty.
                var compare_children_tokens = compare_root.Children();
                foreach (JToken child in compare_children_tokens)
                {
                    JProperty compare_property = (JProperty)child;
                    var found_base_token = base_root[compare_property.Name];

                    if (found_base_token == null)
                    {
                        if (not_found_tokens == null)
                        {
                            not_found_tokens = new Dictionary<string, JToken>();
                        }

                        not_found_tokens.Add(compare_property.Name, child);
                    }
                }
            }

            return not_found_tokens;
        }

        private static void _CompareResult(string categories, JObject base_token, JObject compare_token, List<GenericParameterConflictVM> parameters)
        {
            // Compares one array element. When a "children" array is walked the flag turns off,
            // and then only "inspection_enabled", "anded" and the children are compared for this
            // element; otherwise the flag stays true and the whole element is walked by
            // _ResultParameters at the end.
            bool need_to_compare_result_parameter = false;

            if (base_token != null)
            {
                Action<string> algorithm_inspection_and_and = null;
                {
                    need_to_compare_result_parameter = true;

                    // Compares one key directly: a key the local element lacks adds nothing, a key
                    // the compared element lacks gives "-" in the compared column, and values
                    // unequal under JToken.DeepEquals give a row with both.
                    algorithm_inspection_and_and = new Action<string>(delegate (string key)
                    {
                        var base_node = base_token[key];
                        if (base_node != null)
                        {
                            var compare_node = compare_token == null ? null : compare_token[key];
                            if (compare_node == null)
                            {
                                GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, true),
                                                                                                     ResourceManager.GetResouceNameByKey(key, false),
                                                                                                     base_node.ToString(), "-");
                                parameters.Add(conflict);
                                return;
                            }

                            if (!JToken.DeepEquals(base_node, compare_node))
                            {
                                GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, true),
                                                                                                     ResourceManager.GetResouceNameByKey(key, false),
                                                                                                     base_node.ToString(), compare_node.ToString());
                                parameters.Add(conflict);
                            }
                        }
                    });
                }

                // These two keys are checked before the children, whatever the element holds.
                algorithm_inspection_and_and("inspection_enabled");
                algorithm_inspection_and_and("anded");

                var children = base_token["children"];

                if (children != null && compare_token != null)
                {
                    var compare_children = compare_token["children"];
                    if (compare_children != null)
                    {
                        string found_children_string_value = string.Empty;
                        var children_tokens = children.Children();
                        foreach (JToken child in children_tokens)
                        {
                            // Each local child is matched by id among the compared children and
                            // walked under "<category> >> <id>"; with category "Lights >> L1" and
                            // child "C2" the rows land under "Lights >> L1 >> C2". A child with no
                            // match is walked with a null compared side.
                            var found_children = _FindChildrenWithKey("id", child, compare_children, out found_children_string_value);

                            _ResultParameters(categories + " >> " + found_children_string_value, (JObject)child, (JObject)found_children, parameters);
                        }

                        // Compared children whose id the local side lacks are walked with a null
                        // local side under their own id.
                        var added_compare_tokens = _FindExceptionFromBase(true, children, compare_children);
                        if (added_compare_tokens != null)
                        {
                            foreach (var compare_token_iter in added_compare_tokens)
                            {
                                _ResultParameters(categories + " >> " + compare_token_iter.Key, null, (JObject)compare_token_iter.Value, parameters);
                            }
                        }

                        need_to_compare_result_parameter = false;
                    }
                }
                else if (compare_token != null)
                {
                    // Reached when the local element has no "children" but the compared one
                    // exists: the compared values of the two keys are listed with "-" locally, and
                    // compared children, if any, are each walked under their id alone, without the
                    // current category.
                    Action<string> algorithm_inspection_and_and2 = null;
                    {
                        algorithm_inspection_and_and2 = new Action<string>(delegate (string key)
                        {
                            var compare_node = compare_token[key];

                            if (compare_node != null)
                            {
                                GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, true),
                                                                                                     ResourceManager.GetResouceNameByKey(key, false),
                                                                                                     "-", compare_node.ToString());
                                parameters.Add(conflict);
                            }
                        });
                    }

                    algorithm_inspection_and_and2("inspection_enabled");
                    algorithm_inspection_and_and2("anded");

                    var compare_children = compare_token["children"];
                    if (compare_children != null)
                    {
                        var children_tokens = compare_children.Children();
                        foreach (JToken child in children_tokens)
                        {
                            var children_key_value = child["id"];
                            _ResultParameters(children_key_value.ToString(), null, (JObject)child, parameters);
                        }

                        need_to_compare_result_parameter = false;
                    }
                }
                if (need_to_compare_result_parameter)
                {
                    _ResultParameters(categories, base_token, compare_token, parameters);
                }
            }
            else if (compare_token != null)
            {
                // Only the compared element exists: it is walked whole with "-" in every local
                // column.
                _ResultParameters(categories, base_token, compare_token, parameters);
            }
        }

        private static void _ResultArray(string categories, string array_node_name, JArray base_array, JArray compare_array, List<GenericParameterConflictVM> parameters)
        {
            // Pairs array elements. Elements with an id are matched by id wherever they sit;
            // elements without one are paired by position and named "<array> <i> >> " with i
            // counting from 0, e.g. "Lights >> points 1 >> " for the second element of "points"
            // under "Lights". Each pair goes to _CompareResult.
            string categori_finder = string.Empty;

            if (base_array != null) // optimize pattern base_array == null & compare_array == null it can't be enter in this folder.
            {
                var base_array_children_count = base_array.Children().Count();

                if (compare_array != null)
                {
                    int compare_array_children_count = compare_array.Children().Count();
                    string matched_categories = string.Empty;

                    for (int i = 0; i < base_array_children_count; i++)
                    {
                        matched_categories = null;
                        var base_array_item_id = base_array[i]["id"];
                        var compare_array_item = _FindChildrenWithKey("id", base_array[i], compare_array, out matched_categories);

                        // Since compare_array is non-null here, matched_categories is set whenever
                        // the local element has an id, so this branch means the element has an id,
                        // matched or not; an unmatched one is walked with a null compared side.
                        // Elements with an id that are not objects are skipped.
                        if (base_array_item_id != null && matched_categories != null)
                        {
                            if (base_array[i].Type == JTokenType.Object)
                            {
                                categori_finder = categories == null ? string.Empty : categories + " >> ";
                                _CompareResult(categori_finder + matched_categories, (JObject)base_array[i], (JObject)compare_array_item, parameters);
                            }
                        }
                        else
                        {
                            categori_finder = categories == null ? string.Empty : categories + " >> ";
                            // Without an id the local element is paired with the compared element
                            // at the same index, or with null when the compared array is shorter;
                            // the category string passed on ends with " >> ".
                            _CompareResult(categori_finder + array_node_name + " " + i + " >> ", (JObject)base_array[i], compare_array.Count > i ? (JObject)compare_array[i] : null, parameters);
                        }
                    }

                    // Compared elements past the local count are walked with a null local side,
                    // named by id when they have one and by position otherwise.
                    if (compare_array_children_count > base_array_children_count)
                    {
                        for (int i = base_array_children_count; i < compare_array_children_count; i++)
                        {
                            var compare_array_item = compare_array[i]["id"];
                            if (compare_array_item != null)
                            {
                                categori_finder = categories == null ? string.Empty : categories + " >> ";
                                _CompareResult(categori_finder + compare_array_item.ToString(), null, (JObject)compare_array[i], parameters);
                            }
                            else
                            {
                                categori_finder = categories == null ? string.Empty : categories + " >> ";
                                _CompareResult(categori_finder + array_node_name + " " + i + " >> ", null, (JObject)compare_array[i], parameters);
                            }
                        }
                    }

                    // Compared elements whose id is absent from base are also passed to
                    // _ResultParameters, under the array's category and their id (categori_finder
                    // is set by one of the loops above). An extra element with an id beyond the
                    // base count is therefore reported by both passes.
                    var exception_base_token = _FindExceptionFromBase(true, base_array, compare_array);
                    if (exception_base_token != null)
                    {
                        foreach (var e in exception_base_token)
                        {
                            _ResultParameters(categori_finder + e.Key, null, (JObject)e.Value, parameters);
                        }
                    }
                }
                else
                {
                    // No compared array: each local element is walked with a null compared side,
                    // named the same way.
                    for (int i = 0; i < base_array_children_count; i++)
                    {
                        var base_array_item = base_array[i]["id"];
                        if (base_array_item != null)
                        {
                            if (base_array[i].Type == JTokenType.Object)
                            {
                                categori_finder = categories == null ? string.Empty : categories + " >> ";
                                _CompareResult(categori_finder + base_array_item.ToString(), (JObject)base_array[i], null, parameters);
                            }
                        }
                        else
                        {
                            categori_finder = categories == null ? string.Empty : categories + " >> ";
                            _CompareResult(categori_finder + array_node_name + " " + i + " >> ", (JObject)base_array[i], null, parameters);
                        }
                    }
                }
            }
            else if (compare_array != null)
            {
                // Only the compared array exists; each element is walked with a null local side,
                // and elements with an id that are not objects are skipped.
                var compare_array_children_count = compare_array.Children().Count();
                for (int i = 0; i < compare_array_children_count; i++)
                {
                    var compare_array_item = compare_array[i]["id"];
                    if (compare_array_item != null)
                    {
                        if (compare_array[i].Type == JTokenType.Object)
                        {
                            categori_finder = categories == null ? string.Empty : categories + " >> ";
                            _CompareResult(categori_finder + compare_array_item.ToString(), null, (JObject)compare_array[i], parameters);
                        }
                    }
                    else
                    {
                        categori_finder = categories == null ? string.Empty : categories + " >> ";
                        _CompareResult(categori_finder + array_node_name + " " + i + " >> ", null, (JObject)compare_array[i], parameters);
                    }

                }
            }
        }

        /// <summary>
        /// Walks properties recursively. A missing side is shown as "-". "u_family" is never
        /// compared. Objects and arrays keep the current category, and only a null or empty
        /// category is replaced by the property name ("algorithm" and "children" excepted).
        /// </summary>
        private static void _ResultParameters(string categories, JObject base_uchild, JObject compare_uchild, List<GenericParameterConflictVM> parameters)
        {
            string categori_finder = string.Empty;

            if (base_uchild != null)
            {
                var first_children = base_uchild.Children();
                foreach (JToken child in first_children)
                {
                    var base_property = (JProperty)child;
                    switch (base_property.Value.Type)
                    {
                        case JTokenType.Object:
                            // At the top level categories is empty, so an object "lighting" starts
                            // the category "lighting", while "algorithm" or "children" keep the
                            // empty category and their members name their own; once a category is
                            // set it is passed down unchanged.
                            categori_finder = (string.IsNullOrEmpty(categories) && base_property.Name != "algorithm" && base_property.Name != "children") ? base_property.Name : categories;
                            // The compared node of the same name is cast to JObject, so where the
                            // local side holds an object the compared side must hold an object or
                            // nothing, or the cast throws InvalidCastException.
                            var compare_node = compare_uchild == null ? null : compare_uchild[base_property.Name];
                            _ResultParameters(ResourceManager.GetResouceNameByKey(categori_finder, false), (JObject)base_property.Value, (JObject)compare_node, parameters);
                            break;
                        case JTokenType.Array:
                            categori_finder = (string.IsNullOrEmpty(categories) && base_property.Name != "algorithm" && base_property.Name != "children") ? base_property.Name : categories;
                            var compare_node_array = compare_uchild == null ? null : (JArray)compare_uchild[base_property.Name];
                            // The array's own name is passed on so elements without an id can be
                            // named by position.
                            _ResultArray(ResourceManager.GetResouceNameByKey(categori_finder, false), base_property.Name, (JArray)base_property.Value, compare_node_array, parameters);
                            break;
                        default:
                            var compare_node_default = compare_uchild == null ? null : compare_uchild[base_property.Name];
                            // Scalar leaf: missing on the compared side gives "-", unequal under
                            // DeepEquals gives both values, equal gives no row.
                            if (base_property.Name != "u_family")
                            {
                                if (compare_node_default == null)
                                {
                                    GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, true),
                                                                                                                ResourceManager.GetResouceNameByKey(base_property.Name, false),
                                                                                                                base_property.Value.ToString(), "-");
                                    parameters.Add(conflict);
                                }
                                else if (!JToken.DeepEquals(base_property.Value, compare_node_default))
                                {
                                    GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, true),
                                                                                                    ResourceManager.GetResouceNameByKey(base_property.Name, false),
                                                                                                    base_property.Value.ToString(), compare_node_default.ToString());
                                    parameters.Add(conflict);
                                }
                            }

                            break;
                    }
                }

                //Properties that exist only in compare and not in base
                if (compare_uchild != null)
                {
                    // Compared properties absent locally are walked with a null local side, so
                    // added objects and arrays are listed in full.
                    var exception_base_token = _FindExceptionFromBase(false, base_uchild, compare_uchild);

                    if (exception_base_token != null)
                    {
                        foreach (var e in exception_base_token)
                        {
                            var child = (JProperty)e.Value;
                            switch (child.Value.Type)
                            {
                                case JTokenType.Object:
                                    categori_finder = (string.IsNullOrEmpty(categories) && child.Name != "algorithm" && child.Name != "children") ? child.Name : categories;
                                    _ResultParameters(ResourceManager.GetResouceNameByKey(categori_finder, false), null, (JObject)child.Value, parameters);
                                    break;
                                case JTokenType.Array:
                                    categori_finder = (string.IsNullOrEmpty(categories) && child.Name != "algorithm" && child.Name != "children") ? child.Name : categories;
                                    _ResultArray(ResourceManager.GetResouceNameByKey(categori_finder, false), child.Name, null, (JArray)child.Value, parameters);
                                    break;
                                default:
                                    if (child.Name != "u_family")
                                    {
                                        GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, true),
                                                                                         ResourceManager.GetResouceNameByKey(child.Name, false),
                                                                                         "-", child.Value.ToString());
                                        parameters.Add(conflict);
                                    }


                                    break;
                            }
                        }
                    }
                }
            }
            else if (compare_uchild != null)
            {
                // No local object: every compared property is listed with "-" locally, recursing
                // into objects and arrays.
                var first_children = compare_uchild.Children();
                foreach (JToken child in first_children)
                {
                    var compare_property = (JProperty)child;
                    switch (compare_property.Value.Type)
                    {
                        case JTokenType.Object:
                            categori_finder = (string.IsNullOrEmpty(categories) && compare_property.Name != "algorithm" && compare_property.Name != "children") ? compare_property.Name : categories;
                            _ResultParameters(ResourceManager.GetResouceNameByKey(categori_finder, false), null, (JObject)compare_property.Value, parameters);
                            break;
                        case JTokenType.Array:
                            categori_finder = (string.IsNullOrEmpty(categories) && compare_property.Name != "algorithm" && compare_property.Name != "children") ? compare_property.Name : categories;
                            _ResultArray(ResourceManager.GetResouceNameByKey(categori_finder, false), compare_property.Name, null, (JArray)compare_property.Value, parameters);
                            break;
                        default:
                            if (compare_property.Name != "u_family")
                            {
                                GenericParameterConflictVM conflict = new GenericParameterConflictVM(ResourceManager.GetResouceNameByKey(categories, false),
                                                                              ResourceManager.GetResouceNameByKey(compare_property.Name, false),
                                                                              "-", compare_property.Value.ToString());
                                parameters.Add(conflict);
                            }



                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Compares two PLX files. Components are matched by ReferenceDesignatorRaw across all
        /// boards of each file, and a panel-level conflict is added before the component conflicts.
        /// When only one file has components, that file's panel data and every component are listed
        /// one-sidedly.
        /// </summary>
        public static List<GenericTypeConflictVM> ComparePlxFiles(string current_dat_file_path, string compare_dat_file_path)
        {
            List<GenericTypeConflictVM> alg_conflicts = new List<GenericTypeConflictVM>();

            // Both paths must exist; otherwise the empty list is returned without reading either
            // file.
            if (System.IO.File.Exists(current_dat_file_path) && System.IO.File.Exists(compare_dat_file_path))
            {
                PlxFileParser source = new PlxFileParser();
                PlxFileParser compare = new PlxFileParser();

                source.LoadFromFile(current_dat_file_path);
                compare.LoadFromFile(compare_dat_file_path);

                // With no components on either side nothing is reported, panel differences
                // included.
                if (source.TotalComponents <= 0 && compare.TotalComponents <= 0)
                {
                    return alg_conflicts;
                }

                if (source.TotalComponents <= 0 && compare.TotalComponents > 0)
                {
                    // Panel data goes first as DELETED, then every compared component as DELETED
                    // with values in the compared column.
                    ComponentExtraData(compare, ref alg_conflicts, false);
                    foreach (var brd in compare.Panel.Boards)
                    {
                        foreach (var comp in brd.Components)
                        {
                            GenericTypeConflictVM conflict = new GenericTypeConflictVM();
                            conflict.Header = comp.PartNumber;
                            conflict.ConflictName = comp.ReferenceDesignatorRaw;
                            conflict.Categories = LibraryModificationMode.DELETED;
                            IsNewComponent(comp, ref conflict, false);
                            alg_conflicts.Add(conflict);
                        }
                    }
                    return alg_conflicts;
                }

                if (source.TotalComponents > 0 && compare.TotalComponents <= 0)
                {
                    // Mirror case: only the current file has components, so the panel and all
                    // components are NEW with values in the local column.
                    ComponentExtraData(source, ref alg_conflicts, true);
                    foreach (var brd in source.Panel.Boards)
                    {
                        foreach (var comp in brd.Components)
                        {
                            GenericTypeConflictVM conflict = new GenericTypeConflictVM();
                            conflict.Header = comp.PartNumber;
                            conflict.ConflictName = comp.ReferenceDesignatorRaw;
                            conflict.Categories = LibraryModificationMode.NEW;
                            IsNewComponent(comp, ref conflict, true);
                            alg_conflicts.Add(conflict);
                        }
                    }
                    return alg_conflicts;
                }

                // Two-sided panel comparison; it adds its conflict only when something differs.
                ComponentExtraData(source, compare, ref alg_conflicts);

                Dictionary<string, PlxComponentViewModel> source_list = new Dictionary<string, PlxComponentViewModel>();
                Dictionary<string, PlxComponentViewModel> compare_list = new Dictionary<string, PlxComponentViewModel>();

                // Designators must be unique across all boards of one file, since Dictionary.Add
                // throws ArgumentException on a repeat.
                foreach (var board in source.Panel.Boards)
                {
                    foreach (var component in board.Components)
                    {
                        source_list.Add(component.ReferenceDesignatorRaw, component);
                    }
                }

                foreach (var board in compare.Panel.Boards)
                {
                    foreach (var component in board.Components)
                    {
                        compare_list.Add(component.ReferenceDesignatorRaw, component);
                    }
                }

                // Set differences on designators: current {R1, R2, C1} against compared {R1, C1,
                // U3} gives new [R2], deleted [U3] and shared [R1, C1]; only the shared ones are
                // compared field by field.
                var newComponentKey = source_list.Keys.ToList().Except(compare_list.Keys.ToList()).ToList();
                var deletedComponentKey = compare_list.Keys.ToList().Except(source_list.Keys.ToList()).ToList();
                var modifiedCommpnentKey = source_list.Keys.ToList().Except(newComponentKey).ToList();

                if (newComponentKey != null)
                {
                    foreach (var key in newComponentKey)
                    {
                        GenericTypeConflictVM conflict = new GenericTypeConflictVM();
                        PlxComponentViewModel component = source_list[key];
                        conflict.Header = component.PartNumber;
                        conflict.ConflictName = component.ReferenceDesignatorRaw;
                        conflict.Categories = LibraryModificationMode.NEW;
                        IsNewComponent(component, ref conflict, true);
                        alg_conflicts.Add(conflict);
                    }
                }

                if (deletedComponentKey != null)
                {
                    foreach (var key in deletedComponentKey)
                    {
                        GenericTypeConflictVM conflict = new GenericTypeConflictVM();
                        PlxComponentViewModel component = compare_list[key];
                        conflict.Header = component.PartNumber;
                        conflict.ConflictName = component.ReferenceDesignatorRaw;
                        conflict.Categories = LibraryModificationMode.DELETED;
                        IsNewComponent(component, ref conflict, false);
                        alg_conflicts.Add(conflict);
                    }
                }

                if (modifiedCommpnentKey != null)
                {
                    foreach (var key in modifiedCommpnentKey)
                    {
                        GenericTypeConflictVM conflict = new GenericTypeConflictVM();
                        PlxComponentViewModel sourceData = source_list[key];
                        PlxComponentViewModel compareData = compare_list[key];
                        // IsIdenticalComponent fills the conflict's rows; header and category are
                        // set only when it found a difference, and otherwise the conflict is
                        // dropped.
                        if (!IsIdenticalComponent(sourceData, compareData, ref conflict))
                        {
                            conflict.Header = sourceData.PartNumber;
                            conflict.ConflictName = sourceData.ReferenceDesignatorRaw;
                            conflict.Categories = LibraryModificationMode.MODIFIED;
                            alg_conflicts.Add(conflict);
                        }
                    }
                }
            }

            return alg_conflicts;
        }

        /// <summary>
        /// Checks the same eight fields IsNewComponent lists, with the same row names, so one-sided
        /// and two-sided results line up. Coordinates and orientation must match exactly; text
        /// fields are compared after ToLower, so "CHIP" equals "chip", while rows keep the original
        /// casing. A null text field makes ToLower throw NullReferenceException. Returns true when
        /// either component is null.
        /// </summary>
        private static bool IsIdenticalComponent(PlxComponentViewModel source_comp, PlxComponentViewModel compare_comp, ref GenericTypeConflictVM data)
        {
            bool isIdentical = true;
            if (source_comp != null && compare_comp != null)
            {
                // Each difference adds one row under "Component Information"; after the first
                // check a new row object is made each time, so rows never share an instance.
                GenericParameterConflictVM parameterData = new GenericParameterConflictVM();

                if (source_comp.X != compare_comp.X)
                {
                    parameterData.Parameter = "X Coordinate";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.X.ToString();
                    parameterData.ComparedContent = compare_comp.X.ToString();
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.Y != compare_comp.Y)
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Y Coordinate";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.Y.ToString();
                    parameterData.ComparedContent = compare_comp.Y.ToString();
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.DeviceType.ToLower() != compare_comp.DeviceType.ToLower())
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Device Type";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.DeviceType;
                    parameterData.ComparedContent = compare_comp.DeviceType;
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.Orientation != compare_comp.Orientation)
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Orientation";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.Orientation.ToString();
                    parameterData.ComparedContent = compare_comp.Orientation.ToString();
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.PartNumber.ToLower() != compare_comp.PartNumber.ToLower())
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Part Number";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.PartNumber;
                    parameterData.ComparedContent = compare_comp.PartNumber;
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.Machine.ToLower() != compare_comp.Machine.ToLower())
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Machine Feeder";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.Machine;
                    parameterData.ComparedContent = compare_comp.Machine;
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.ReferenceDesignator2.ToLower() != compare_comp.ReferenceDesignator2.ToLower())
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Reference Designator 2";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.ReferenceDesignator2;
                    parameterData.ComparedContent = compare_comp.ReferenceDesignator2;
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }

                if (source_comp.Shape.ToLower() != compare_comp.Shape.ToLower())
                {
                    parameterData = new GenericParameterConflictVM();
                    parameterData.Parameter = "Shape";
                    parameterData.Categories = "Component Information";
                    parameterData.LocalContent = source_comp.Shape;
                    parameterData.ComparedContent = compare_comp.Shape;
                    data.ParameterConflict.Add(parameterData);
                    isIdentical = false;
                }
            }

            return isIdentical;
        }

        /// <summary>
        /// Lists all eight fields, one row each under "Component Information", with the value in
        /// the local column when isBased is true and in the compared column otherwise, the other
        /// column left unset.
        /// </summary>
        private static void IsNewComponent(PlxComponentViewModel comp, ref GenericTypeConflictVM data, bool isBased = true)
        {
            if (comp != null)
            {
                GenericParameterConflictVM parameterData = new GenericParameterConflictVM();

                parameterData.Parameter = "X Coordinate";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.X.ToString();
                }
                else
                {
                    parameterData.ComparedContent = comp.X.ToString();
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Y Coordinate";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.Y.ToString();
                }
                else
                {
                    parameterData.ComparedContent = comp.Y.ToString();
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Device Type";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.DeviceType;
                }
                else
                {
                    parameterData.ComparedContent = comp.DeviceType;
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Orientation";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.Orientation.ToString();
                }
                else
                {
                    parameterData.ComparedContent = comp.Orientation.ToString();
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Part Number";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.PartNumber;
                }
                else
                {
                    parameterData.ComparedContent = comp.PartNumber;
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Machine Feeder";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.Machine;
                }
                else
                {
                    parameterData.ComparedContent = comp.Machine;
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Reference Designator 2";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.ReferenceDesignator2;
                }
                else
                {
                    parameterData.ComparedContent = comp.ReferenceDesignator2;
                }

                data.ParameterConflict.Add(parameterData);

                parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = "Shape";
                parameterData.Categories = "Component Information";
                if (isBased)
                {
                    parameterData.LocalContent = comp.Shape;
                }
                else
                {
                    parameterData.ComparedContent = comp.Shape;
                }

                data.ParameterConflict.Add(parameterData);
            }
        }

        /// <summary>
        /// == on strings is ordinal and case-sensitive, so callers lowercase first where case must
        /// not count. A mismatch adds a row with both values and returns false; a match adds
        /// nothing.
        /// </summary>
        private static bool IsIdenticalData(string local, string compare, string parameter_name, string categories, ref GenericTypeConflictVM data)
        {
            if (local != compare)
            {
                GenericParameterConflictVM parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = parameter_name;
                parameterData.Categories = categories;
                parameterData.LocalContent = local;
                parameterData.ComparedContent = compare;
                data.ParameterConflict.Add(parameterData);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Integer version of the same check; both values are shown with ToString.
        /// </summary>
        private static bool IsIdenticalData(int local, int compare, string parameter_name, string categories, ref GenericTypeConflictVM data)
        {
            if (local != compare)
            {
                GenericParameterConflictVM parameterData = new GenericParameterConflictVM();
                parameterData.Parameter = parameter_name;
                parameterData.Categories = categories;
                parameterData.LocalContent = local.ToString();
                parameterData.ComparedContent = compare.ToString();
                data.ParameterConflict.Add(parameterData);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one row whatever the value, in the column chosen by isBased.
        /// </summary>
        private static void IsNewData(string value, string parameter_name, string categories, ref GenericTypeConflictVM data, bool isBased = true)
        {
            GenericParameterConflictVM parameterData = new GenericParameterConflictVM();
            parameterData.Parameter = parameter_name;
            parameterData.Categories = categories;
            if (isBased)
            {
                parameterData.LocalContent = value;
            }
            else
            {
                parameterData.ComparedContent = value;
            }

            data.ParameterConflict.Add(parameterData);
        }

        /// <summary>
        /// Integer version of IsNewData; the value is shown with ToString.
        /// </summary>
        private static void IsNewData(int value, string parameter_name, string categories, ref GenericTypeConflictVM data, bool isBased = true)
        {
            GenericParameterConflictVM parameterData = new GenericParameterConflictVM();
            parameterData.Parameter = parameter_name;
            parameterData.Categories = categories;
            if (isBased)
            {
                parameterData.LocalContent = value.ToString();
            }
            else
            {
                parameterData.ComparedContent = value.ToString();
            }

            data.ParameterConflict.Add(parameterData);
        }

        /// <summary>
        /// Builds one "Panel Information" conflict from panel-level data: panel number, compared
        /// without case and shown lowercased, width, global fiducials, each board's fiducials and
        /// block skip marks. Lists are paired by position up to the longer one, and positions one
        /// side lacks are listed one-sidedly.
        /// </summary>
        private static void ComponentExtraData(PlxFileParser local, PlxFileParser compare, ref List<GenericTypeConflictVM> datas)
        {
            GenericTypeConflictVM conflict = new GenericTypeConflictVM();

            bool hasDifChild = false;

            string categories = "Basic Information";
            string parameterName = "Panel No";
            if (!IsIdenticalData(local.Row1.ToLower(), compare.Row1.ToLower(), parameterName, categories, ref conflict))
            {
                hasDifChild = true;
            }


            categories = "Basic Information";
            parameterName = "Panel Width";
            if (!IsIdenticalData(local.BoardWidth, compare.BoardWidth, parameterName, categories, ref conflict))
            {
                hasDifChild = true;
            }

            categories = "Global Fiducial";
            // A null fiducial list counts as empty, and only each fiducial's X is compared. Three
            // local and two compared fiducials compare Fiducial 1 and 2 and list Fiducial 3 in the
            // local column.
            int local_fid_cnt = local.Panel.Fiducials == null ? 0 : local.Panel.Fiducials.Count;
            int compare_fid_cnt = compare.Panel.Fiducials == null ? 0 : compare.Panel.Fiducials.Count;
            int fid_cnt = local_fid_cnt > compare_fid_cnt ? local_fid_cnt : compare_fid_cnt;
            for (int i = 0; i < fid_cnt; i++)
            {
                parameterName = "Fiducial " + (i + 1);

                if (i < local_fid_cnt && i < compare_fid_cnt)
                {
                    if (!IsIdenticalData(local.Panel.Fiducials[i].X, compare.Panel.Fiducials[i].X, parameterName, categories, ref conflict))
                    {
                        hasDifChild = true;
                    }
                }
                else if (i < local_fid_cnt)
                {
                    hasDifChild = true;
                    var temp = local.Panel.Fiducials[i].X;
                    IsNewData(temp.ToString(), parameterName, categories, ref conflict);
                }
                else if (i < compare_fid_cnt)
                {
                    hasDifChild = true;
                    var temp = compare.Panel.Fiducials[i].X;
                    IsNewData(temp.ToString(), parameterName, categories, ref conflict, false);
                }
            }

            int local_brd_cnt = local.Panel.Boards == null ? 0 : local.Panel.Boards.Count;
            int compare_brd_cnt = compare.Panel.Boards == null ? 0 : compare.Panel.Boards.Count;
            int brd_cnt = local_brd_cnt > compare_brd_cnt ? local_brd_cnt : compare_brd_cnt;
            categories = "Local Fiducial";
            for (int i = 0; i < brd_cnt; i++)
            {
                // Board fiducial rows are named after the board's position, so all fiducials of
                // the second board share the name "Fiducial 2".
                parameterName = "Fiducial " + (i + 1);

                // A board only the local file has marks a difference only when its fiducial list
                // is non-null; a board only the compared file marks one even when its list is
                // null.
                if (i < local_brd_cnt && i >= compare_brd_cnt)
                {
                    if (local.Panel.Boards[i].Fiducials != null)
                    {
                        hasDifChild = true;
                        foreach (var fids in local.Panel.Boards[i].Fiducials)
                        {
                            var temp = fids.X;
                            IsNewData(temp.ToString(), parameterName, categories, ref conflict);
                        }
                    }
                }
                else if (i >= local_brd_cnt && i < compare_brd_cnt)
                {
                    hasDifChild = true;
                    if (compare.Panel.Boards[i].Fiducials != null)
                    {
                        foreach (var fids in compare.Panel.Boards[i].Fiducials)
                        {
                            var temp = fids.X;
                            IsNewData(temp.ToString(), parameterName, categories, ref conflict, false);
                        }
                    }
                }
                else if (i < local_brd_cnt && i < compare_brd_cnt)
                {
                    // Boards both files have: their fiducials are paired by position like the
                    // global ones, comparing X only.
                    local_fid_cnt = local.Panel.Boards[i].Fiducials == null ? 0 : local.Panel.Boards[i].Fiducials.Count;
                    compare_fid_cnt = compare.Panel.Boards[i].Fiducials == null ? 0 : compare.Panel.Boards[i].Fiducials.Count;
                    fid_cnt = local_fid_cnt > compare_fid_cnt ? local_fid_cnt : compare_fid_cnt;
                    for (int j = 0; j < fid_cnt; j++)
                    {
                        if (j < local_fid_cnt && j < compare_fid_cnt)
                        {
                            if (!IsIdenticalData(local.Panel.Boards[i].Fiducials[j].X, compare.Panel.Boards[i].Fiducials[j].X, parameterName, categories, ref conflict))
                            {
                                hasDifChild = true;
                            }
                        }
                        else if (j < local_fid_cnt)
                        {
                            hasDifChild = true;
                            var temp = local.Panel.Boards[i].Fiducials[j].X;
                            IsNewData(temp.ToString(), parameterName, categories, ref conflict);
                        }
                        else if (j < compare_fid_cnt)
                        {
                            hasDifChild = true;
                            IsNewData(compare.Panel.Boards[i].Fiducials[j].X.ToString(), parameterName, categories, ref conflict, false);
                        }
                    }
                }
            }

            categories = "Block Skip";

            int local_block_skip_cnt = local.BlockSkipMarks == null ? 0 : local.BlockSkipMarks.Count;
            int compare_block_skip_cnt = compare.BlockSkipMarks == null ? 0 : compare.BlockSkipMarks.Count;
            int block_cnt = local_block_skip_cnt > compare_block_skip_cnt ? local_block_skip_cnt : compare_block_skip_cnt;
            // Each paired block skip mark compares name, X mark and Y mark; an unpaired mark gives
            // three one-sided rows.
            for (int i = 0; i < block_cnt; i++)
            {
                parameterName = "Block Skip " + (i + 1);

                if (i < local_block_skip_cnt && i < compare_block_skip_cnt)
                {
                    if (!IsIdenticalData(local.BlockSkipMarks[i].BlockSkipName, compare.BlockSkipMarks[i].BlockSkipName, parameterName, categories, ref conflict))
                    {
                        hasDifChild = true;
                    }

                    // The X and Y marks go to whichever IsIdenticalData overload matches their
                    // type; rows from the three checks share one parameter name and differ only in
                    // values.
                    if (!IsIdenticalData(local.BlockSkipMarks[i].BlockSkipXMark, compare.BlockSkipMarks[i].BlockSkipXMark, parameterName, categories, ref conflict))
                    {
                        hasDifChild = true;
                    }

                    if (!IsIdenticalData(local.BlockSkipMarks[i].BlockSkipYMark, compare.BlockSkipMarks[i].BlockSkipYMark, parameterName, categories, ref conflict))
                    {
                        hasDifChild = true;
                    }
                }
                else if (i < local_block_skip_cnt)
                {
                    hasDifChild = true;
                    IsNewData(local.BlockSkipMarks[i].BlockSkipName, parameterName, categories, ref conflict);
                    IsNewData(local.BlockSkipMarks[i].BlockSkipXMark, parameterName, categories, ref conflict);
                    IsNewData(local.BlockSkipMarks[i].BlockSkipYMark, parameterName, categories, ref conflict);
                }
                else if (i < compare_block_skip_cnt)
                {
                    hasDifChild = true;
                    IsNewData(compare.BlockSkipMarks[i].BlockSkipName, parameterName, categories, ref conflict, false);
                    IsNewData(compare.BlockSkipMarks[i].BlockSkipXMark, parameterName, categories, ref conflict, false);
                    IsNewData(compare.BlockSkipMarks[i].BlockSkipYMark, parameterName, categories, ref conflict, false);
                }
            }

            // hasDifChild is set wherever a row is added above, so the conflict is added exactly
            // when it holds at least one row.
            if (hasDifChild)
            {
                conflict.Header = "A Panel Information";
                conflict.ConflictName = "Panel Information";
                conflict.Categories = LibraryModificationMode.MODIFIED;
                datas.Add(conflict);
            }
        }

        /// <summary>
        /// Lists one file's panel data one-sidedly: every field goes in the column chosen by
        /// isBased, and the conflict is always added, even with few rows.
        /// </summary>
        private static void ComponentExtraData(PlxFileParser vdata, ref List<GenericTypeConflictVM> datas, bool isBased = true)
        {
            GenericTypeConflictVM conflict = new GenericTypeConflictVM();

            int iOrder = 1;
            string categories = "Basic Information";
            string parameterName = "Panel No";
            IsNewData(vdata.Row1, parameterName, categories, ref conflict, isBased);


            categories = "Basic Information";
            parameterName = "Panel Width";

            IsNewData(vdata.BoardWidth.ToString(), parameterName, categories, ref conflict, isBased);

            categories = "Global Fiducial";
            iOrder = 1;
            // A null global fiducial list adds no rows, but Panel itself must exist.
            if (vdata.Panel.Fiducials != null)
            {
                foreach (var fids in vdata.Panel.Fiducials)
                {
                    parameterName = "Fiducial " + iOrder;
                    var temp = fids.X;
                    IsNewData(temp.ToString(), parameterName, categories, ref conflict, isBased);
                    iOrder++;
                }
            }

            categories = "Local Fiducial";

            if (vdata.Panel.Boards != null)
            {
                // Board fiducials are named "B <BoardId> Fiducial n" with n restarting at 1 for
                // each board, unlike the position-based names of the two-sided version; each
                // board's Fiducials list is iterated without a null check, so it must exist.
                foreach (var brd in vdata.Panel.Boards)
                {
                    iOrder = 1;
                    foreach (var fids in brd.Fiducials)
                    {
                        parameterName = "B " + brd.BoardId + " Fiducial " + iOrder;
                        IsNewData(fids.X.ToString(), parameterName, categories, ref conflict, isBased);
                        iOrder++;
                    }
                }
            }

            categories = "Block Skip";
            iOrder = 1;
            if (vdata.BlockSkipMarks != null)
            {
                foreach (var brd in vdata.BlockSkipMarks)
                {
                    parameterName = "Block Skip " + iOrder;
                    IsNewData(brd.BlockSkipName, parameterName, categories, ref conflict, isBased);
                    IsNewData(brd.BlockSkipXMark, parameterName, categories, ref conflict, isBased);
                    IsNewData(brd.BlockSkipYMark, parameterName, categories, ref conflict, isBased);
                    iOrder++;
                }
            }

            conflict.Header = "A Panel Information";
            conflict.ConflictName = "Panel Information";
            // isBased true, the current file, gives NEW and false gives DELETED, matching the
            // categories ComparePlxFiles gives the components.
            conflict.Categories = isBased ? LibraryModificationMode.NEW : LibraryModificationMode.DELETED;
            datas.Add(conflict);
        }
        #endregion
    }
}
