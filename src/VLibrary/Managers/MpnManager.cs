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
    /// <summary>
    /// Static helpers for the links between manufacturer and customer part numbers and for the
    /// programs tied to them. Like GeneralManager, every failure is logged and reported as false
    /// instead of thrown.
    /// </summary>
    public class MpnManager
    {
        /// <summary>
        /// Reads every MPN/CPN linkage row from the server. The out list starts empty and is
        /// replaced only when the request succeeds.
        /// </summary>
        public static bool GetCloudMpnCpnLinkages(out List<MpnLinkageTransactionModel> linkages)
        {
            linkages = new List<MpnLinkageTransactionModel>();

            try
            {
                // An EMPTY filter with no column asks for the whole table.
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    table_to_query: PartLibrarySQLQuery.MPN_CPN_CLOUD_LINKAGES_TABLE_NAME,
                    ValueType: DBColumnType.empty,
                    filter_mode: FilterMode.EMPTY,
                    ColumnName: string.Empty,
                    StringValues: string.Empty);

                GenericRequestModel new_request_model = new GenericRequestModel(
                    library_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    library_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    request_body: new_filter_model, 
                    use_memory_cache: true);

                REQSTATUSCONTENT<MpnLinkageTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<MpnLinkageTransactionModel>(
                    http_base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    function_name: "/general/all/get_data/",
                    request_model: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    use_gzip: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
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
        /// Sends the complete linkage list to the server in a single request.
        /// </summary>
        public static bool UpdateCloudMpnCpnLinkages(List<MpnLinkageTransactionModel> linkages)
        {
            try
            {
                // The memory cache is off for this write, matching the subscriber update.
                GenericRequestModel new_request_model = new GenericRequestModel(
                    library_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    library_level: GenericRequestModel.LIB_LEVEL_SERVER,
                    request_body: linkages,
                    use_memory_cache: false);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    http_base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), 
                    function_name: "/general/server/update_mpn_cpn_linkages/",
                    request_model: new_request_model,
                    timeout: WebRequestManager.Default_Timeout, 
                    use_gzip: true).Result;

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
        /// Adds or updates one linked program through the master-level update endpoint.
        /// </summary>
        public static bool AddMpnLinkedProgram(MpnLinkedProgramTransactionModel program)
        {
            try
            {

                GenericRequestModel new_request_model = new GenericRequestModel(
                    library_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    library_level: GenericRequestModel.LIB_LEVEL_MASTER,
                    request_body: program,
                    use_memory_cache: true);

                REQSTATUS this_status = WebRequestManager.Instance.EXECUTE_REQUEST(
                    http_base_url: VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                    function_name: "/general/master/update_mpn_linked_program/",
                    request_model: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    use_gzip: true).Result;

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
        /// Reads every linked program. The request model says master level, but the request is sent
        /// to the server connection's base URL.
        /// </summary>
        public static bool GetMpnLinkedPrograms(out List<MpnLinkedProgramTransactionModel> linkedProgramList)
        {
            linkedProgramList = new List<MpnLinkedProgramTransactionModel>();
            try
            {
                GenericFilterModel new_filter_model = new GenericFilterModel(
                    PartLibrarySQLQuery.MPN_LINKED_PROGRAMS_TABLE_NAME,
                    DBColumnType.empty,
                    FilterMode.EMPTY,
                    ColumnName: string.Empty,
                    StringValues: string.Empty);

                GenericRequestModel new_request_model = new GenericRequestModel(
                    library_type: GenericRequestModel.LIB_TYPE_PROGRAM,
                    library_level: GenericRequestModel.LIB_LEVEL_MASTER,
                    request_body: new_filter_model,
                    use_memory_cache: true);

                // The library level in the model and the base URL chosen here come from different
                // connections. Any change to either one needs checking against the other.
                REQSTATUSCONTENT<MpnLinkedProgramTransactionModel> this_status = WebRequestManager.Instance.EXECUTE_REQUEST<MpnLinkedProgramTransactionModel>(
                    http_base_url: VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(),
                    function_name: "/general/all/get_data/",
                    request_model: new_request_model,
                    timeout: WebRequestManager.Default_Timeout,
                    use_gzip: true).Result;

                if (this_status.status == RequestStatusCode.Success)
                {
                    // On success the out value takes the returned data list as it is.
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
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }
    }
}
