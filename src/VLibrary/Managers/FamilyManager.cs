/*
 * Manages model families and their links to part libraries by sending requests to a master and a
 * server endpoint through the shared WebRequestManager, using connection addresses from
 * VLibraryManager's configuration. Every remote method follows one pattern: build a
 * GenericRequestModel carrying a payload or a table filter, block on the request's Result, return
 * true on RequestStatusCode.Success, and otherwise log the response message or exception text and
 * return false. Read methods hand their rows back through out parameters, and the auto-assign
 * setting is stored and read as a small JSON object. The helper methods at the end work on a
 * caller-owned list of linkages and turn a library file path into the directory/name.dat key used
 * in that list. They can add a default-family linkage when auto-assign is on and the entry is
 * missing, and they flag that the list changed.
 */
using RalbeRex.SQLManager;
using RalbeRex.Utilities;
using RalbeRex.V510;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using static RalbeRex.VLibrary.TransactionModel.GenericRequestModel;

namespace RalbeRex.VLibrary.Managers
{
    /// <summary>
    /// Every member is static and the class holds no state of its own; the only shared state is the
    /// WebRequestManager singleton and the connection configuration read on each call.
    /// </summary>
    public class FamilyManager
    {
        /// <summary>
        /// Family name used both when creating the default family and when RetrieveFamily or
        /// RetrieveFamilyViaMPN auto-assign a library that has no linkage yet.
        /// </summary>
        public const string DEFAULT_FAMILY = "VITROXMASTER";

        /// <summary>
        /// This function will create the default family in the master, optionally in the server,
        /// and link the given library to it.
        /// </summary>
        /// <param name="dat_name"></param>
        /// <param name="is_update_to_server"></param>
        /// <returns></returns>
        public static bool CreateDefaultUser(string dat_name, bool is_update_to_server)
        {
            // The same model instance is sent to the master and then, if requested, to the server,
            // so both receive an identical payload.
            FamilyTransactionModel family = new FamilyTransactionModel(FamilyManager.DEFAULT_FAMILY, false);
            // The master is written first; if it fails, neither the server nor the linkage step
            // runs.
            if (!FamilyManager.AddFamilyMaster(family))
            {
                return false;
            }
            // The server copy is optional; when the flag is false only the master family and the
            // linkage are written.
            if (is_update_to_server)
            {
                if (!FamilyManager.AddFamilyServer(family))
                {
                    return false;
                }
            }

            // Links dat_name to the default family on the master. If this fails, the family
            // already added in the earlier steps stays in place and false is returned, because no
            // step is undone.
            if (!FamilyManager.UpdateFamilyLibraryLinkage(new FamilyLibraryLinkageTransactionModel(FamilyManager.DEFAULT_FAMILY, dat_name)))
            {
                return false;
            }

            return true;
        }

        #region family server

