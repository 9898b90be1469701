/*
 * Keeps this machine's auto-sync settings and sync program list in step with remote library
 * services, and turns history records into lists of items to download. Settings travel through the
 * server connection and the program list through the master connection. Each is a blocking web
 * request whose failure is logged and reported as false. An incoming message is first reduced to a
 * request id, which selects a row in program, part or OCV history. That row is then unpacked into
 * program sync entries, or into part and OCV models that are read again from the cloud; OCV files
 * are also written to the local cache folder.
 */
using RalbeRex.Algorithm;
using RalbeRex.Library;
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.VLibrary.Managers
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state here apart from the
    /// singleton managers they read connection and machine details from.
    /// </summary>
    public class AutoSyncManager
    {
        /// <summary>
        /// Read auto sync settings
        /// </summary>
        /// <param name="auto_sync_settings"></param>
        /// <returns></returns>
        public static bool RetrieveAutoSyncSettings(out AutoSyncTransactionModel auto_sync_settings)
        {
            // Set before the try so the out value is null on every path that returns false, the
            // exception path included.
            auto_sync_settings = null;
            // The request is limited to rows whose machine_uuid equals this machine's id and goes
            // to the server connection. Reading Result blocks the calling thread until the request
            // finishes or the default timeout ends.
            try
            {
                // filter
                GenericFilterModel filter_master = new GenericFilterModel(PartLibrarySQLQuery.AUTO_SYNC_SETTINGS_TABLE_NAME,
                    DBColumnType.column_string, FilterMode.EQUALS, "machine_uuid", VLibraryManager.Instance.Machine_UUID);

                // request
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.GenerateRequestID(),
                    1, 1, 1, 1, GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter_master, "v510", true);

                // request result
                REQSTATUSCONTENT<AutoSyncTransactionModel> task = WebRequestManager.Instance.EXECUTE_REQUEST<AutoSyncTransactionModel>(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", request,
                    WebRequestManager.Default_Timeout).Result;

                // retrieve success
                if (task.status == RequestStatusCode.Success && task.data.Count > 0)
                {
                    // Only the first returned row is kept; if the server sends several rows for
                    // this machine, the rest are dropped.
                    auto_sync_settings = task.data.First();
                    return true;
                }

                else
                {
                    // A successful request with zero rows also ends here but is not logged, so
                    // false means either no settings or a failed request, and only the log tells
                    // the two apart.
                    if (task.status != RequestStatusCode.Success) { GeneralLog.WriteVLibraryExceptionLog(task.message); }
                    return false;
                }
            }

            catch (Exception ex)
            {
                // Any exception, including one raised while waiting on the task's Result, is
                // logged as text and turned into false rather than reaching the caller.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Update auto sync settings
        /// </summary>
        /// <param name="auto_sync_settings"></param>
        /// <returns></returns>
        public static bool UpdateAutoSyncSettings(AutoSyncTransactionModel auto_sync_settings)
        {
            // Sends the whole settings model as the request content to the server connection and
            // waits synchronously; only a status comes back, no data.
            try
            {
                // request
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, auto_sync_settings, true);

                // execute
                REQSTATUS task = WebRequestManager.Instance.EXECUTE_REQUEST(
                    VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/update_auto_sync/", request,
                    WebRequestManager.Default_Timeout).Result;

                // Success is judged by the status code alone.
                if (task.status == RequestStatusCode.Success) { return true; }

                else
                {
                    // Every non-success status is logged with the returned message before false is
                    // returned.
                    GeneralLog.WriteVLibraryExceptionLog(task.message);
                    return false;
                }
            }

            catch (Exception ex)
            {
                // Exceptions, such as a failed or timed-out task surfacing through Result, are
                // logged and reported as false.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Read sync program list
        /// </summary>
        /// <param name="auto_sync_program_list"></param>
        /// <returns></returns>
        public static bool RetrieveSyncProgramList(out List<AutoSyncProgramTransactionModel> auto_sync_program_list)
        {
            // Null on every false path, so callers must not read the list unless the method
            // returned true.
            auto_sync_program_list = null;
            try
            {
                // The filter names only the auto-sync program table, with empty mode, column and
                // value, so no column condition is given for the rows to return.
                GenericFilterModel filter_master = new GenericFilterModel(
                    PartLibrarySQLQuery.AUTO_SYNC_PROGRAM_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, string.Empty, string.Empty);
                // Unlike the settings calls, this request is built for the master level and is
                // sent through the master connection below.
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, filter_master, true);
                // Blocks on Result like the other calls, so the caller waits for the master
                // service or the default timeout.
                REQSTATUSCONTENT<AutoSyncProgramTransactionModel> task = WebRequestManager.Instance.EXECUTE_REQUEST<AutoSyncProgramTransactionModel>(
                    VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", request, WebRequestManager.Default_Timeout).Result;

                // retrieve success
                if (task.status == RequestStatusCode.Success && task.data.Count > 0)
                {
                    // The whole returned list is handed out. An empty result gives false and
                    // leaves the list null, so a caller never receives an empty list from this
                    // method.
                    auto_sync_program_list = task.data;
                    return true;
                }

                else
                {
                    // As with the settings read, only a non-success status is logged; an empty
                    // success returns false silently.
                    if (task.status != RequestStatusCode.Success) { GeneralLog.WriteVLibraryExceptionLog(task.message); }
                    return false;
                }
            }

            catch (Exception ex)
            {
                // Logged and reported as false; the out list stays null.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Update sync program list
        /// </summary>
        /// <param name="auto_sync_program_list"></param>
        /// <returns></returns>
        public static bool UpdateSyncProgram(List<AutoSyncProgramTransactionModel> auto_sync_program_list)
        {
            // The full list is sent in one master-level request, and the last constructor argument
            // is false here, where the other three requests pass true.
            try
            {
                // request
                GenericRequestModel request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, auto_sync_program_list, false);

                // execute
                REQSTATUS task = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/program_lib/master/update_sync_program/", request,
                    WebRequestManager.Default_Timeout).Result;

                // Success is judged by the status code alone; no content is read back.
                if (task.status == RequestStatusCode.Success) { return true; }

                else
                {
                    // A non-success status is logged with its message so the caller's false can be
                    // traced.
                    GeneralLog.WriteVLibraryExceptionLog(task.message);
                    return false;
                }
            }

            catch (Exception ex)
            {
                // Exceptions from building or waiting on the request are logged and turned into
                // false.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Preprocess request id from auto-sync program message that received from IWS
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static string PreprocessAutoSyncMessage(string message)
        {
            // The empty string is the result for every case that yields no id, so callers test for
            // empty rather than null.
            string request_id = string.Empty;

            // Parses the message as a generic request and accepts it only when operation is
            // AutoDownload and library level is Server, both compared without regard to case; for
            // example, operation "autodownload" with level "SERVER" passes, while level "Master"
            // returns empty.
            try
            {
                // deserialize to generic request model
                GenericRequestModel _request_model = JsonConvert.DeserializeObject<GenericRequestModel>(message);

                // it should be AutoDownload, full message have more than request_id
                if (string.Equals(_request_model.operation, "AutoDownload", StringComparison.InvariantCultureIgnoreCase)
                    && string.Equals(_request_model.library_level, "Server", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The content is turned into a JSON object so that its request_id property can
                    // be read whatever shape it had after deserializing.
                    JObject _jobject = JObject.FromObject(_request_model.content);

                    // A content object without the key leaves the result empty instead of failing.
                    if (_jobject.ContainsKey("request_id"))
                    {
                        // The token is cast to string, so the id arrives as text whatever JSON
                        // value type it held.
                        request_id = (string)_jobject["request_id"];
                    }
                }
            }

            catch (Exception ex)
            {
                // Malformed JSON, or content that cannot become an object, is logged and the empty
                // id is returned.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
            }

            // The id found here is the value matched against unique_id by the history lookups
            // below.
            return request_id;
        }

        /// <summary>
        /// Get auto-sync related data based on request id from program history
        /// </summary>
        /// <param name="request_id"></param>
        /// <returns></returns>
        public static HistoryTransactionModel GetHistoryDataFromProgramLibrary(string request_id)
        {
            // The single filter matches history rows whose unique_id equals the request id,
            // linking the id taken from an auto-sync message to its program history row.
            List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
            {
                new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PROGRAM_HISTORY_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "unique_id", request_id)
            };

            HistoryTransactionModel _history_transaction_model = null;
            // The boolean the lookup returns is ignored; the caller gets whatever the manager
            // wrote to the out value and has to check it before use.
            ProgramLibManager.GetCloudProgramHistory(filter_list, out _history_transaction_model);
            return _history_transaction_model;
        }

        /// <summary>
        /// Get auto-sync related data based on request id from part history
        /// </summary>
        /// <param name="request_id"></param>
        /// <returns></returns>
        public static HistoryTransactionModel GetHistoryDataFromPartLibrary(string request_id, bool is_mpn_mode)
        {
            // MPN mode picks the MPN part history table, otherwise the plain one; the unique_id
            // match is the same as for programs.
            List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
            {
                new GenericFilterModel((is_mpn_mode ? PartLibrarySQLQuery.MPN_CLOUD_PART_HISTORY_TABLE_NAME : PartLibrarySQLQuery.CLOUD_PART_HISTORY_TABLE_NAME),
                DBColumnType.column_string, FilterMode.EQUALS, "unique_id", request_id)
            };

            HistoryTransactionModel _history_transaction_model = null;
            // As with programs, the lookup's success flag is dropped, and only the out value is
            // returned.
            PartManager.GetCloudPartHistory(filter_list, out _history_transaction_model);
            return _history_transaction_model;
        }

        /// <summary>
        /// Get auto-sync related data based on request id from OCV history
        /// </summary>
        /// <param name="request_id"></param>
        /// <returns></returns>
        public static HistoryTransactionModel GetHistoryDataFromOCVLibrary(string request_id, bool is_mpn_mode)
        {
            // MPN mode picks the MPN OCV history table, otherwise the plain one, with the same
            // unique_id match.
            List<GenericFilterModel> filter_list = new List<GenericFilterModel>()
            {
                new GenericFilterModel((is_mpn_mode ? PartLibrarySQLQuery.MPN_CLOUD_OCV_HISTORY_TABLE_NAME : PartLibrarySQLQuery.CLOUD_OCV_HISTORY_TABLE_NAME),
                DBColumnType.column_string, FilterMode.EQUALS, "unique_id", request_id)
            };

            HistoryTransactionModel _history_transaction_model = null;
            // The lookup's success flag is dropped; callers must check the returned model
            // themselves.
            OCVManager.GetCloudOCVHistory(filter_list, out _history_transaction_model);
            return _history_transaction_model;
        }

        /// <summary>
        /// Extracting
        /// </summary>
        /// <param name="program_history"></param>
        /// <param name="auto_sync_data"></param>
        public static void ExtractProgramHistoryModel(HistoryTransactionModel program_history,
            out List<Tuple<ProgramAutoAsyncMode, string, string, string>> auto_sync_data)
        {
            // Created before the loop, so a record with no usable entries gives an empty list.
            // There is no try block here, so exceptions, a null history among them, reach the
            // caller.
            auto_sync_data = new List<Tuple<ProgramAutoAsyncMode, string, string, string>>();

            // Each entry of model_data is handled on its own; entries that are not JSON objects,
            // fail to convert, or whose action is not CREATE add nothing.
            foreach (JToken _token in program_history.model_data)
            {
                if (_token is JObject)
                {
                    HistoryModelDataTransactionModel _history_model = _token.ToObject<HistoryModelDataTransactionModel>();

                    if (_history_model != null && _history_model.action == ModeActionType.CREATE)
                    {
                        // Each tuple holds the sync mode, then a package uuid, an authorization
                        // uuid and a username, with unused slots set to the empty string.
                        if (string.Equals(_history_model.mode, "package", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Only the first model that has a package_uuid is used; the break
                            // skips later models, so a package entry adds at most one tuple, and
                            // none if no model has the field.
                            foreach (JToken _token_ in _history_model.models)
                            {
                                JObject _jobject = _token_ as JObject;

                                if (_jobject != null && _jobject.SelectToken("package_uuid") != null)
                                {
                                    string package_uuid = (string)_jobject.SelectToken("package_uuid");
                                    auto_sync_data.Add(new Tuple<ProgramAutoAsyncMode, string, string, string>(
                                        ProgramAutoAsyncMode.PACKAGE, package_uuid, string.Empty, string.Empty));
                                    break;
                                }
                            }
                        }

                        else if (string.Equals(_history_model.mode, "library", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A library entry carries no identifiers, so exactly one tuple holding
                            // only the mode is added per such entry, whatever its models contain.
                            auto_sync_data.Add(new Tuple<ProgramAutoAsyncMode, string, string, string>(
                                ProgramAutoAsyncMode.LIBRARY, string.Empty, string.Empty, string.Empty));
                        }

                        else if (string.Equals(_history_model.mode, "authorization", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Unlike the package branch, the first object model is taken even when
                            // it lacks the fields; for example, a model holding only username
                            // "op1" yields (AUTHORIZATION, "", "", "op1").
                            foreach (JToken _token_ in _history_model.models)
                            {
                                JObject _jobject = _token_ as JObject;

                                if (_jobject != null)
                                {
                                    string autho_uuid = _jobject.SelectToken("authorization_uuid") != null ? (string)_jobject.SelectToken("authorization_uuid") : string.Empty;
                                    string username = _jobject.SelectToken("username") != null ? (string)_jobject.SelectToken("username") : string.Empty;

                                    auto_sync_data.Add(new Tuple<ProgramAutoAsyncMode, string, string, string>(
                                        ProgramAutoAsyncMode.AUTHORIZATION, string.Empty, autho_uuid, username));
                                    // Stops after the first object model, so an authorization
                                    // entry adds at most one tuple.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Download sync data from part library
        /// </summary>
        /// <param name="part_history"></param>
        /// <param name="models_to_update"></param>
        /// <param name="part_models_data_by_families"></param>
        /// <param name="part_devices_data_by_families"></param>
        public static void DownloadSyncDataFromPartLibrary(bool is_mpn_mode, HistoryTransactionModel part_history, out List<PartLibraryModelViewModel> models_to_update,
            out Dictionary<string, List<LibraryAssignmentViewModel>> part_models_data_by_families,
            out Dictionary<string, Dictionary<Tuple<string, string>, LibraryAlgorithmViewModel>> part_devices_data_by_families)
        {
            // initialize
            models_to_update = new List<PartLibraryModelViewModel>();
            // All three outputs are created before the try, so after an exception the caller still
            // gets non-null collections holding whatever was gathered before the failure.
            part_models_data_by_families = new Dictionary<string, List<LibraryAssignmentViewModel>>();
            // Device data is grouped by model family and then keyed by the pair of device name and
            // mpn, so each pair appears once per family.
            part_devices_data_by_families = new Dictionary<string, Dictionary<Tuple<string, string>, LibraryAlgorithmViewModel>>();

            // One try covers the whole scan; an exception is logged and ends it, so models after
            // the failing one are not processed.
            try
            {
                // parse models
                foreach (JToken _token in part_history.model_data)
                {
                    // Only CREATE entries whose mode is part are expanded, and each model in them
                    // is read again from the cloud library rather than used as sent.
                    if (_token is JObject)
                    {
                        // deserialize
                        HistoryModelDataTransactionModel _history_model = _token.ToObject<HistoryModelDataTransactionModel>();

                        // interest object
                        if (_history_model != null && _history_model.action == ModeActionType.CREATE
                            && string.Equals(_history_model.mode, "part", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // parse
                            foreach (JToken _token_ in _history_model.models)
                            {
                                // The history model serves as a key: its name, mpn, family, assign
                                // type, program name and device name select the current cloud
                                // data.
                                PartLibraryModelViewModel _update_part_model = _token_.ToObject<PartLibraryModelViewModel>();

                                // A model that converts to null is skipped silently.
                                if (_update_part_model != null)
                                {
                                    // based on mpn as identifier
                                    if (is_mpn_mode)
                                    {
                                        // model filter
                                        List<GenericFilterModel> _model_filter = new List<GenericFilterModel>()
                                        {
                                            new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "model_name", _update_part_model.model_name),
                                            new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "mpn", _update_part_model.mpn)
                                        };

                                        // query
                                        List<LibraryAssignmentViewModel> latest_part_model_list;
                                        // In MPN mode the current model is looked up within its
                                        // family by model name and mpn. The block goes on when the
                                        // query reports success or returns at least one model, and
                                        // only the first returned model is used.
                                        if (PartManager.GetModelsBasedOnFamilyFromCloudViaMPN(_update_part_model.model_family, out latest_part_model_list, _model_filter)
                                            || latest_part_model_list.Count >= 1)
                                        {
                                            // find the first if exist
                                            LibraryAssignmentViewModel _latest_part_model = latest_part_model_list.First();

                                            // device filter list
                                            List<string> device_list = _latest_part_model.alternate_devices.Select(x => x.AlgoName).ToList();
                                            // The history model's own device goes first, ahead of
                                            // the current model's alternate devices, so it is
                                            // matched and appended before them; for example,
                                            // device "A" with alternates "B" and "C" gives A, B,
                                            // C, which the mapping string then carries into one IN
                                            // filter.
                                            device_list.Insert(0, _update_part_model.device_name);

                                            // generate mapping string
                                            string mapping_str = GeneralManager.GenerateMappingRequestString(device_list);

                                            // device name filter
                                            List<GenericFilterModel> _device_model_filter = new List<GenericFilterModel>()
                                            {
                                                new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "mpn", _update_part_model.mpn),
                                                new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "device_name", mapping_str)
                                            };

                                            // query
                                            List<LibraryAlgorithmViewModel> latest_part_device_list;
                                            // Devices are requested by mpn and by every name in
                                            // the mapping string, so a single query returns the
                                            // candidates for the whole list.
                                            if (PartManager.GetDevicesBasedOnFamilyFromCloudViaMPN(_update_part_model.model_family, out latest_part_device_list, _device_model_filter)
                                                || latest_part_device_list.Count >= 0)
                                            {
                                                // obtain transform part models
                                                PartLibraryModelViewModel _part_library_model_vm = PartLibraryModelViewModel.TranformToPartLibraryModelVM(_latest_part_model, false,
                                                    !is_mpn_mode, string.Empty);

                                                // populate part model data
                                                if (!part_models_data_by_families.ContainsKey(_latest_part_model.model_family))
                                                {
                                                    // Each family gets its model list on first use.
                                                    part_models_data_by_families.Add(_latest_part_model.model_family, new List<LibraryAssignmentViewModel>());
                                                }

                                                List<LibraryAssignmentViewModel> _current_part_model_collection = part_models_data_by_families[_latest_part_model.model_family];

                                                // A model is stored once per family; it counts as
                                                // present when name, mpn and family all match, so
                                                // repeated history entries for the same model add no
                                                // duplicate.
                                                if (!_current_part_model_collection.Exists(x => x.model_name == _latest_part_model.model_name
                                                    && x.mpn == _latest_part_model.mpn && x.model_family == _latest_part_model.model_family))
                                                {
                                                    _current_part_model_collection.Add(_latest_part_model);
                                                }

                                                // populate algo data
                                                foreach (string dev_name in device_list)
                                                {
                                                    // Names are searched in device_list order, and in
                                                    // this branch a match must also share the model's
                                                    // mpn; the first matching device is taken.
                                                    int device_match_index = is_mpn_mode ? latest_part_device_list.FindIndex(x => x.device_name == dev_name && x.mpn == _latest_part_model.mpn) :
                                                        latest_part_device_list.FindIndex(x => x.device_name == dev_name);

                                                    // Names with no returned device are skipped. A model
                                                    // that ends with no device is not added to
                                                    // models_to_update, though it stays in the family
                                                    // model list filled above.
                                                    if (device_match_index != -1)
                                                    {
                                                        LibraryAlgorithmViewModel _latest_part_device = latest_part_device_list[device_match_index];

                                                        if (!part_devices_data_by_families.ContainsKey(_latest_part_model.model_family))
                                                        {
                                                            // Each family gets its device map on first use.
                                                            part_devices_data_by_families.Add(_latest_part_model.model_family, new Dictionary<Tuple<string, string>, LibraryAlgorithmViewModel>());
                                                        }

                                                        Dictionary<Tuple<string, string>, LibraryAlgorithmViewModel> _current_part_device_collection = part_devices_data_by_families[_latest_part_model.model_family];

                                                        Tuple<string, string> device_identifier = new Tuple<string, string>(_latest_part_device.device_name, _latest_part_device.mpn);

                                                        // The family map keeps the first device seen for
                                                        // each name and mpn pair, while the view model below
                                                        // gets the device on every match.
                                                        if (!_current_part_device_collection.ContainsKey(device_identifier)) { _current_part_device_collection.Add(device_identifier, _latest_part_device); }

                                                        // Devices are appended in device_list order, so the
                                                        // history model's own device comes first when it is
                                                        // found.
                                                        _part_library_model_vm.AppendDevice(latest_part_device_list[device_match_index]);
                                                    }
                                                }

                                                // populate part model
                                                if (_part_library_model_vm.devices.Count > 0) { models_to_update.Add(_part_library_model_vm); }
                                            }
                                        }
                                    }

                                    else
                                    {
                                        // model filter
                                        List<GenericFilterModel> _model_filter = new List<GenericFilterModel>()
                                        {
                                            new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "model_name", _update_part_model.model_name),
                                            new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_int, FilterMode.EQUALS, "assign_type", ((int)_update_part_model.assign_type).ToString()),
                                            new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "program_name", _update_part_model.program_name)
                                        };

                                        // query
                                        List<LibraryAssignmentViewModel> latest_part_model_list;
                                        // Outside MPN mode the model is matched by name, assign
                                        // type (sent as its integer value) and program name within
                                        // its family, with the same rule for going on and the same
                                        // first-model choice as the MPN branch.
                                        if (PartManager.GetModelsBasedOnFamilyFromCloud(_update_part_model.model_family, out latest_part_model_list, _model_filter)
                                            || latest_part_model_list.Count >= 1)
                                        {
                                            // find the first if exist
                                            LibraryAssignmentViewModel _latest_part_model = latest_part_model_list.First();

                                            // device filter list
                                            List<string> device_list = _latest_part_model.alternate_devices.Select(x => x.AlgoName).ToList();
                                            // Same ordering as the MPN branch: the history model's
                                            // device first, then the alternates.
                                            device_list.Insert(0, _update_part_model.device_name);

                                            // generate mapping string
                                            string mapping_str = GeneralManager.GenerateMappingRequestString(device_list);

                                            // device name filter
                                            List<GenericFilterModel> _device_model_filter = new List<GenericFilterModel>()
                                            {
                                                new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "device_name", mapping_str)
                                            };

                                            // query
                                            List<LibraryAlgorithmViewModel> latest_part_device_list;
                                            // Here the device filter uses only the device-name
                                            // list, with no mpn condition.
                                            if (PartManager.GetDevicesBasedOnFamilyFromCloud(_update_part_model.model_family, out latest_part_device_list, _device_model_filter)
                                                || latest_part_device_list.Count >= 0)
                                            {
                                                // obtain transform part models
                                                PartLibraryModelViewModel _part_library_model_vm = PartLibraryModelViewModel.TranformToPartLibraryModelVM(_latest_part_model, false,
                                                    !VLibraryManager.Instance.General_Settings.is_assigned_by_mpn_turned_on, string.Empty);

                                                // populate part model data
                                                if (!part_models_data_by_families.ContainsKey(_latest_part_model.model_family))
                                                {
                                                    // Each family gets its model list on first use.
                                                    part_models_data_by_families.Add(_latest_part_model.model_family, new List<LibraryAssignmentViewModel>());
                                                }

                                                List<LibraryAssignmentViewModel> _current_part_model_collection = part_models_data_by_families[_latest_part_model.model_family];

                                                // Duplicates are judged by name, assign type,
                                                // program name and family here; mpn plays no part in
                                                // the match.
                                                if (!_current_part_model_collection.Exists(x => x.model_name == _latest_part_model.model_name
                                                    && x.assign_type == _latest_part_model.assign_type && x.program_name == _latest_part_model.program_name
                                                    && x.model_family == _latest_part_model.model_family))
                                                {
                                                    _current_part_model_collection.Add(_latest_part_model);
                                                }

                                                // populate algo data
                                                foreach (string dev_name in device_list)
                                                {
                                                    // Devices match by name alone; if several returned
                                                    // devices share a name, only the first in the list
                                                    // is used.
                                                    int device_match_index = latest_part_device_list.FindIndex(x => x.device_name == dev_name);
                                                    if (device_match_index != -1)
                                                    {
                                                        LibraryAlgorithmViewModel _latest_part_device = latest_part_device_list[device_match_index];

                                                        if (!part_devices_data_by_families.ContainsKey(_latest_part_model.model_family))
                                                        {
                                                            // Each family gets its device map on first use.
                                                            part_devices_data_by_families.Add(_latest_part_model.model_family, new Dictionary<Tuple<string, string>, LibraryAlgorithmViewModel>());
                                                        }

                                                        Dictionary<Tuple<string, string>, LibraryAlgorithmViewModel> _current_part_device_collection = part_devices_data_by_families[_latest_part_model.model_family];

                                                        // The key still pairs the device name with the
                                                        // device's mpn value, so both branches fill maps of
                                                        // the same shape.
                                                        Tuple<string, string> device_identifier = new Tuple<string, string>(_latest_part_device.device_name, _latest_part_device.mpn);

                                                        // First device per key wins in the family map; later
                                                        // duplicates are not stored again.
                                                        if (!_current_part_device_collection.ContainsKey(device_identifier)) { _current_part_device_collection.Add(device_identifier, _latest_part_device); }

                                                        // The matched device is appended in device_list
                                                        // order, so a model with no matches is left out of
                                                        // models_to_update.
                                                        _part_library_model_vm.AppendDevice(latest_part_device_list[device_match_index]);
                                                    }
                                                }

                                                // populate part model
                                                if (_part_library_model_vm.devices.Count > 0) { models_to_update.Add(_part_library_model_vm); }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Logged only; the outputs keep whatever was collected before the exception.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
            }
        }

        /// <summary>
        /// Download sync data from OCV library
        /// </summary>
        /// <param name="ocv_history"></param>
        /// <param name="models_to_update"></param>
        public static void DownloadSyncDataFromOCVLibrary(bool is_mpn_mode, HistoryTransactionModel ocv_history, out List<LibraryViewModel> models_to_update)
        {
            // initialize
            models_to_update = new List<LibraryViewModel>();

            // One try covers the whole scan, so an exception is logged and stops it, leaving
            // models_to_update with what was fetched so far.
            try
            {
                // parse models
                foreach (JToken _token in ocv_history.model_data)
                {
                    // Only CREATE entries with mode ocv are used, and each such entry builds its
                    // own grouping, so models from different entries are queried separately.
                    if (_token is JObject)
                    {
                        // deserialize
                        HistoryModelDataTransactionModel _history_model = _token.ToObject<HistoryModelDataTransactionModel>();

                        // interest object
                        if (_history_model != null && _history_model.action == ModeActionType.CREATE
                            && string.Equals(_history_model.mode, "ocv", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // unique id collections
                            Dictionary<Tuple<string, string>, List<string>> unique_model_collections = new Dictionary<Tuple<string, string>, List<string>>();

                            // parse
                            foreach (JToken _token_ in _history_model.models)
                            {
                                LibraryViewModel _update_model = _token_.ToObject<LibraryViewModel>();

                                if (_update_model != null)
                                {
                                    // Families are upper-cased before grouping, so names that
                                    // differ only by case and share an mpn fall into one group;
                                    // for example, x and y in family "abc" and z in "ABC", all
                                    // with mpn "M1", give one key (ABC, M1) holding x, y and z.
                                    string model_family = _update_model.model_family.ToUpper();
                                    Tuple<string, string> tuple_identifier = new Tuple<string, string>(model_family, _update_model.mpn);

                                    if (!unique_model_collections.ContainsKey(tuple_identifier))
                                    {
                                        unique_model_collections.Add(tuple_identifier, new List<string>());
                                    }
                                    // Names are appended without a duplicate check, so a name
                                    // listed twice in the entry is requested twice.
                                    unique_model_collections[tuple_identifier].Add(_update_model.model_name);
                                }
                            }

                            // query ocv data
                            foreach (KeyValuePair<Tuple<string, string>, List<string>> pair in unique_model_collections)
                            {
                                // Each group becomes one query holding its family, mpn and model
                                // names, so there is one model query per distinct pair.
                                List<OCVByModelsTransactionModel> list_to_query = new List<OCVByModelsTransactionModel>()
                                {
                                     new OCVByModelsTransactionModel(pair.Key.Item1, pair.Key.Item2, pair.Value, false)
                                };

                                // In MPN mode files are cached per model under its family and mpn;
                                // otherwise under the group's upper-cased family only.
                                if (is_mpn_mode)
                                {
                                    List<LibraryViewModel> _fetched_models;
                                    if (OCVManager.ReadOCVByModelsFromCloudViaMPN(list_to_query, out _fetched_models))
                                    {
                                        // Models are added only when the query succeeds; a failed
                                        // group adds nothing and is not logged here.
                                        models_to_update.AddRange(_fetched_models);

                                        foreach (LibraryViewModel _fetched_model in _fetched_models)
                                        {
                                            // Before the file is read, is_replace is set,
                                            // package_uuid is cleared and storage_drive takes the
                                            // value of storage_drive_server.
                                            _fetched_model.is_replace = true;
                                            _fetched_model.package_uuid = string.Empty;
                                            _fetched_model.storage_drive = _fetched_model.storage_drive_server;

                                            // The folder is built per model from the cache folder,
                                            // family and mpn, for example cache folder/ABC/M1, and
                                            // created before the file is read into it.
                                            string dest_path = System.IO.Path.Combine(OCVManager.ocv_cache_folder, _fetched_model.model_family, _fetched_model.mpn);
                                            DirectoryHelper.CreateDirectory(dest_path);

                                            // The result of the file read is not checked, so a
                                            // failed download leaves the model in
                                            // models_to_update.
                                            OCVManager.ReadFileFromCloudViaMPN(_fetched_model.model_name, _fetched_model.model_family, _fetched_model.mpn, false, dest_path);
                                        }
                                    }
                                }

                                else
                                {
                                    List<LibraryViewModel> _fetched_models;
                                    // Outside MPN mode the same grouped query goes through the
                                    // non-MPN cloud read.
                                    if (OCVManager.ReadOCVByModelsFromCloud(list_to_query, out _fetched_models))
                                    {
                                        // prerequisite
                                        models_to_update.AddRange(_fetched_models);

                                        // download file
                                        string dest_path = System.IO.Path.Combine(OCVManager.ocv_cache_folder, pair.Key.Item1);
                                        // One folder per group is created before the loop, since
                                        // every model in the group shares the group's family.
                                        DirectoryHelper.CreateDirectory(dest_path);

                                        foreach (LibraryViewModel _fetched_model in _fetched_models)
                                        {
                                            _fetched_model.is_replace = true;
                                            _fetched_model.package_uuid = string.Empty;
                                            _fetched_model.storage_drive = _fetched_model.storage_drive_server;
                                            // Same field changes as the MPN branch; each file is
                                            // read into the group folder, and its result is not
                                            // checked.
                                            OCVManager.ReadFileFromCloud(_fetched_model.model_name, _fetched_model.model_family, false, dest_path);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Logged only; models fetched before the exception stay in the output.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
            }
        }
    }
}
