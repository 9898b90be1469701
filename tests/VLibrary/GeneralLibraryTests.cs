/*
 * Round-trips the general library data through the test server fixture. This covers auto-sync
 * settings and the sync program list, MPN/CPN linkages and MPN-linked programs, cloud and master
 * general settings, email subscribers, request cancellation, access levels with server users, and
 * algo tracker history. Most tests write, read back and compare. Several serialize both sides to
 * JSON, so every field is compared and not only the ones set. The user test changes Account's last
 * user and puts it back in finally, since Account is shared with other tests.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RalbeRex.ConflictManager;
using RalbeRex.UserManager;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;
using ServerUserManager = RalbeRex.VLibrary.Managers.UserManager;

namespace RalbeRex.Tests.VLibrary
{
    public class GeneralLibraryTests : IClassFixture<VLibraryServerFixture>
    {
        [Fact]
        public void AutoSyncSettingsAndSyncProgramListAreWrittenAndReadBack()
        {
            // Only three flags are set. The JSON comparison below also requires every other field
            // to come back at its default.
            var settings = new AutoSyncTransactionModel { part_auto_sync_to_cloud = true, ocv_map_when_reload_program = true, program_send_broadcast = true };
            Assert.True(AutoSyncManager.UpdateAutoSyncSettings(settings));
            AutoSyncTransactionModel read;
            Assert.True(AutoSyncManager.RetrieveAutoSyncSettings(out read));
            Assert.Equal(JsonConvert.SerializeObject(settings), JsonConvert.SerializeObject(read));

            Assert.True(AutoSyncManager.UpdateSyncProgram(new List<AutoSyncProgramTransactionModel> {
                new AutoSyncProgramTransactionModel { program_name = "board_a" }, new AutoSyncProgramTransactionModel { program_name = "board_b" } }));
            List<AutoSyncProgramTransactionModel> programs;
            Assert.True(AutoSyncManager.RetrieveSyncProgramList(out programs));
            // The programs are expected back in the order written.
            Assert.Equal(new[] { "board_a", "board_b" }, programs.Select(x => x.program_name));
        }

        [Fact]
        public void MpnCpnLinkagesAndMpnLinkedProgramsAreWrittenAndReadBack()
        {
            var linkages = new List<MpnLinkageTransactionModel> {
                new MpnLinkageTransactionModel { cpn = "CPN1", mpn = "MPN1", vendor_name = "Vendor", description = "10k" },
                new MpnLinkageTransactionModel { cpn = "CPN2", mpn = "MPN2" } };
            Assert.True(MpnManager.UpdateCloudMpnCpnLinkages(linkages));
            List<MpnLinkageTransactionModel> read;
            Assert.True(MpnManager.GetCloudMpnCpnLinkages(out read));
            // The second linkage leaves vendor_name and description unset, and the JSON comparison
            // requires them to come back unset too.
            Assert.Equal(JsonConvert.SerializeObject(linkages), JsonConvert.SerializeObject(read));

            Assert.True(MpnManager.AddMpnLinkedProgram(new MpnLinkedProgramTransactionModel("board_a")));
            List<MpnLinkedProgramTransactionModel> programs;
            Assert.True(MpnManager.GetMpnLinkedPrograms(out programs));
            Assert.Equal(new[] { "board_a" }, programs.Select(x => x.program_name));
        }

        [Fact]
        public void ServerAndMasterSettingsAndEmailSubscribersAreWrittenAndReadBack()
        {
            // Each key names a flag of CloudGeneralSettings. The read back is compared as an array
            // of the four flags in the same order.
            Assert.True(GeneralManager.UpdateCloudGeneralSettings(new Dictionary<string, bool> {
                { "email_show_part_change", false }, { "email_show_ocv_change", true }, { "email_show_new", false }, { "email_show_modify", true } }));
            CloudGeneralSettings cloud_settings;
            Assert.True(GeneralManager.RetrieveCloudGeneralSetting(out cloud_settings));
            Assert.Equal(new[] { false, true, false, true }, new[] { cloud_settings.email_show_part_change, cloud_settings.email_show_ocv_change, cloud_settings.email_show_new, cloud_settings.email_show_modify });

            // Only is_assigned_by_mpn_turned_on is checked after the read.
            Assert.True(GeneralManager.UpdateGeneralSettings(new GeneralSettings { is_assigned_by_mpn_turned_on = true }));
            GeneralSettings master_settings;
            Assert.True(GeneralManager.RetrieveGeneralSettings(out master_settings));
            Assert.True(master_settings.is_assigned_by_mpn_turned_on);

            Assert.True(GeneralManager.UpdateNotificationSubscriber(new List<EmailTransactionModel> {
                new EmailTransactionModel { email_address = "qa@example.com" }, new EmailTransactionModel { email_address = "line1@example.com" } }));
            List<EmailTransactionModel> emails;
            Assert.True(GeneralManager.GetEmailSubscribers(out emails));
            // Subscribers are expected back in the order written.
            Assert.Equal(new[] { "qa@example.com", "line1@example.com" }, emails.Select(x => x.email_address));
        }

        [Fact]
        public void RequestIsCancelledAtEitherLevel()
        {
            string request_id = GenericRequestModel.GenerateRequestID();
            // The id was never used for a request, yet cancelling it at each level is expected to
            // succeed.
            Assert.True(GeneralManager.CancelRequest(request_id, true));
            Assert.True(GeneralManager.CancelRequest(request_id, false));
        }

        [Fact]
        public void ServerUsersGetTheDefaultAccessLevelAndLevelsAreUpdatedAndRemoved()
        {
            // Saved so the finally block can restore the shared last user.
            string last_user = Account.Instance.LastUser;
            try
            {
                // With no access level on the server, the first user creates a default Admin one.
                Account.Instance.SetLastUser("SuperAdmin");
                UserPrivilegeViewModel admin_user;
                Assert.True(ServerUserManager.CreateUserIfNotExistInServer(out admin_user, true));
                AccessPrivilegeViewModel default_level;
                Assert.True(ServerUserManager.RetrieveDefaultAccessLevel(out default_level));
                Assert.Equal("Admin", default_level.access_level);
                // The new user's authorization_uuid is the default level's uuid, which is how the
                // user is tied to that level.
                Assert.Equal(default_level.uuid, admin_user.authorization_uuid);

                var viewer = new AccessPrivilegeViewModel("Viewer", false, true);
                viewer.permission.AddRange(new[] { AccessPrivilegeMode.Download, AccessPrivilegeMode.CompareServer });
                // Viewer is given Download and CompareServer, but the read back below expects only
                // Download.
                Assert.True(ServerUserManager.UpdateAccessLevel(viewer));
                // Once Viewer is the default, a user created later ("operator") gets Viewer while
                // SuperAdmin keeps Admin, as the user list below shows.
                Assert.True(ServerUserManager.SetDefaultAccessLevel(viewer));
                AccessPrivilegeViewModel read;
                Assert.True(ServerUserManager.RetrieveAccessLevel(viewer.uuid, out read));
                Assert.Equal(AccessPrivilegeMode.Download, Assert.Single(read.permission));

                Account.Instance.SetLastUser("operator");
                UserPrivilegeViewModel operator_user;
                Assert.True(ServerUserManager.CreateUserIfNotExistInServer(out operator_user, true));
                List<UserPrivilegeViewModel> users;
                Assert.True(ServerUserManager.GetAllUserPrivilege(out users));
                Assert.Equal(new[] { "SuperAdmin:Admin", "operator:Viewer" }, users.Select(x => x.username + ":" + x.privilege.access_level));

                // Removing Viewer succeeds even though it is the default and assigned to operator,
                // and it leaves only Admin.
                Assert.True(ServerUserManager.RemoveAccessLevel(viewer));
                List<AccessPrivilegeViewModel> levels;
                Assert.True(ServerUserManager.RetrieveAllAccessLevel(out levels));
                Assert.Equal(new[] { "Admin" }, levels.Select(x => x.access_level));
            }
            finally
            {
                Account.Instance.SetLastUser(last_user);
            }
        }

        [Fact]
        public void AlgoTrackerHistoryIsAddedReadAndDeleted()
        {
            var difference = new GenericTypeConflictVM { Header = "R0402", ConflictName = "threshold" };
            // Two identical R0402 entries are stored as separate revisions, which is why the
            // filter below finds 2. All three entries share one difference object.
            Assert.True(AlgoTrackerManager.AddHistory(new List<AlgoTrackerHistoryTransactionModel> {
                new AlgoTrackerHistoryTransactionModel("R0402", "board.dat", difference, "SuperAdmin", "aoi-1", "v510"),
                new AlgoTrackerHistoryTransactionModel("R0402", "board.dat", difference, "SuperAdmin", "aoi-1", "v510"),
                new AlgoTrackerHistoryTransactionModel("C0603", "board.dat", difference, "SuperAdmin", "aoi-1", "v510") }));

            // The client names no table for the history; the filter uses the replacement's.
            var filters = new List<GenericFilterModel> { new GenericFilterModel("algo_tracker_history", DBColumnType.column_string, FilterMode.EQUALS, "device_type", "R0402") };
            List<AlgoTrackerHistoryTransactionModel> history;
            // Only the two R0402 entries match the device_type filter, and their
            // parameters_difference comes back deserialized.
            Assert.True(AlgoTrackerManager.GetHistory(filters, out history));
            Assert.Equal(2, history.Count);
            Assert.Equal("threshold", history[0].parameters_difference.ConflictName);

            // Deleting by revision removes only the first R0402 entry. The remaining one keeps its
            // own revision id.
            Assert.True(AlgoTrackerManager.DeleteHistory(new List<AlgoTrackerRemoveTransactionModel> {
                new AlgoTrackerRemoveTransactionModel(RemoveHistoryMode.By_Revision, "R0402", "board.dat", history[0].revision_id) }));
            List<AlgoTrackerHistoryTransactionModel> remaining;
            Assert.True(AlgoTrackerManager.GetHistory(filters, out remaining));
            Assert.Equal(new[] { history[1].revision_id }, remaining.Select(x => x.revision_id));
        }
    }
}
