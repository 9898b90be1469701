/*
 * Checks the Account singleton against the Windows registry. Saved users and roles are read back,
 * the access configuration is stored encrypted and reloaded, and sync switches follow the last
 * user's privileges. The tests write real registry values and share the Account and
 * WebRequestManager singletons, so they run one at a time.
 */
using System;
using Microsoft.Win32;
using RalbeRex.Application.Enum;
using RalbeRex.UserManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.UserManager
{
    [Collection("process-wide state")]
    public class AccountTests
    {
        [Fact]
        public void SavedUserIsReadBackFromTheRegistry()
        {
            // A random suffix keeps this user apart from users left in the registry by earlier
            // runs.
            string user = "tester_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Account.Instance.SaveCredentialsIntoRegistry(user, "s3cret", UserRole.Engineer);

            Account.Instance.ReadUsers();

            Assert.Contains(user, Account.Instance.GetUserList());
            Assert.Equal("s3cret", Account.Instance.GetDecryptedUserPassword(user));
            Assert.Equal(UserRole.Engineer, Account.Instance.Users[user].role);
            Assert.Equal(UserRole.Engineer, Account.GetUserRoleFromRegistry(user));

            // Saving without a role changes the password but keeps the role already stored.
            Account.Instance.SaveCredentialsIntoRegistry(user, "n3w");
            Assert.Equal("n3w", Account.Instance.GetDecryptedUserPassword(user));
            Assert.Equal(UserRole.Engineer, Account.Instance.Users[user].role);
        }

        [Fact]
        public void AccessConfigurationIsKeptEncrypted_AndV510GetsBothRightsWhenNobodyHasThem()
        {
            Account.Instance.SaveCredentialsIntoRegistry("v510", "pw", UserRole.Engineer);
            Account.Instance.SaveCredentialsIntoRegistry("lib_user", "pw", UserRole.Technician);
            Account.Instance.ReadUsers();
            Account.Instance.Users["lib_user"].UserAccessConfig.EnableGoldenLibraryBuilder = true;
            foreach (var u in Account.Instance.Users.Values)
            {
                // Every user other than lib_user and v510 loses the configure right, and v510
                // loses it below, so it is then held by no user.
                if (u.username != "lib_user" && u.username != "v510")
                {
                    u.UserAccessConfig.EnableConfigureUser = false;
                }
            }
            // v510 is saved with both rights off. After the reload it must have both again, which
            // is what the test name sets out for the case where no user holds them.
            Account.Instance.Users["v510"].UserAccessConfig.EnableConfigureUser = false;
            Account.Instance.Users["v510"].UserAccessConfig.EnableGoldenLibraryBuilder = false;
            Account.Instance.WriteUserAccessConfiguration();

            string stored;
            Assert.True(RegistryManager.ReadBaseValue(RegistryManager.REG_JETPOWER_PATH, "UsersAccessControl", out stored));
            // The stored value must not show user names as plain text.
            Assert.DoesNotContain("lib_user", stored);

            Account.Instance.ReadUsers();
            // lib_user's builder right survives the write and the reload, and its configure right
            // stays off.
            Assert.True(Account.Instance.Users["lib_user"].UserAccessConfig.EnableGoldenLibraryBuilder);
            Assert.False(Account.Instance.Users["lib_user"].UserAccessConfig.EnableConfigureUser);
            Assert.True(Account.Instance.Users["v510"].UserAccessConfig.EnableConfigureUser);
            Assert.True(Account.Instance.Users["v510"].UserAccessConfig.EnableGoldenLibraryBuilder);
        }
        [Fact]
        public void SyncSwitchesNeedTheLastUsersPrivileges()
        {
            Account.Instance.SaveCredentialsIntoRegistry("sync_user", "pw", UserRole.Engineer);
            // SetLastUser makes sync_user the current user and also the WebRequestManager
            // requestor, as checked below.
            Account.Instance.SetLastUser("sync_user");
            var settings = new AutoSyncTransactionModel { program_send_broadcast = true, part_auto_sync_to_local = true };
            // A newly saved user has no privileges yet, so a switch that is set still reads as not
            // allowed.
            Assert.False(settings.IsAllowProgramSendBroadcast());

            // Each switch needs its own privilege. Sync2PartOCVCloudDownload allows part sync,
            // while the privileges given here still leave broadcast not allowed.
            Account.Instance.GetCurrentUser().access_privilege = new AccessPrivilegeViewModel { permission = { AccessPrivilegeMode.ManagerMode, AccessPrivilegeMode.Sync2PartOCVCloudDownload } };
            Assert.True(settings.IsAllowPartAutoSync2Local());
            Assert.False(settings.IsAllowProgramSendBroadcast());
            Assert.Equal("sync_user", WebRequestManager.Instance.Requestor);

            // Switching to an unknown last user takes the privileges away again.
            Account.Instance.SetLastUser("nobody_" + Guid.NewGuid().ToString("N"));
            Assert.False(settings.IsAllowPartAutoSync2Local());
        }
    }
}
