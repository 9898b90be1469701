/*
 * Holds the auto-sync and broadcast switches for parts, OCV and programs. Each IsAllow method
 * combines its switch with a privilege check on the current user. A switch on its own is not
 * enough: a method returns true only when the flag is set and the signed-in user's access
 * privilege grants the listed modes. The accept-broadcast flags, OCV mapping and confirmation
 * prompt have no gated accessor here and are read directly. The constructor starts every switch
 * off.
 */
using RalbeRex.UserManager;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class AutoSyncTransactionModel
    {
        public bool part_auto_sync_to_cloud { get; set; }
        public bool part_auto_sync_to_local { get; set; }
        public bool part_send_broadcast { get; set; }
        public bool part_accept_broadcast { get; set; }

        public bool ocv_auto_sync_to_cloud { get; set; }
        public bool ocv_auto_sync_to_local { get; set; }
        public bool ocv_send_broadcast { get; set; }
        public bool ocv_accept_broadcast { get; set; }
        public bool ocv_map_when_reload_program { get; set; }

        public bool program_send_broadcast { get; set; }
        public bool program_accept_broadcast { get; set; }
        public bool prompt_confirmation_dialog { get; set; }

        #region Access Privilege

        /// <summary>
        /// Returns false when no user is signed in or the user has no privilege object, so every
        /// gated check below fails without a user.
        /// </summary>
        public bool HasPrivilege(AccessPrivilegeMode privilege)
        {
            var current_user = Account.Instance.GetCurrentUser();
            if (current_user != null && current_user.access_privilege != null){    
                return current_user.access_privilege.IsPermissionAllow(privilege);
            }
            return false;
        }

        /// <summary>
        /// Sending a broadcast needs both ManagerMode and AutoSyncManager. Example: with the flag
        /// on and only ManagerMode granted, the result is false. With the flag off, &amp;&amp;
        /// stops before any user lookup.
        /// </summary>
        public bool IsAllowProgramSendBroadcast()
        {
            return this.program_send_broadcast && this.HasPrivilege(AccessPrivilegeMode.ManagerMode) && this.HasPrivilege(AccessPrivilegeMode.AutoSyncManager);
        }

        /// <summary>
        /// Part and OCV downloads share the Sync2PartOCVCloudDownload privilege, and uploads share
        /// Sync2PartOCVCloudUpload.
        /// </summary>
        public bool IsAllowPartAutoSync2Local()
        {
            return this.part_auto_sync_to_local && this.HasPrivilege(AccessPrivilegeMode.Sync2PartOCVCloudDownload);
        }
        public bool IsAllowPartAutoSync2Cloud()
        {
            return this.part_auto_sync_to_cloud && this.HasPrivilege(AccessPrivilegeMode.Sync2PartOCVCloudUpload);
        }
        public bool IsAllowPartSendBroadcast()
        {
            return this.part_send_broadcast && this.HasPrivilege(AccessPrivilegeMode.ManagerMode) && this.HasPrivilege(AccessPrivilegeMode.AutoSyncManager);
        }

        public bool IsAllowOCVAutoSync2Local()
        {
            return this.ocv_auto_sync_to_local && this.HasPrivilege(AccessPrivilegeMode.Sync2PartOCVCloudDownload);
        }
        public bool IsAllowOCVAutoSync2Cloud()
        {
            return this.ocv_auto_sync_to_cloud && this.HasPrivilege(AccessPrivilegeMode.Sync2PartOCVCloudUpload);
        }
        public bool IsAllowOCVSendBroadcast()
        {
            return this.ocv_send_broadcast && this.HasPrivilege(AccessPrivilegeMode.ManagerMode) && this.HasPrivilege(AccessPrivilegeMode.AutoSyncManager);
        }
        #endregion

        #region Constructor
        public AutoSyncTransactionModel()
        {
            this.part_auto_sync_to_cloud    = false;
            this.part_auto_sync_to_local    = false;
            this.part_send_broadcast        = false;
            this.part_accept_broadcast      = false;

            this.ocv_auto_sync_to_cloud     = false;
            this.ocv_auto_sync_to_local     = false;
            this.ocv_send_broadcast         = false;
            this.ocv_accept_broadcast       = false;
            this.ocv_map_when_reload_program= false;

            this.program_send_broadcast     = false;
            this.program_accept_broadcast   = false;

            this.prompt_confirmation_dialog = false;
        }
        #endregion
    }
}
