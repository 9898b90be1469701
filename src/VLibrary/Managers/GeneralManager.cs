/*
 * Wraps a set of HTTP calls to the master or server tier, plus two helpers that build quoted value
 * lists. Each remote method packs its payload (a key/value JSON object, a GenericFilterModel or a
 * caller object) into a program-type GenericRequestModel. It sends that through the shared
 * WebRequestManager instance with the default timeout and blocks on the task's Result. Base URLs
 * are read from VLibraryManager.Instance's connection config, so that singleton must be set up
 * before any call. A non-success status or an exception is written to the VLibrary exception log
 * and reported as false rather than thrown.
 */
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.VLibrary.Managers {

    /// <summary>
    /// Static helpers only, with no fields, so no state is carried from one call to the next and
    /// calls may come in any order.
    /// </summary>
    public class GeneralManager {

        /// <summary>
        /// Asks a tier to cancel the request whose id is sent under the "request_id" key. Returns
        /// true only when that endpoint answers with Success; any other status or exception gives
        /// false.
        /// </summary>
        public static bool CancelRequest(string request_id_to_cancel, bool is_master_level)
        {
            try
            {
                List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>()
                {
                    new KeyValuePair<string, object>("request_id", request_id_to_cancel)
                };

                // The same flag chooses both the level tag and the base URL, so the request is
                // always labelled for the tier it is sent to.
                String library_level = is_master_level ? GenericRequestModel.LIB_LEVEL_MASTER : GenericRequestModel.LIB_LEVEL_SERVER;
                String http_url = is_master_level ? VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl() : VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl();

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: library_level,
                    tr_content: WebRequestManager.CreateNewJsonObject(pairs),
                    is_init_list_for_content: true);

                // Result blocks the calling thread until the request completes; a faulted task
                // surfaces here as an exception, which the catch below logs as text.
                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    base_url: http_url,
                    resource: "/general/all/cancel_request/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // Only the status message reaches the log; callers see nothing but false.
                    GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fetches email subscriber rows from the server tier through the generic get_data
        /// endpoint, using a filter on the subscribers table with EMPTY mode and an empty value for
        /// the "email_address" key.
        /// </summary>
        public static bool GetEmailSubscribers(out List<EmailTransactionModel> emails)
        {
            // Set before the try so the out list is empty rather than null on every failure path.
            emails = new List<EmailTransactionModel>();
            try
            {
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    PartLibrarySQLQuery.EMAIL_SUBSCRIBERS_TABLE_NAME,
                    DBColumnType.empty,
                    FilterMode.EMPTY,
                    m_filter_key: "email_address",
                    m_filter_value: String.Empty);

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    tr_content: new_filter_model, 
                    is_init_list_for_content: true);

                REQSTATUSCONTENT<EmailTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<EmailTransactionModel>(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    resource: "/general/all/get_data/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    // On success the list is replaced by the response's data list as returned.
                    emails = this_status.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sends the whole subscriber list as the payload. Unlike the filter-based calls,
        /// is_init_list_for_content is false here, as it is for the linkage update in MpnManager.
        /// </summary>
        public static bool UpdateNotificationSubscriber(List<EmailTransactionModel> emails)
        {
            try
            {
                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    tr_content: emails,
                    is_init_list_for_content: false);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    resource: "/general/server/update_notification_subscriber/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the cloud settings row whose id equals "VLibraryService" from the server tier and
        /// hands back the settings of the first returned row.
        /// </summary>
        public static bool RetrieveCloudGeneralSetting(out CloudGeneralSettings cloud_general_settings)
        {
            // Defaulted to a new instance so the caller gets a non-null object even when false is
            // returned.
            cloud_general_settings = new CloudGeneralSettings();
            try
            {
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    PartLibrarySQLQuery.CLOUD_GENERAL_SETTINGS_TABLE_NAME,
                    DBColumnType.empty,
                    FilterMode.EQUALS,
                    m_filter_key: "id",
                    m_filter_value: "VLibraryService");

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    tr_content: new_filter_model,
                    is_init_list_for_content: true);

                REQSTATUSCONTENT<CloudGeneralSettingsTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<CloudGeneralSettingsTransactionModel>(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    resource: "/general/all/get_data/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                // A Success status with zero rows is treated as failure. The && means data is only
                // counted after the status has been checked.
                if (this_status.status == RequestStatusCode.Success && this_status.data.Count > 0)
                {
                    cloud_general_settings = this_status.data.First().settings;
                    return true;
                }
                else
                {
                    // Also reached for a successful but empty response, in which case whatever
                    // message that status carries is logged.
                    GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Posts the flag dictionary unchanged to the server tier's update_general_setting
        /// endpoint.
        /// </summary>
        public static bool UpdateCloudGeneralSettings(Dictionary<String, bool> general_settings)
        {
            try
            {
                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    tr_content: general_settings,
                    is_init_list_for_content: true);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    resource: "/general/server/update_general_setting/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Looks up this machine's settings on the master tier by filtering the general settings
        /// table on machine_uuid, a string column, against VLibraryManager.Instance.Machine_UUID.
        /// </summary>
        public static bool RetrieveGeneralSettings(out GeneralSettings general_settings)
        {
            // Unlike the cloud variant, the out value stays null on every false return, so callers
            // must check the result before using it.
            general_settings = null;
            try
            {
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    PartLibrarySQLQuery.GENERAL_SETTINGS_TABLE_NAME,
                    DBColumnType.column_string,
                    FilterMode.EQUALS,
                    m_filter_key: "machine_uuid",
                    m_filter_value: VLibraryManager.Instance.Machine_UUID);

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_MASTER,
                    tr_content: new_filter_model,
                    is_init_list_for_content: true);

                REQSTATUSCONTENT<GeneralSettingsTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<GeneralSettingsTransactionModel>(
                    base_url: VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    resource: "/general/all/get_data/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success && this_status.data.Count > 0)
                {
                    general_settings = this_status.data.First().settings;
                    return true;
                }
                else
                {
                    // A successful but empty result returns false without logging; only a
                    // non-success status is recorded.
                    if (this_status.status != RequestStatusCode.Success)
                        GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes the settings object to the master tier; it is the write counterpart of
        /// RetrieveGeneralSettings and uses the same level and connection.
        /// </summary>
        public static bool UpdateGeneralSettings(GeneralSettings general_settings)
        {
            try
            {
                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_MASTER,
                    tr_content: general_settings,
                    is_init_list_for_content: true);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    base_url: VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    resource: "/general/master/update_general_settings/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(this_status.message);
                    return false;
                }
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds a parenthesised, comma-separated list of single-quoted values, doubling any
        /// embedded quote and turning a null entry into ''. For ["a", "o'b"] the result is ('a',
        /// 'o''b'), and a null or empty list gives ().
        /// </summary>
        public static String GenerateMappingRequestString(List<String> filter_list)
        {
            String modified_mapping_str = "(";
            if (filter_list != null && filter_list.Count > 0)
            {
                for (int i = 0; i < filter_list.Count; i++)
                {
                    if (i > 0)
                    {
                        modified_mapping_str += ", ";
                    }
                    modified_mapping_str += "'" + (filter_list[i] ?? String.Empty).Replace("'", "''") + "'";
                }
            }
            modified_mapping_str += ")";
            return modified_mapping_str;
        }

        /// <summary>
        /// Adds more quoted values inside a list shaped like GenerateMappingRequestString's output
        /// by inserting them just before the final ")". Input that does not end in ")" is returned
        /// unchanged, and filter_list is only read when it does; existing_mapping_str must not be
        /// null. For "('a')" and ["b", "c"] the result is "('a', 'b', 'c')".
        /// </summary>
        public static String AppendMappingRequestString(String existing_mapping_str, List<String> filter_list)
        {
            String modified_mapping_str = existing_mapping_str;

            if (existing_mapping_str.EndsWith(")"))
            {
                // The leading separator is added only when the existing list already holds a
                // value and there are values to append, so "()" with ["b"] gives "('b')".
                String appended_mapping_str = (filter_list.Count == 0 || existing_mapping_str.EndsWith("()")) ? String.Empty : ", ";
                // Entries are quoted and escaped exactly as in GenerateMappingRequestString, so
                // both helpers produce the same format.
                for (int i = 0; i < filter_list.Count; i++)
                {
                    if (i > 0)
                    {
                        appended_mapping_str += ", ";
                    }
                    appended_mapping_str += "'" + (filter_list[i] ?? String.Empty).Replace("'", "''") + "'";
                }
                // Length - 1 is the index of the closing parenthesis, so the new text lands just
                // inside it; an empty filter_list inserts nothing and the input comes back as it
                // was.
                modified_mapping_str = existing_mapping_str.Insert(existing_mapping_str.Length - 1, appended_mapping_str);
            }
            return modified_mapping_str;
        }
    }
}
