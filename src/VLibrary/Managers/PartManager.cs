/*
 * Reads and writes part-library records on a remote service over HTTP, using only static methods.
 * Each method builds a GenericRequestModel from filters or a payload list, sends it through the
 * WebRequestManager singleton, blocks for the reply, and reduces it to a bool plus out values. The
 * methods form four parallel groups that differ only in target: the server or master base URL with
 * its matching library level, and the plain or MPN table names and endpoints. Reads post to the
 * shared get_data endpoint with the default timeout, while create, restore and remove post to
 * part_lib endpoints with the long timeout. Apart from the read-only cache path, no state is kept;
 * connection settings are read from VLibraryManager on every call.
 */
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Library;
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TrackerModel;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace RalbeRex.VLibrary.Managers
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance, and calls do
    /// not affect each other except through the remote data they change.
    /// </summary>
    public class PartManager
    {
        /// <summary>
        /// Built once when the type is first used. The first argument already ends in a separator,
        /// so Path.Combine appends "part" directly, giving a fixed absolute folder under the C:
        /// drive that does not depend on the working directory.
        /// </summary>
        public static readonly string part_cache_folder = Path.Combine("C://drarotix/v-library/data/cache/", "part");

        #region [MP Center]
        /// <summary>
        /// Fetches every part model row in one family from the server-level plain table. Extra
        /// filters narrow the query further. It returns true on any successful reply, including one
        /// with zero rows, so callers must check models.Count to tell "no models" apart from
        /// "request failed".
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromCloud(string model_family, out List<RalbeRex.Library.LibraryAssignmentViewModel> models, List<GenericFilterModel> extra_filters = null)
        {
            // The out list is set before the try block, so callers always get a non-null list. On
            // failure or exception it stays empty rather than null, unlike the backup fetchers,
            // which leave null.
            models = new List<LibraryAssignmentViewModel>();
            try
            {
                // The family filter always comes first in the list and targets the cloud part
                // models table by name. Any extra filters are appended after it, so they add
                // conditions on top of the family match and cannot replace it.
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                // A null extra_filters is skipped, which avoids an ArgumentNullException from
                // AddRange. An empty list adds nothing, so both cases send only the family filter.
                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                // Calling .Result blocks the calling thread until the task completes. Any fault
                // surfaces as an AggregateException, which the catch below logs as text. On a
                // thread with a single-threaded synchronization context, this blocking wait can
                // stall if the awaited work needs that context.
                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    // The reply's list is handed over as is, with no copy and no filtering, so the
                    // caller gets the same list object that the request helper produced.
                    models = result.data;
                    return true;
                }
                else
                {
                    // A non-success status logs only the server message and leaves models as the
                    // empty list from the first line.
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Every exception, whether from the request, from the configuration lookup or from
                // the blocking wait, is logged in full with ToString and turned into false.
                // Nothing propagates to the caller.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same flow as the model fetch, but against the cloud device models table. Rows come back
        /// as raw JObject and are converted one by one, so a row the deserializer cannot map is
        /// dropped instead of failing the whole call.
        /// </summary>
        public static bool GetDevicesBasedOnFamilyFromCloud(string model_family, out List<LibraryAlgorithmViewModel> devices, List<GenericFilterModel> extra_filters = null)
        {
            devices = new List<LibraryAlgorithmViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                // The reply is typed as JObject, not as the view model, so that the conversion
                // below runs through JsonDatabaseDeserializer instead of the request helper's own
                // typed binding.
                REQSTATUSCONTENT<JObject> result = WebRequestManager.Instance.EXECUTE_REQUEST<JObject>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    // The list is replaced with a fresh one here, so a retry through the same
                    // variable never sees rows from an earlier call.
                    devices = new List<LibraryAlgorithmViewModel>();

                    foreach (JObject jobj in result.data)
                    {
                        // A null result means that row was skipped. For example, 10 rows returned
                        // with 2 unmappable ones give 8 devices and still return true.
                        var device = JsonDatabaseDeserializer.DeserializeToLibraryAlgorithmViewModel(jobj);
                        if (device != null)
                            devices.Add(device);
                    }

                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // If the conversion loop throws halfway, devices keeps the rows added so far while
                // the method returns false, so callers should not use the list on a false result.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Loads the program part tracker for a package, then the device trackers linked to it by
        /// part_trace_uuid, in two sequential requests. It returns true only when both the part row
        /// and at least one device row were found.
        /// </summary>
        public static bool GetProgramTrackerData(string package_uuid, out ProgramPartTracker part_tracker_data, out List<ProgramDeviceTracker> device_tracker_data)
        {
            // Both outs start as null, so on any early exit the caller sees null rather than empty
            // collections.
            part_tracker_data = null;
            device_tracker_data = null;
            try
            {
                // A single filter object is passed instead of a list, through the other
                // GenericRequestModel constructor overload. The trailing flag is true here, as in
                // the other single-filter reads.
                GenericFilterModel request_filter_model = new GenericFilterModel(PartLibrarySQLQuery.PROGRAM_PART_TRACKER_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "package_uuid", package_uuid, "");

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, true);

                REQSTATUSCONTENT<ProgramPartTracker> part_tracker_result = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramPartTracker>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (part_tracker_result.status == RequestStatusCode.Success)
                {
                    // An empty but successful reply skips the device query entirely and falls
                    // through to the return below, which yields false because both outs are still
                    // null.
                    if (part_tracker_result.data.Count > 0)
                    {
                        // Only the first matching row is used. If several part trackers share the
                        // package_uuid, the rest are ignored, and the row order depends on the
                        // service.
                        part_tracker_data = part_tracker_result.data.First();

                        // The second query is keyed on the part_trace_uuid of the row just read.
                        // This is why the two requests must run in this order: the device filter
                        // has no value until the part tracker arrives.
                        GenericFilterModel device_request_filter_model = new GenericFilterModel(PartLibrarySQLQuery.PROGRAM_DEVICE_TRACKER_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "part_trace_uuid", part_tracker_data.part_trace_uuid, "");

                        GenericRequestModel device_tracker_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, device_request_filter_model, true);

                        REQSTATUSCONTENT<ProgramDeviceTracker> device_tracker_result = WebRequestManager.Instance.EXECUTE_REQUEST<ProgramDeviceTracker>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                        "/general/all/get_data/", device_tracker_model, WebRequestManager.Default_Timeout, true).Result;

                        // A failed device request is neither logged nor treated as an error here.
                        // It simply leaves device_tracker_data null, which makes the return value
                        // false.
                        if (device_tracker_result.status == RequestStatusCode.Success)
                        {
                            if (device_tracker_result.data.Count > 0)
                                device_tracker_data = device_tracker_result.data;
                        }
                    }

                    // Example: part found and 3 devices gives true. Part found but 0 devices gives
                    // false, while part_tracker_data still holds the row. Nothing found gives
                    // false with both outs null.
                    return part_tracker_data != null && device_tracker_data != null && device_tracker_data.Count > 0;
                }
                else
                {
                    // Only a failed first request is logged. An empty first reply or any outcome
                    // of the second request is not.
                    GeneralLog.WriteVLibraryExceptionLog(part_tracker_result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        #endregion


        #region [Main]

        #region [Server]
        /// <summary>
        /// Looks up a history row for one machine and action in the cloud part history table. It
        /// returns true with the first returned row, or false when the reply is empty or fails.
        /// </summary>
        public static bool GetCloudPartLatestHistory(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            history = null;
            try
            {
                // The three filters are sent together: exact machine_uuid, exact action, and a
                // MAX-mode entry on datetime_creation with an empty value. The method itself does
                // no date comparison and simply takes whatever row the service returns first.
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "machine_uuid", machine_uuid, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "action", action, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_HISTORY_TABLE_NAME, DBColumnType.column_datetime,
                    FilterMode.MAX, "datetime_creation", string.Empty, ""),
                };

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                REQSTATUSCONTENT<HistoryTransactionModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                // The Count check guards First(). Without it, an empty success would throw
                // InvalidOperationException and be logged as an exception.
                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    history = result.data.First();
                    return true;
                }
                else
                {
                    // An empty but successful reply returns false without a log entry, so only
                    // real request failures reach the exception log.
                    if (result.status != RequestStatusCode.Success)
                        GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// General form of the history lookup, in which the caller supplies every filter, including
        /// the table name carried inside each filter. It returns only the first row of the reply. A
        /// null filter_list is passed on as is.
        /// </summary>
        public static bool GetCloudPartHistory(List<GenericFilterModel> filter_list, out HistoryTransactionModel history)
        {
            history = null;
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, filter_list, false);

                REQSTATUSCONTENT<HistoryTransactionModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    history = result.data.First();
                    return true;
                }
                else
                {
                    if (result.status != RequestStatusCode.Success)
                        GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends a batch of part models to the server-level create endpoint as one transaction. It
        /// returns true only on a success status; the reply carries no data.
        /// </summary>
        public static bool CreateCloud(List<PartLibraryModelViewModel> models, string request_id = "", int transaction_total = 1, int transaction_id = 1)
        {
            try
            {
                // When no id is given, a fresh one is generated per call, so separate calls
                // without an explicit id are never grouped. Callers that want several calls
                // grouped must pass the same id with their own transaction_total and
                // transaction_id.
                if (string.IsNullOrEmpty(request_id))
                    request_id = GenericRequestModel.GenerateRequestID();

                // This overload takes the id, transaction counters, library type, level and
                // payload list; the payload here is the models list. The defaults of 1 and 1
                // describe a single transaction out of one.
                GenericRequestModel genericRequestModel = new GenericRequestModel(request_id, transaction_total, transaction_id, 1, 1, GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, models, string.Empty, false);
                // Writes use Default_Timeout_Long and the non-generic EXECUTE_REQUEST, which
                // returns only a status and a message, not rows.
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/part_lib/server/create/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fetches backup model rows for a family from the server backup table using an IN filter
        /// on a JSON column. The out list is null on failure and the reply's list on success.
        /// </summary>
        public static bool GetAllBackupModelsBasedOnFamilyFromServer(string model_family, out List<LibraryAssignmentViewModel> models)
        {
            models = null;
            // The family is wrapped in parentheses before it is sent. For example, "F1" becomes
            // "(F1)". This runs before the try block, so models is already null if anything later
            // throws.
            model_family = "(" + model_family + ")";
            try
            {
                // The column type is column_json and the mode is IN, in contrast with the string
                // EQUALS filter that the live-table reads use for the same model_family column.
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PART_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "model_family", model_family, "");
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, filter, true);
                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    models = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// The backup counterpart for devices. Unlike the live device fetch, it asks for
        /// LibraryAlgorithmViewModel directly, without JObject and the per-row deserializer, so a
        /// row that fails to bind is not skipped one by one.
        /// </summary>
        public static bool GetAllBackupDevicesBasedOnFamilyFromServer(string model_family, out List<LibraryAlgorithmViewModel> devices)
        {
            devices = null;
            // Same parenthesis wrapping as the backup model fetch. For example, "F1" becomes
            // "(F1)".
            model_family = "(" + model_family + ")";
            try
            {
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "model_family", model_family, "");
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, filter, true);
                REQSTATUSCONTENT<LibraryAlgorithmViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAlgorithmViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Looks up backup rows for one device name within a family. It combines an exact
        /// model_family match with an IN match on the JSON device_name column.
        /// </summary>
        public static bool RetrieveDeviceModelBackupFromServer(string device_name, string model_family, out List<LibraryAlgorithmViewModel> devices)
        {
            devices = null;
            // Only the device name is wrapped. For example, "D7" becomes "(D7)", while
            // model_family is sent unchanged for the string EQUALS filter.
            device_name = "(" + device_name + ")";
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "model_family", model_family, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "device_name", device_name, ""),
                };
                // Both filters go in one list with the trailing flag false, matching the other
                // list-based reads, so they are sent together in a single request.
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAlgorithmViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAlgorithmViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Live-table counterpart of the backup device lookup that takes several device names at
        /// once. The names are turned into a single IN value by GeneralManager instead of the
        /// inline parenthesis wrapping used by the single-name methods.
        /// </summary>
        public static bool RetrieveDeviceModelFromServer(List<string> devices_name, string model_family, out List<LibraryAlgorithmViewModel> devices)
        {
            devices = null;
            // This call runs before the try block, so any exception it raises, for example from a
            // null list, reaches the caller instead of being logged and turned into false.
            string request_string = GeneralManager.GenerateMappingRequestString(devices_name);
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "model_family", model_family, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "device_name", request_string, ""),
                };
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAlgorithmViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAlgorithmViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Posts restore transactions to the server-level restore endpoint in one request. The list
        /// is sent as is, so an empty or null list is left for the service to judge.
        /// </summary>
        public static bool RestoreFromServer(List<PartRestoreTransactionModel> restore_transaction_model)
        {
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, restore_transaction_model, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/part_lib/server/restore/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Posts remove transactions to the server. The flag selects the endpoint, so the same
        /// payload can target either live records or their backups.
        /// </summary>
        public static bool RemoveFromServer(List<PartRemoveTransactionModel> remove_transaction_model, bool is_remove_backup)
        {
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, remove_transaction_model, false);
                // true selects remove_backup and false selects remove. Both use the long timeout
                // and the same request body.
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    is_remove_backup? "/part_lib/server/remove_backup/" : "/part_lib/server/remove/", 
                    genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        #endregion

        #region [Server MPN]
        /// <summary>
        /// MPN variant of the cloud model fetch. The only differences are the MPN cloud part models
        /// table on both the family filter and the caller's extra filters' context; the endpoint,
        /// level and error handling are unchanged.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromCloudViaMPN(string model_family, out List<RalbeRex.Library.LibraryAssignmentViewModel> models, List<GenericFilterModel> extra_filters = null)
        {
            models = new List<LibraryAssignmentViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_PART_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    models = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN variant of the cloud device fetch against the MPN device table. Each row still
        /// passes through JsonDatabaseDeserializer, and rows that map to null are dropped.
        /// </summary>
        public static bool GetDevicesBasedOnFamilyFromCloudViaMPN(string model_family, out List<LibraryAlgorithmViewModel> devices, List<GenericFilterModel> extra_filters = null)
        {
            devices = new List<LibraryAlgorithmViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                REQSTATUSCONTENT<JObject> result = WebRequestManager.Instance.EXECUTE_REQUEST<JObject>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = new List<LibraryAlgorithmViewModel>();

                    foreach (JObject jobj in result.data)
                    {
                        var device = JsonDatabaseDeserializer.DeserializeToLibraryAlgorithmViewModel(jobj);
                        if (device != null)
                            devices.Add(device);
                    }
                    // A success with zero rows, or with every row dropped, still returns true with
                    // an empty list.
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        
        /// <summary>
        /// MPN variant of the latest-history lookup. It uses the same three-filter shape, including
        /// the MAX-mode datetime_creation entry, against the MPN cloud history table, and also
        /// returns false silently on an empty success.
        /// </summary>
        public static bool GetCloudPartLatestHistoryViaMPN(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            history = null;
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "machine_uuid", machine_uuid, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "action", action, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_CLOUD_PART_HISTORY_TABLE_NAME, DBColumnType.column_datetime,
                    FilterMode.MAX, "datetime_creation", string.Empty, ""),
                };

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, request_filter_model, false);

                REQSTATUSCONTENT<HistoryTransactionModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    history = result.data.First();
                    return true;
                }
                else
                {
                    if (result.status != RequestStatusCode.Success)
                        GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN variant of the server create. It has the same request id and transaction handling
        /// but posts to create_via_mpn, so the choice between the plain and MPN tables is made by
        /// the endpoint, not by the payload.
        /// </summary>
        public static bool CreateCloudViaMPN(List<PartLibraryModelViewModel> models, string request_id = "", int transaction_total = 1, int transaction_id = 1)
        {
            try
            {
                if (string.IsNullOrEmpty(request_id))
                    request_id = GenericRequestModel.GenerateRequestID();

                GenericRequestModel genericRequestModel = new GenericRequestModel(request_id, transaction_total, transaction_id, 1, 1, GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, models, string.Empty, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/part_lib/server/create_via_mpn/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN removal on the server. There is no backup flag, so it always posts to remove_via_mpn
        /// with the long timeout.
        /// </summary>
        public static bool RemoveFromServerViaMPN(List<PartRemoveTransactionModel> remove_transaction_model)
        {
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, remove_transaction_model, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    "/part_lib/server/remove_via_mpn/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;
            
                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        #endregion

        #region [Master]
        /// <summary>
        /// Master-level counterpart of the cloud model fetch. Both the request level and the base
        /// URL switch to master; a change to one without the other would send master-level requests
        /// to the server connection or the reverse.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromMaster(string model_family, out List<LibraryAssignmentViewModel> models, List<GenericFilterModel> extra_filters = null)
        {
            models = new List<LibraryAssignmentViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.PART_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                // LIB_LEVEL_MASTER here must stay paired with MasterConnection below, as every
                // master method in this class does.
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    models = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master device fetch against the plain device models table, with the same
        /// JObject-to-view-model conversion and null-row skipping as the cloud version.
        /// </summary>
        public static bool GetDevicesBasedOnFamilyFromMaster(string model_family, out List<LibraryAlgorithmViewModel> devices, List<GenericFilterModel> extra_filters = null)
        {
            devices = new List<LibraryAlgorithmViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<JObject> result = WebRequestManager.Instance.EXECUTE_REQUEST<JObject>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = new List<LibraryAlgorithmViewModel>();

                    foreach (JObject jobj in result.data)
                    {
                        var device = JsonDatabaseDeserializer.DeserializeToLibraryAlgorithmViewModel(jobj);
                        if (device != null)
                            devices.Add(device);
                    }

                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        
        /// <summary>
        /// Master counterpart of the latest-history lookup against the plain part history table.
        /// The first returned row becomes the result, and an empty success gives false without
        /// logging.
        /// </summary>
        public static bool GetMasterPartLatestHistory(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            history = null;
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "machine_uuid", machine_uuid, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "action", action, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.PART_HISTORY_TABLE_NAME, DBColumnType.column_datetime,
                    FilterMode.MAX, "datetime_creation", string.Empty, ""),
                };

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<HistoryTransactionModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    history = result.data.First();
                    return true;
                }
                else
                {
                    if (result.status != RequestStatusCode.Success)
                        GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master counterpart of the create call, posting to the master create endpoint with the
        /// long timeout. A request id is generated per call when none is supplied.
        /// </summary>
        public static bool CreateMaster(List<PartLibraryModelViewModel> models, string request_id = "", int transaction_total = 1, int transaction_id = 1)
        {
            try
            {
                if (string.IsNullOrEmpty(request_id))
                    request_id = GenericRequestModel.GenerateRequestID();

                GenericRequestModel genericRequestModel = new GenericRequestModel(request_id, transaction_total, transaction_id, 1, 1, GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, models, string.Empty, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/part_lib/master/create/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master backup model fetch. model_family is wrapped in parentheses before the try block,
        /// so "F1" becomes "(F1)" and models is null on every failure path.
        /// </summary>
        public static bool GetAllBackupModelsBasedOnFamilyFromMaster(string model_family, out List<LibraryAssignmentViewModel> models)
        {
            models = null;
            model_family = "(" + model_family + ")";
            try
            {
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.PART_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "model_family", model_family, "");
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, filter, true);

                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    models = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master backup device fetch, binding rows straight to LibraryAlgorithmViewModel. On
        /// failure the out list stays null, not empty.
        /// </summary>
        public static bool GetAllBackupDevicesBasedOnFamilyFromMaster(string model_family, out List<LibraryAlgorithmViewModel> devices)
        {
            devices = null;
            model_family = "(" + model_family + ")";
            try
            {
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.DEVICE_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "model_family", model_family, "");
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, filter, true);
                REQSTATUSCONTENT<LibraryAlgorithmViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAlgorithmViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Master backup lookup for one device name in a family. Only the device name is wrapped in
        /// parentheses for the IN filter; model_family stays a plain EQUALS value.
        /// </summary>
        public static bool RetrieveDeviceModelBackupFromMaster(string device_name, string model_family, out List<LibraryAlgorithmViewModel> devices)
        {
            devices = null;
            device_name = "(" + device_name + ")";
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.DEVICE_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "model_family", model_family, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.DEVICE_MODELS_BACKUP_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "device_name", device_name, ""),
                };
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAlgorithmViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAlgorithmViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Unlike the server version, which takes a list of names and a mapping helper, this one
        /// takes a single name and wraps it inline. For example, "D7" is sent as "(D7)" for the IN
        /// filter on the live device table.
        /// </summary>
        public static bool RetrieveDeviceModelFromMaster(string device_name, string model_family, out List<LibraryAlgorithmViewModel> devices)
        {
            devices = null;
            device_name = "(" + device_name + ")";
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "model_family", model_family, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.DEVICE_MODELS_TABLE_NAME, DBColumnType.column_json, FilterMode.IN, "device_name", device_name, ""),
                };
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAlgorithmViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAlgorithmViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Master counterpart of the restore call, posting the transaction list in one request to
        /// the master restore endpoint.
        /// </summary>
        public static bool RestoreFromMaster(List<PartRestoreTransactionModel> restore_transaction_model)
        {
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, restore_transaction_model, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/part_lib/master/restore/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Master counterpart of the remove call. is_remove_backup chooses between remove_backup
        /// and remove under the master path.
        /// </summary>
        public static bool RemoveFromMaster(List<PartRemoveTransactionModel> remove_transaction_model, bool is_remove_backup)
        {
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, remove_transaction_model, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    is_remove_backup ? "/part_lib/master/remove_backup/" : "/part_lib/master/remove/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Counts all part models on the master and reports the newest datetime_modified. The outs
        /// default to 0 and "-" so that a failed call still leaves values a caller can display.
        /// </summary>
        public static bool GetTotalPartModelsFromMaster(out int total_models, out string last_modified_datetime)
        {
            total_models = 0;
            last_modified_datetime = "-";
            try
            {
                // An EMPTY-mode filter with no column or value is sent, so the request carries
                // only the table name and the whole table is fetched just to count it.
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.PART_MODELS_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, string.Empty, string.Empty, "");
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, filter, true);

                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    // total_models is set before the next line runs. If that line then throws, the
                    // out keeps this count while the method returns false.
                    total_models = result.data.Count;
                    // Rows are ordered by the parsed date, but the original string is returned, so
                    // its format is kept as stored. An empty reply makes First throw, and an
                    // unparsable date makes DateTime.Parse throw; both end in the catch.
                    last_modified_datetime = result.data.OrderByDescending(x => DateTime.Parse(x.datetime_modified)).First().datetime_modified;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // After an exception, last_modified_datetime stays "-", and total_models stays 0
                // unless the count line had already run.
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        #endregion

        #region [Master MPN]
        /// <summary>
        /// MPN model fetch on the master. The family filter targets the MPN part models table, and
        /// extra filters are appended after it when not null.
        /// </summary>
        public static bool GetModelsBasedOnFamilyFromMasterViaMPN(string model_family, out List<RalbeRex.Library.LibraryAssignmentViewModel> models, List<GenericFilterModel> extra_filters = null)
        {
            models = new List<LibraryAssignmentViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_PART_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<LibraryAssignmentViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<LibraryAssignmentViewModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    models = result.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN device fetch on the master. It converts JObject rows one by one and silently drops
        /// those that deserialize to null.
        /// </summary>
        public static bool GetDevicesBasedOnFamilyFromMasterViaMPN(string model_family, out List<LibraryAlgorithmViewModel> devices, List<GenericFilterModel> extra_filters = null)
        {
            devices = new List<LibraryAlgorithmViewModel>();
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_DEVICE_MODELS_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "model_family", model_family, ""),
                };

                if (extra_filters != null)
                    request_filter_model.AddRange(extra_filters);

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<JObject> result = WebRequestManager.Instance.EXECUTE_REQUEST<JObject>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success)
                {
                    devices = new List<LibraryAlgorithmViewModel>();

                    foreach (JObject jobj in result.data)
                    {
                        var device = JsonDatabaseDeserializer.DeserializeToLibraryAlgorithmViewModel(jobj);
                        if (device != null)
                            devices.Add(device);
                    }
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        
        /// <summary>
        /// MPN latest-history lookup on the master. It returns the first row for the machine and
        /// action, and returns false without logging when the reply is empty.
        /// </summary>
        public static bool GetMasterPartLatestHistoryViaMPN(string machine_uuid, string action, out HistoryTransactionModel history)
        {
            history = null;
            try
            {
                List<GenericFilterModel> request_filter_model = new List<GenericFilterModel>()
                {
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "machine_uuid", machine_uuid, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_PART_HISTORY_TABLE_NAME, DBColumnType.column_string,
                    FilterMode.EQUALS, "action", action, ""),
                    new GenericFilterModel(PartLibrarySQLQuery.MPN_PART_HISTORY_TABLE_NAME, DBColumnType.column_datetime,
                    FilterMode.MAX, "datetime_creation", string.Empty, ""),
                };

                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, request_filter_model, false);

                REQSTATUSCONTENT<HistoryTransactionModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<HistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                "/general/all/get_data/", genericRequestModel, WebRequestManager.Default_Timeout, true).Result;

                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    history = result.data.First();
                    return true;
                }
                else
                {
                    if (result.status != RequestStatusCode.Success)
                        GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN create on the master, posting to create_via_mpn with a generated request id when
        /// none is given. The transaction counters default to a single transaction.
        /// </summary>
        public static bool CreateMasterViaMPN(List<PartLibraryModelViewModel> models, string request_id = "", int transaction_total = 1, int transaction_id = 1)
        {
            try
            {
                if (string.IsNullOrEmpty(request_id))
                    request_id = GenericRequestModel.GenerateRequestID();

                GenericRequestModel genericRequestModel = new GenericRequestModel(request_id, transaction_total, transaction_id, 1, 1, GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, models, string.Empty, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/part_lib/master/create_via_mpn/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// MPN removal on the master. Like its server counterpart it has no backup flag and always
        /// posts to remove_via_mpn.
        /// </summary>
        public static bool RemoveFromMasterViaMPN(List<PartRemoveTransactionModel> remove_transaction_model)
        {
            try
            {
                GenericRequestModel genericRequestModel = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, remove_transaction_model, false);
                REQSTATUS result = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    "/part_lib/master/remove_via_mpn/", genericRequestModel, WebRequestManager.Default_Timeout_Long, false).Result;

                if (result.status == RequestStatusCode.Success)
                    return true;
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(result.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
        #endregion

        #endregion
    }
}
