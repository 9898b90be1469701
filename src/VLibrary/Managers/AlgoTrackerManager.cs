/*
 * Sends algo tracker history lists to the master connection over HTTP, deletes them, and reads
 * them back by filters. Each method wraps its list in a GenericRequestModel tagged with the algo
 * tracker type and master level. It posts that through the WebRequestManager singleton to a path
 * under the master base URL and blocks on the returned task with .Result. The outcome becomes a
 * bool: a non-success status logs its message, and any thrown exception, including one raised
 * through the task, is logged through GeneralLog and never reaches the caller.
 */
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalbeRex.VLibrary.Managers
{
    public class AlgoTrackerManager
    {
        /// <summary>
        /// Returns true only for a Success status; a false result carries no server message, so the
        /// detail is only in the VLibrary exception log.
        /// </summary>
        public static bool AddHistory(List<AlgoTrackerHistoryTransactionModel> history_models)
        {
            try
            {
                GenericRequestModel req = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_ALGOTRACKER,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    history_models);
                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                      "/algo_tracker/master/add_history/", req, WebRequestManager.Default_Timeout, true).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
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
        /// Same flow as AddHistory but on the delete path, and the last argument to EXECUTE_REQUEST
        /// is false here, where the other two methods pass true.
        /// </summary>
        public static bool DeleteHistory(List<AlgoTrackerRemoveTransactionModel> models)
        {
            try
            {
                GenericRequestModel req = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_ALGOTRACKER,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    models);
                REQSTATUS req_status = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                      "/algo_tracker/master/delete_history/", req, WebRequestManager.Default_Timeout, false).Result;

                if (req_status.status == RequestStatusCode.Success)
                {
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        public static bool GetHistory(List<GenericFilterModel> filters, out List<AlgoTrackerHistoryTransactionModel> history)
        {
            // Set before the try, so whenever the method returns false the caller gets an empty
            // list rather than an unassigned or partial result.
            history = new List<AlgoTrackerHistoryTransactionModel>();
            try
            {
                GenericRequestModel req = new GenericRequestModel(
                    GenericRequestModel.LIB_TYPE_ALGOTRACKER,
                    GenericRequestModel.LIB_LEVEL_MASTER,
                    filters);
                // This path is the shared general data endpoint and does not name the algo
                // tracker; only the library type set in the request model does.
                REQSTATUSCONTENT<AlgoTrackerHistoryTransactionModel> req_status = WebRequestManager.Instance.EXECUTE_REQUEST<AlgoTrackerHistoryTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(),
                      "/general/all/get_data/", req, WebRequestManager.Default_Timeout, true).Result;
                
                if (req_status.status == RequestStatusCode.Success)
                {
                    // Replaces the empty list with the data taken from the response.
                    history = req_status.data;
                    return true;
                }
                else
                {
                    GeneralLog.WriteVLibraryExceptionLog(req_status.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
    }
}