        /// <summary>
        /// This function will allow to retrieve all family data from the server.
        /// </summary>
        /// <returns></returns>
        public static bool GetFamilyServer(out List<FamilyTransactionModel> families)
        {
            // Stays null on every failure path, so callers must check the return value before
            // using the list.
            families = null;
            try
            {
                // Targets the cloud family table with an EMPTY filter mode and no column or value,
                // while the master read uses a different table constant.
                GenericFilterModel filter_model = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_FAMILY_MODEL_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, String.Empty, String.Empty);
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter_model);
                // Result blocks the calling thread until the request finishes; a fault in the task
                // surfaces here as an exception and is handled by the catch below.
                REQSTATUSCONTENT<FamilyTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<FamilyTransactionModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    families = response.data;
                    return true;
                }
                // A request that completes without success logs the message from the response
                // instead of throwing.
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                // Network, timeout and deserialization errors all end here and are logged in full
                // through ToString.
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function will create a new family in the server.
        /// </summary>
        /// <param name="family"></param>
        /// <returns></returns>
        public static bool AddFamilyServer(FamilyTransactionModel family)
        {
            try
            {
                // The family model itself is the payload; no filter model is used for writes.
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, family);
                // Uses the server connection and the server add route; the master version differs
                // only in connection, level and route.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/add_family/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function is to scan and see if this given software configured model family exists in the server or not.
        /// If not, add the family to the server
        /// </summary>
        /// <param name="families"></param>
        public static void AddFamilyServerIfNotExists(List<string> families)
        {
            List<FamilyTransactionModel> db_families;
            // The server is queried only when at least one name was given; if the fetch fails the
            // method does nothing and reports nothing to the caller.
            if (families != null && families.Count > 0 && FamilyManager.GetFamilyServer(out db_families))
            {
                foreach (string family in families)
                {
                    // Null or empty names are skipped, and the check ignores case, so an input
                    // "abc" counts as present when the server holds "ABC".
                    if (!String.IsNullOrEmpty(family) && !db_families.Exists(x => String.Equals(x.model_name, family, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // The add result is discarded, so a failure is only logged by
                        // AddFamilyServer. db_families is not refreshed, so a name repeated in the
                        // input passes the check again and is sent again.
                        FamilyManager.AddFamilyServer(new FamilyTransactionModel(family, false));
                    }
                }
            }
        }

        /// <summary>
        /// This function will remove the given family in the server
        /// </summary>
        /// <param name="family"></param>
        /// <returns></returns>
        public static bool RemoveFamilyServer(FamilyTransactionModel family)
        {
            try
            {
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, family);
                // Same request shape as the add call, sent to the server remove route with the
                // family model as payload.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/remove_family/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        #endregion

        #region family master

        /// <summary>
        /// This function will allow to retrieve all family data from the master.
        /// </summary>
        /// <returns></returns>
        public static bool GetFamilyMaster(out List<FamilyTransactionModel> families)
        {
            // Null on every failure path, as in the server read.
            families = null;
            try
            {
                // Reads the master family table with no column or value to match on.
                GenericFilterModel filter_model = new GenericFilterModel(PartLibrarySQLQuery.FAMILY_MODEL_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, String.Empty, String.Empty);
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, filter_model);
                // Uses MasterConnection and LIB_LEVEL_MASTER, so the rows come from the master,
                // not from the server.
                REQSTATUSCONTENT<FamilyTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<FamilyTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    families = response.data;
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function will create a new family in the master.
        /// </summary>
        /// <param name="family"></param>
        /// <returns></returns>
        public static bool AddFamilyMaster(FamilyTransactionModel family)
        {
            try
            {
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, family);
                // Posts to the master add route; CreateDefaultUser calls this before any server
                // write.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/master/add_family/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function is to scan and see if this given software configured model family exists in the master or not.
        /// If not, add the family to the master
        /// </summary>
        /// <param name="families"></param>
        public static void AddFamilyMasterIfNotExists(List<string> families)
        {
            List<FamilyTransactionModel> db_families;
            // As in the server version, the master is read only for a non-empty list, and a failed
            // read turns the method into a no-op.
            if (families != null && families.Count > 0 && FamilyManager.GetFamilyMaster(out db_families))
            {
                foreach (string family in families)
                {
                    // Matching ignores case and skips null or empty names; with input ["A", "",
                    // "b"] and master rows ["a"], only "b" is added.
                    if (!String.IsNullOrEmpty(family) && !db_families.Exists(x => String.Equals(x.model_name, family, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // The result is ignored and the fetched list is not updated after each
                        // add.
                        FamilyManager.AddFamilyMaster(new FamilyTransactionModel(family, false));
                    }
                }
            }
        }

        /// <summary>
        /// This function will remove the given family in the master machine
        /// </summary>
        /// <param name="family"></param>
        /// <returns></returns>
        public static bool RemoveFamilyMaster(FamilyTransactionModel family)
        {
            try
            {
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, family);
                // Posts the family to the master remove route; the server copy, if any, is
                // untouched.
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/master/remove_family/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        #endregion

        #region family library linkage

        /// <summary>
        /// This function is to update multiple family library linkage to the master databse.
        /// </summary>
        /// <param name="linkages"></param>
        /// <returns></returns>
        public static bool UpdateFamilyLibraryLinkage(List<FamilyLibraryLinkageTransactionModel> linkages)
        {
            try
            {
                // Sends the whole list in one request, so one call covers any number of linkages.
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, linkages, false);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/master/update_family_library_linkage/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function is to update the specific family library linkage to the master database.
        /// </summary>
        /// <param name="linkage"></param>
        /// <returns></returns>
        public static bool UpdateFamilyLibraryLinkage(FamilyLibraryLinkageTransactionModel linkage)
        {
            try
            {
                // Wraps the single linkage in a one-element list so it can use the same route and
                // payload shape as the list overload.
                List<FamilyLibraryLinkageTransactionModel> list = new List<FamilyLibraryLinkageTransactionModel>();
                list.Add(linkage);
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, list, false);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/master/update_family_library_linkage/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function retrieve all family library linkages from the master.
        /// </summary>
        /// <param name="linkages"></param>
        /// <returns></returns>
        public static bool GetFamilyLibraryLinkage(out List<FamilyLibraryLinkageTransactionModel> linkages)
        {
            // Starts as an empty list rather than null, so a caller can iterate it even after a
            // failure; on success it is replaced by the response data.
            linkages = new List<FamilyLibraryLinkageTransactionModel>();
            try
            {
                GenericFilterModel filter_model = new GenericFilterModel(PartLibrarySQLQuery.FAMILY_LIBRARY_LINKAGES_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, String.Empty, String.Empty);
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, filter_model);
                REQSTATUSCONTENT<FamilyLibraryLinkageTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<FamilyLibraryLinkageTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    linkages = response.data;
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        #endregion

        #region auto assign family settings

        /// <summary>
        /// This function is to update the auto assign default family settings to the master database.
        /// </summary>
        /// <param name="is_enabled"></param>
        /// <returns></returns>
        public static bool UpdateAutoAssignFamilySettings(bool is_enabled)
        {
            try
            {
                // Builds a one-key JSON object such as {"is_enabled": true}, the same key that
                // GetAutoAssignFamilySetting reads back.
                JObject model = WebRequestManager.CreateNewJsonObject(new List<KeyValuePair<string, object>>() {
                    new KeyValuePair<string, object>("is_enabled", is_enabled)
                });
                // The JSON object is the payload and is sent to the master only.
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, model);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/master/update_auto_assign_family/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function is to retrieve the auto assign settings from the master.
        /// </summary>
        /// <param name="is_enabled"></param>
        /// <returns></returns>
        public static bool GetAutoAssignFamilySetting(out bool is_enabled)
        {
            // Defaults to false, so every failed or empty read leaves the setting reported as
            // disabled.
            is_enabled = false;
            try
            {
                GenericFilterModel filter_model = new GenericFilterModel(PartLibrarySQLQuery.FAMILY_AUTO_ASSIGN_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, String.Empty, String.Empty);
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, filter_model);
                REQSTATUSCONTENT<JObject> response = WebRequestManager.Instance.EXECUTE_REQUEST<JObject>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", req_model, WebRequestManager.Default_Timeout, true).Result;
                // Only a successful response with at least one row is parsed; success with zero
                // rows returns false without logging.
                if (response.status == RequestStatusCode.Success && response.data.Count > 0)
                {
                    // Only the first row is read, and any further rows are ignored.
                    JToken token = response.data.First().SelectToken("is_enabled");
                    if (token != null)
                    {
                        // The explicit cast throws if the token cannot convert to a boolean; the
                        // catch then logs it and returns false, leaving is_enabled false.
                        is_enabled = (Boolean)token;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (response.status != RequestStatusCode.Success)
                {
                    GeneralLog.WriteVLibraryExceptionLog(response.message);
                }
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        #endregion

        #region helper_function

        /// <summary>
        /// This function will retrieve the assigned family based on the given DAT name.
        /// </summary>
        /// <param name="dat_name"></param>
        /// <param name="family"></param>
        /// <returns></returns>
        public static bool GetAssignedFamilyBasedOnDAT(string dat_name, out FamilyTransactionModel family)
        {
            family = null;
            try
            {
                // Filters the linkage table where the library_name column equals dat_name, using
                // string comparison.
                GenericFilterModel filter_model = new GenericFilterModel(PartLibrarySQLQuery.FAMILY_LIBRARY_LINKAGES_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "library_name", dat_name);
                GenericRequestModel req_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_MASTER, filter_model);
                REQSTATUSCONTENT<FamilyTransactionModel> response = WebRequestManager.Instance.EXECUTE_REQUEST<FamilyTransactionModel>(VLibraryManager.Instance.Connections_Config.MasterConnection.GetHttpBaseUrl(), "/general/all/get_data/", req_model, WebRequestManager.Default_Timeout, true).Result;
                if (response.status == RequestStatusCode.Success)
                {
                    // With no matching row, family stays null but the method still returns true,
                    // so true means the request worked, not that a family was found.
                    family = response.data.FirstOrDefault();
                    return true;
                }
                GeneralLog.WriteVLibraryExceptionLog(response.message);
                return false;
            }
            catch (Exception e)
            {
                GeneralLog.WriteVLibraryExceptionLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// This function will retrieve the assigned family based on the given program name.
        /// </summary>
        /// <param name="program"></param>
        /// <param name="model_family"></param>
        /// <returns></returns>
        public static bool GetAssignedFamilyBasedOnProgram(string program, out FamilyTransactionModel model_family)
        {
            model_family = null;
            // A null, empty or whitespace program returns false at once, with no database lookup
            // or request.
            if (String.IsNullOrWhiteSpace(program))
            {
                return false;
            }
            // Resolves the program to its linked database name through the V510 database
            // singleton.
            string dat_name = V510Database.Instance.GetShortLinkedDatabase(program);
            if (!String.IsNullOrWhiteSpace(dat_name))
            {
                // The lookup's own result is not checked, so true is returned whenever a DAT name
                // was resolved, even if model_family ends up null.
                GetAssignedFamilyBasedOnDAT(dat_name, out model_family);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the linkage for a library path in the caller's list. It returns a clone of an
        /// existing entry or, when auto-assign is on, a new default-family entry added to the list,
        /// and it sets need_to_update_linkage only in the second case.
        /// </summary>
        public static FamilyLibraryLinkageTransactionModel RetrieveFamily(string dat_path, ref List<FamilyLibraryLinkageTransactionModel> linkages, bool is_auto_assign_family_enabled, out bool need_to_update_linkage)
        {
            need_to_update_linkage = false;

            FamilyLibraryLinkageTransactionModel linkage = null;
            if (!String.IsNullOrWhiteSpace(dat_path))
            {
                // Takes the last segment of the directory; for "C:\Lib\ABC\board.lib" the
                // directory "C:\Lib\ABC" splits into ["C:", "Lib", "ABC"], giving "ABC".
                string dir_name = Path.GetDirectoryName(dat_path).Split(new string[] { "\\", "//", "/" }, System.StringSplitOptions.None).Last();
                // The extension is always replaced, so the example becomes "ABC/board.dat"
                // whatever the file's real extension.
                string dat_name = dir_name + "/" + Path.GetFileNameWithoutExtension(dat_path) + ".dat";
                // Matching uses ==, so it is exact and case-sensitive, unlike the case-insensitive
                // family name checks above.
                FamilyLibraryLinkageTransactionModel exist_linkage = linkages.Find(x => x.library_name == dat_name);
                if (exist_linkage != null)
                {
                    // A clone is returned so that changes the caller makes do not alter the entry
                    // held in the list.
                    linkage = exist_linkage.Clone();   
                }
                else if(is_auto_assign_family_enabled)
                {
                    // Signals that the list now holds an entry that this method has not sent
                    // anywhere.
                    need_to_update_linkage = true;
                    linkage = new FamilyLibraryLinkageTransactionModel(DEFAULT_FAMILY, dat_name);
                    // The instance added to the list is the one returned, so later changes to the
                    // returned object also show in the list.
                    linkages.Add(linkage);
                }
            }
            // Null when the path is blank, or when no entry matched and auto-assign is off.
            return linkage;
        }

        /// <summary>
        /// This function will retrieve the family of the program via the MPN list that store within V510 database
        /// </summary>
        /// <param name="dat_path"></param>
        /// <param name="program_name"></param>
        /// <param name="linkages"></param>
        /// <param name="is_auto_assign_family_enabled"></param>
        /// <param name="need_to_update_linkage"></param>
        /// <returns></returns>
        public static FamilyLibraryLinkageTransactionModel RetrieveFamilyViaMPN(string dat_path, string program_name, ref List<FamilyLibraryLinkageTransactionModel> linkages, bool is_auto_assign_family_enabled, out bool need_to_update_linkage)
        {
            // Stays false unless a new linkage is both auto-assigned and backed by a related part
            // number file.
            need_to_update_linkage = false;

            FamilyLibraryLinkageTransactionModel linkage = null;
            if (!String.IsNullOrWhiteSpace(dat_path))
            {
                // Builds the same directory/name.dat key as RetrieveFamily, for example
                // "ABC/board.dat".
                string dir_name = Path.GetDirectoryName(dat_path).Split(new string[] { "\\", "//", "/" }, System.StringSplitOptions.None).Last();
                string dat_name = dir_name + "/" + Path.GetFileNameWithoutExtension(dat_path) + ".dat";

                // --> determine whether this DAT/LIB has a related PN or not
                bool has_related_pn = false;
                // Without a program name, every board that uses this database is checked instead
                // of a single program.
                if (String.IsNullOrEmpty(program_name))
                {
                    List<string> board_names = new List<string>();
                    // Fills board_names from the V510 machine's database for the given dat_name;
                    // an empty list leaves has_related_pn false.
                    RalbeRex.Application.V510Machine.Instance.GetV510ComWrapper().Database().GetBoardNameBasedOnDatabase(dat_name, ref board_names);
                    // True if any board has a "<board>.empn" file in the CAD folder; boards ["B1",
                    // "B2"] with only "B2.empn" present give true.
                    has_related_pn = board_names.Exists(x =>
                    {
                        return File.Exists(Path.Combine(V510General.FULL_CAD_PATH, x + ".empn"));
                    });
                }
                else
                {
                    // With a program name, only "<program_name>.empn" in the CAD folder is
                    // checked.
                    has_related_pn = File.Exists(Path.Combine(V510General.FULL_CAD_PATH, program_name + ".empn"));
                }
                //--> determine whether this DAT/LIB has a related PN or not

                FamilyLibraryLinkageTransactionModel exist_linkage = linkages.Find(x => x.library_name == dat_name);
                if (exist_linkage != null)
                {
                    if (has_related_pn)
                    {
                        // As in RetrieveFamily, an existing entry is returned as a clone.
                        linkage = exist_linkage.Clone();
                    }
                    else
                    {
                        // An existing entry with no related part number file is removed from the
                        // caller's list, null is returned and need_to_update_linkage stays false,
                        // so the change is visible only through the list.
                        linkages.Remove(exist_linkage);
                    }
                }
                else if (is_auto_assign_family_enabled)
                {
                    // Auto-assign applies only when a related part number file exists; otherwise
                    // nothing is added and null is returned.
                    if (has_related_pn)
                    {
                        need_to_update_linkage = true;
                        linkage = new FamilyLibraryLinkageTransactionModel(DEFAULT_FAMILY, dat_name);
                        // The new default-family entry is added to the caller's list and returned
                        // as the same instance.
                        linkages.Add(linkage);
                    }
                }
            }
            // Null when the path is blank, when an existing entry was removed, or when no entry
            // could be created.
            return linkage;
        }
        #endregion
    }
}
