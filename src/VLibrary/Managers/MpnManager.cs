/*
 * Reads and writes MPN/CPN linkage records and MPN-linked programs over the same request path as
 * GeneralManager: each payload is wrapped in a program-type GenericRequestModel and sent
 * synchronously through WebRequestManager with the default timeout. Both reads go to the generic
 * get_data endpoint with an EMPTY-mode filter that names only a table, leaving key and value
 * empty. Both writes post caller objects to update endpoints. Each method returns true only on a
 * Success status; status messages and exceptions go to the VLibrary exception log and yield false.
 */
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;

namespace RalbeRex.VLibrary.Managers
{
    public class MpnManager
    {
        /// <summary>
        /// Loads linkage rows from the server tier's cloud linkages table; the filter supplies the
        /// table name and nothing to match on.
        /// </summary>
        public static bool GetCloudMpnCpnLinkages(out List<MpnLinkageTransactionModel> linkages)
        {
            // Initialised before the try so callers get an empty list, not null, whenever false is
            // returned.
            linkages = new List<MpnLinkageTransactionModel>();

            try
            {
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    m_table: PartLibrarySQLQuery.MPN_CPN_CLOUD_LINKAGES_TABLE_NAME,
                    m_column_type: DBColumnType.empty,
                    m_filter_type: FilterMode.EMPTY,
                    m_filter_key: string.Empty,
                    m_filter_value: string.Empty);

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    tr_content: new_filter_model, 
                    is_init_list_for_content: true);

                // Result waits for the request; an exception from the task is caught below and
                // logged as text.
                REQSTATUSCONTENT<MpnLinkageTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<MpnLinkageTransactionModel>(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    resource: "/general/all/get_data/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    // On success the out list becomes the response's data list as returned.
                    linkages = this_status.data;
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
        /// Sends the list directly as content with is_init_list_for_content false, the same
        /// handling as UpdateNotificationSubscriber uses for list payloads.
        /// </summary>
        public static bool UpdateCloudMpnCpnLinkages(List<MpnLinkageTransactionModel> linkages)
        {
            try
            {
                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    tr_content: linkages,
                    is_init_list_for_content: false);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), 
                    resource: "/general/server/update_mpn_cpn_linkages/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout, 
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    // A non-success status is logged by its message only, and the caller gets
                    // false.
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
        /// Posts a single program object to the master tier's update_mpn_linked_program endpoint.
        /// The flag is true here, as with the other single-object payloads in these managers.
        /// </summary>
        public static bool AddMpnLinkedProgram(MpnLinkedProgramTransactionModel program)
        {
            try
            {

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_MASTER,
                    tr_content: program,
                    is_init_list_for_content: true);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    base_url: VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    resource: "/general/master/update_mpn_linked_program/",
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
        /// Returns the rows of the linked programs table through get_data. The request is tagged
        /// with the master level and sent to the server connection's base URL.
        /// </summary>
        public static bool GetMpnLinkedPrograms(out List<MpnLinkedProgramTransactionModel> linkedProgramList)
        {
            // Set up front so the out list is empty rather than null on every false return.
            linkedProgramList = new List<MpnLinkedProgramTransactionModel>();
            try
            {
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    PartLibrarySQLQuery.MPN_LINKED_PROGRAMS_TABLE_NAME,
                    DBColumnType.empty,
                    FilterMode.EMPTY,
                    m_filter_key: string.Empty,
                    m_filter_value: string.Empty);

                GenericRequestModel new_request_model = new GenericRequestModel(
                    tr_lib_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    tr_lib_level: GenericRequestModel.LIB_LEVEL_MASTER,
                    tr_content: new_filter_model,
                    is_init_list_for_content: true);

                REQSTATUSCONTENT<MpnLinkedProgramTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<MpnLinkedProgramTransactionModel>(
                    base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    resource: "/general/all/get_data/",
                    request: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    is_convert_enum_to_string: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    // On success the list is taken from the response data without copying or
                    // filtering in this code.
                    linkedProgramList = this_status.data;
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
                // Exceptions, including a faulted request task, are logged as full text and turned
                // into false.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
    }
}
