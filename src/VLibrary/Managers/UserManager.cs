/*
 * Reads and writes user privileges and access levels on the server configured in VLibraryManager.
 * Each method builds a filter or JSON payload, wraps it in a GenericRequestModel, blocks on
 * WebRequestManager for the result, and reports success as a bool, logging any exception. Reads go
 * through "/general/all/get_data/" against the authorization or user-privilege table, and writes
 * post to "/general/server/..." endpoints. CreateUserIfNotExistInServer chains these: it loads
 * every user privilege and looks for the current requestor. If none is found, it creates that user
 * under the default access level, first creating an "Admin" default when none exists. The class
 * keeps no fields, so calls share no state.
 */
using RalbeRex.SQLManager;
using RalbeRex.UserManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.VLibrary.Managers
{
    public static class UserManager
    {
        /// <summary>
        /// Returns true when the requestor already has a privilege record or a new one was saved.
        /// user stays null when creating the Admin default fails, and is the unsaved model when
        /// UpdateUserPrivilege fails. need_to_update_if_needed only controls whether a newly made
        /// Admin level is written to the server.
        /// </summary>
        public static bool CreateUserIfNotExistInServer(out UserPrivilegeViewModel user, bool need_to_update_if_needed)
        {
            // The lambda below captures these two locals, so what it assigns is what the method
            // reports after it runs.
            bool is_created = false;
            UserPrivilegeViewModel current_user = null;
            Action createUser = () =>
            {
                AccessPrivilegeViewModel access_level = null;

                // On failure the out value is an empty model, which the next step replaces with an
                // in-memory Admin level granted both flags.
                if (!RetrieveDefaultAccessLevel(out access_level)) //create one here, default Admin access level if there is no access level defined
                {
                    access_level = new AccessPrivilegeViewModel("Admin", true, true);

                    // When false, the Admin level is never stored, yet the user is still saved
                    // with it attached.
                    if (need_to_update_if_needed)
                    {
                        // || short-circuits, so the level is only marked default after it was
                        // stored; either failure leaves current_user null.
                        if (!UpdateAccessLevel(access_level) || !SetDefaultAccessLevel(access_level) /*fail to set default access level*/ )
                        {
                            is_created = false;
                            return;
                        }
                    }
                }

                current_user = new UserPrivilegeViewModel(WebRequestManager.Instance.Requestor, access_level);

                if (UpdateUserPrivilege(current_user))
                {
                    is_created = true;
                }
            };

            List<UserPrivilegeViewModel> privileges = new List<UserPrivilegeViewModel>();
            // False also comes back for an empty table, so the first user on a fresh server takes
            // the createUser path below.
            if (GetAllUserPrivilege(out privileges))
            {
                // Matches username exactly; with duplicate records, Find returns the first one.
                var found_privilege = privileges.Find(x => x.username == WebRequestManager.Instance.Requestor);
                if (found_privilege == null)
                {
                    createUser();
                }
                else
                {
                    current_user = found_privilege;
                    is_created = true;
                }
            }
            else
            {
                createUser();
            }

            user = current_user;
            return is_created;
        }

        public static bool RetrieveAccessLevel(string authorization_uuid, out AccessPrivilegeViewModel access_level)
        {
            // Gives callers a non-null empty model even when the lookup fails.
            access_level = new AccessPrivilegeViewModel();

            try
            {
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_AUTHORIZATION_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "uuid", authorization_uuid, string.Empty);
                GenericRequestModel all_system_level_request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter);
                // .Result blocks the calling thread; a faulted task throws here and is logged by
                // the catch.
                REQSTATUSCONTENT<AccessPrivilegeViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<AccessPrivilegeViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", all_system_level_request, WebRequestManager.Default_Timeout).Result;
                // An empty result counts as failure, the same as a bad status.
                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    // If several rows share the uuid, only the first is used.
                    access_level = result.data.First();
                    if (access_level.IsPermissionAllow(AccessPrivilegeMode.CompareServer)) //always temporarily remove check server comparison
                    {
                        access_level.permission.Remove(AccessPrivilegeMode.CompareServer);//always temporarily remove check server comparison
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }

        }

        public static bool RetrieveDefaultAccessLevel(out AccessPrivilegeViewModel default_access_level)
        {
            // Non-null empty model on failure, which CreateUserIfNotExistInServer then discards.
            default_access_level = new AccessPrivilegeViewModel();

            try
            {
                // Selects rows whose is_default bool column equals true.
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_AUTHORIZATION_TABLE_NAME, DBColumnType.column_bool, FilterMode.EQUALS, "is_default", "true", string.Empty);
                GenericRequestModel all_system_level_request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter);
                REQSTATUSCONTENT<AccessPrivilegeViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<AccessPrivilegeViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", all_system_level_request, WebRequestManager.Default_Timeout).Result;
                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    // If more than one row is flagged default, the first one returned wins.
                    default_access_level = result.data.First();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }

        }
        public static bool RetrieveAllAccessLevel(out List<AccessPrivilegeViewModel> all_access_level)
        {
            // Callers receive an empty list rather than null when the request fails.
            all_access_level = new List<AccessPrivilegeViewModel>();
            try
            {
                // No column or value is given, so the request carries no match condition on the
                // authorization table.
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_AUTHORIZATION_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, string.Empty, string.Empty, string.Empty);
                GenericRequestModel all_system_level_request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter);
                REQSTATUSCONTENT<AccessPrivilegeViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<AccessPrivilegeViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", all_system_level_request, WebRequestManager.Default_Timeout).Result;
                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    // The returned list is edited in place by the loop, so callers get the
                    // stripped permissions.
                    all_access_level = result.data;
                    foreach (var an_access_level in all_access_level)
                    {
                        if (an_access_level.IsPermissionAllow(AccessPrivilegeMode.CompareServer)) //always temporarily remove check server comparison
                        {
                            an_access_level.permission.Remove(AccessPrivilegeMode.CompareServer);  //always temporarily remove check server comparison
                        }
                    }
                    // True only when at least one access level came back.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }

        }

        public static bool UpdateAccessLevel(AccessPrivilegeViewModel privilege)
        {
            try
            {
                // Sends the uuid together with the full permission set and level name; the server
                // is addressed by uuid.
                List<KeyValuePair<string, object>> key_values = new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>("uuid", privilege.uuid), new KeyValuePair<string, object>("permission", privilege.permission), new KeyValuePair<string, object>("access_level", privilege.access_level) };
                JObject json_obj = WebRequestManager.CreateNewJsonObject(key_values);
                GenericRequestModel update_after_edit_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, json_obj);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/update_access_level/", update_after_edit_model, WebRequestManager.Default_Timeout).Result;
                return response.status == RequestStatusCode.Success;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        public static bool SetDefaultAccessLevel(AccessPrivilegeViewModel privilege)
        {
            try
            {
                // Only the uuid and an is_default flag of true are sent.
                List<KeyValuePair<string, object>> key_values = new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>("uuid", privilege.uuid), new KeyValuePair<string, object>("is_default", true) };
                JObject json_obj = WebRequestManager.CreateNewJsonObject(key_values);
                GenericRequestModel update_after_edit_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, json_obj);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/set_default_access_level/", update_after_edit_model, WebRequestManager.Default_Timeout).Result;
                return response.status == RequestStatusCode.Success;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        public static bool RemoveAccessLevel(AccessPrivilegeViewModel privilege)
        {
            try
            {
                // The uuid alone identifies the level to remove.
                List<KeyValuePair<string, object>> key_values = new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>("uuid", privilege.uuid)};
                JObject json_obj = WebRequestManager.CreateNewJsonObject(key_values);
                GenericRequestModel update_after_edit_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, json_obj);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/remove_access_level/", update_after_edit_model, WebRequestManager.Default_Timeout).Result;
                return response.status == RequestStatusCode.Success;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Makes one request for the user table, then one more per user to attach its access level.
        /// For example, 20 users means 21 round trips.
        /// </summary>
        public static bool GetAllUserPrivilege(out List<UserPrivilegeViewModel> users_privilege)
        {
            // Empty list on failure, and for an empty table, which also returns false.
            users_privilege = new List<UserPrivilegeViewModel>();
            try
            {
                GenericFilterModel filter = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_USER_PRIVILEGE_TABLE_NAME, DBColumnType.empty, FilterMode.EMPTY, string.Empty, string.Empty, string.Empty);
                GenericRequestModel all_system_private_request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter);
                REQSTATUSCONTENT<UserPrivilegeViewModel> result = WebRequestManager.Instance.EXECUTE_REQUEST<UserPrivilegeViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", all_system_private_request, WebRequestManager.Default_Timeout).Result;
                if (result.status == RequestStatusCode.Success && result.data.Count > 0)
                {
                    users_privilege = result.data;
                    foreach (var user_privilege in users_privilege)
                    {
                        GenericFilterModel filter2 = new GenericFilterModel(PartLibrarySQLQuery.CLOUD_AUTHORIZATION_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "uuid", user_privilege.authorization_uuid, string.Empty);
                        GenericRequestModel all_system_level_request2 = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, filter2);
                        REQSTATUSCONTENT<AccessPrivilegeViewModel> result2 = WebRequestManager.Instance.EXECUTE_REQUEST<AccessPrivilegeViewModel>(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/all/get_data/", all_system_level_request2, WebRequestManager.Default_Timeout).Result;
                        // If this lookup fails or finds nothing, the user's privilege is left as
                        // the first query returned it. Unlike RetrieveAccessLevel, CompareServer
                        // is not removed here.
                        if (result2.status == RequestStatusCode.Success && result2.data.Count > 0)
                        {
                            user_privilege.privilege = result2.data.First();
                        }
                    }
                    // True even when some per-user lookups failed, as long as the user table
                    // itself was read.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }

        public static bool UpdateUserPrivilege(UserPrivilegeViewModel user_privilege_vm)
        {
            try
            {
                // The whole view model is the payload, including the privilege it carries.
                GenericRequestModel update_after_edit_model = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PROGRAM, GenericRequestModel.LIB_LEVEL_SERVER, user_privilege_vm);
                REQSTATUS response = WebRequestManager.Instance.EXECUTE_REQUEST(VLibraryManager.Instance.Connections_Config.ServerConnection.GetHttpBaseUrl(), "/general/server/update_user_privilege/", update_after_edit_model, WebRequestManager.Default_Timeout).Result;
                return response.status == RequestStatusCode.Success;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteVLibraryExceptionLog(ex.ToString());
                return false;
            }
        }
    }
}
