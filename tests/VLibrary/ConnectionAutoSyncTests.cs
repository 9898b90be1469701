/*
 * Runs the master and server connections against the test server fixture. It checks that both
 * connect, that opening at server level fetches the auto-sync settings and the current user's
 * access privilege, and that a new package and OCV model created on the server reach the connected
 * client. Opening, closing and broadcasts take effect asynchronously, so each check polls with
 * WaitFor. The current user is set to SuperAdmin before connecting, and the privilege checks are
 * made on that user. Connections are closed in finally blocks so that later tests start
 * disconnected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using RalbeRex.Application.Enum;
using RalbeRex.Library;
using RalbeRex.UserManager;
using RalbeRex.VLibrary;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    public class ConnectionAutoSyncTests : IClassFixture<VLibraryServerFixture>
    {
        private readonly VLibraryServerFixture _fixture;

        public ConnectionAutoSyncTests(VLibraryServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Polls every 20 ms for about 5 seconds and returns false on timeout, so the caller's
        /// Assert.True fails instead of hanging. The deadline comes from DateTime.Now, so a clock
        /// change during the wait alters its length.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Starts the connection and waits until it is open and its open has fetched the auto-sync
        /// settings and the current user's privilege (server level).
        /// </summary>
        private static void Connect(VLibraryConnection connection, bool is_server_level)
        {
            // The settings reference is saved and the privilege is cleared, so the wait below can
            // succeed only after this open has set both again, not on state left by an earlier
            // connection.
            UserViewModel user = Account.Instance.GetCurrentUser();
            AutoSyncTransactionModel settings_before = VLibraryManager.Instance.Auto_Sync_Settings;
            user.access_privilege = null;
            // StartConnection's task is waited on, but being connected is still polled afterwards.
            connection.StartConnection().Wait();
            // The master level waits only for IsConnected. The server level also needs a privilege
            // and a settings value that differs (by !=) from the one held before.
            Assert.True(WaitFor(() => connection.IsConnected() && (!is_server_level
                || user.access_privilege != null && VLibraryManager.Instance.Auto_Sync_Settings != settings_before)));
        }

        [Fact]
        public void BothLevelsConnectAndTheServerLevelFetchesSyncSettingsAndUserPrivilege()
        {
            Account.Instance.SetLastUser("SuperAdmin");
            // These are the settings the server connection is expected to fetch.
            // program_accept_broadcast is left unset and is asserted false below.
            Assert.True(AutoSyncManager.UpdateAutoSyncSettings(new AutoSyncTransactionModel { ocv_accept_broadcast = true }));
            VLibraryConnections connections = VLibraryManager.Instance.Connections_Config;
            try
            {
                Connect(connections.MasterConnection, false);
                Connect(connections.ServerConnection, true);
            }
            finally
            {
                connections.MasterConnection.CloseConnection();
                connections.ServerConnection.CloseConnection();
            }

            // Closing is also asynchronous, so the disconnect is polled before the fetched state
            // is checked.
            Assert.True(WaitFor(() => !connections.MasterConnection.IsConnected() && !connections.ServerConnection.IsConnected()));
            Assert.True(VLibraryManager.Instance.Auto_Sync_Settings.ocv_accept_broadcast);
            Assert.False(VLibraryManager.Instance.Auto_Sync_Settings.program_accept_broadcast);
            AccessPrivilegeViewModel privilege = Account.Instance.GetCurrentUser().access_privilege;
            // SuperAdmin is expected to hold the Admin level, which allows
            // Sync2PartOCVCloudDownload.
            Assert.Equal("Admin", privilege.access_level);
            Assert.True(privilege.IsPermissionAllow(AccessPrivilegeMode.Sync2PartOCVCloudDownload));
        }

        [Fact]
        public void PackageAndOcvModelCreatedOnTheServerReachTheConnectedClient()
        {
            Account.Instance.SetLastUser("SuperAdmin");
            // Program and OCV broadcasts plus OCV auto-sync to local are all turned on before
            // connecting, and the package and OCV model below are then expected to reach this
            // client.
            Assert.True(AutoSyncManager.UpdateAutoSyncSettings(new AutoSyncTransactionModel { program_accept_broadcast = true, ocv_accept_broadcast = true, ocv_auto_sync_to_local = true }));
            // This machine's master settings (not MPN mode) choose the by-family OCV reads and cache folder.
            Assert.True(GeneralManager.UpdateGeneralSettings(new GeneralSettings()));
            // Loads the master settings just written into VLibraryManager before the connection
            // opens.
            Assert.True(VLibraryManager.Instance.RetrieveGeneralSettings());
            VLibraryConnection connection = VLibraryManager.Instance.Connections_Config.ServerConnection;
            try
            {
                Connect(connection, true);

                PackageTransactionModel package = ProgramLibraryTests._Package("board", "lib", 1, ProgramFeatureMode.Program);
                List<FeatureTransactionModel> files;
                // The upload on the server should put a PACKAGE entry for this package uuid into
                // the client's Auto_Sync_Program_Data. The two empty strings fill the tuple's last
                // items.
                ProgramLibraryTests._UploadPackage(package, 100, out files);
                Assert.True(WaitFor(() => VLibraryManager.Instance.Auto_Sync_Program_Data.Contains(Tuple.Create(ProgramAutoAsyncMode.PACKAGE, package.package_uuid, "", ""))));

                string ocv_file = Path.Combine(_fixture.Folder, "OCV1.ocv3l");
                File.WriteAllText(ocv_file, "model");
                var models = new List<LibraryViewModel> { new LibraryViewModel { model_name = "OCV1", model_family = "Caps",
                    model_data = new List<ModelDataViewModel> { new ModelDataViewModel { model_content = ocv_file } } } };
                string request_id = GenericRequestModel.GenerateRequestID();
                List<LibraryViewModel> incomplete;
                // OCV upload runs in three steps under one request id: zip the family package,
                // create the models, then upload the family file.
                Assert.True(OCVManager.CreateZipOCVFamilyPackage(request_id, "Caps", models, false, out incomplete));
                Assert.True(OCVManager.CreateCloud(models, request_id, 1, 1));
                Assert.True(OCVManager.CreateFileCloud("Caps", request_id, 1, 1));
                // The family "Caps" is expected to be cached under the upper-cased folder "CAPS".
                string cached = Path.Combine(_fixture.Folder, OCVManager.ocv_cache_folder, "CAPS", "OCV1.ocv3l");
                // The wait also requires that the auto-sync process has stopped, so the copy is
                // complete before its content is compared.
                Assert.True(WaitFor(() => File.Exists(cached) && !connection.IsRunningAutoSyncProcess));
                Assert.Equal("model", File.ReadAllText(cached));
            }
            finally
            {
                connection.CloseConnection();
            }
        }
    }
}
