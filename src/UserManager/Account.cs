/*
 * Keeps an in-memory copy of user accounts, read from registry subkeys under
 * RegistryManager.REG_USERS_PATH, together with per-user access flags stored as one encrypted
 * string, and writes changes back to both. One instance is created by a static field initializer.
 * Its constructor loads access flags, then users, then the last signed-in name. Passwords are
 * stored as bytes from GetEncryptedUserPasswordAsBytes, a running-sum byte encoding that
 * GetDecryptedUserPassword reverses. SaveCredentialsIntoRegistry and SetLastUser update registry
 * and memory together, while flag changes persist only when WriteUserAccessConfiguration is
 * called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using Microsoft.Win32;

namespace RalbeRex.UserManager
{
    public class Account
    {
        public string LastUser
        {
            get
            {
                return _lastUser;
            }
        }

        public Dictionary<string, UserViewModel> Users
        {
            get
            {
                return _users;
            }
        }

        /// <summary>
        /// Returns the one shared instance; the private constructor blocks other instances.
        /// </summary>
        public static Account Instance
        {
            get
            {
                return account;
            }
        }

        /// <summary>
        /// Collections are created before ReadUsers and ReadLastUser because both fill them.
        /// </summary>
        private Account()
        {
            this._lastUser = string.Empty;
            this._users = new Dictionary<string, UserViewModel>();
            this._usersAccessControl = new Dictionary<string, UserAccessConfig>();
            this.ReadUsers();
            this.ReadLastUser();
        }

        /// <summary>
        /// Updates memory, the LastUser registry value and the web request requestor name together.
        /// </summary>
        public void SetLastUser(string regLastUser)
        {
            _lastUser = regLastUser;

            RegistryManager.WriteValue(RegistryManager.REG_USERS_PATH, "LastUser", regLastUser);

            WebRequestManager.Instance.SetRequestorName(regLastUser);
        }

        public void ReadLastUser()
        {
            string value = string.Empty;
            // When the value cannot be read, _lastUser keeps its earlier value, which is empty
            // after construction.
            if (RegistryManager.ReadValue(RegistryManager.REG_USERS_PATH, "LastUser", out value))
            {
                _lastUser = value;
            }
        }

        public void ReadUsers()
        {
            bool enableConfigSettingProperly = false;
            // Flags must be loaded first because each user view model receives its flags when
            // built.
            ReadUserAccessConfiguration();

            // CreateSubKey opens the users key, creating it when absent.
            RegistryKey usersKey = Registry.LocalMachine.CreateSubKey(RegistryManager.REG_USERS_PATH);
            _users.Clear();

            if (usersKey != null)
            {
                // A missing SuperAdmin subkey is created with the Engineer role, and
                // SaveCredentialsIntoRegistry also adds it to _users.
                if (!usersKey.GetSubKeyNames().Contains("SuperAdmin"))
                {
                    SaveCredentialsIntoRegistry("SuperAdmin", "<SUPERADMIN_DEFAULT_PASSWORD>", UserRole.Engineer);
                }

                foreach (String subKeyName in usersKey.GetSubKeyNames())
                {
                    int accessLevel = 0;
                    string username = subKeyName;                   
                    byte[] password;

                    // Subkeys missing either AccessLevel or Password are skipped.
                    if (RegistryManager.ReadValue(RegistryManager.REG_USERS_PATH + "\\" + subKeyName, "AccessLevel", out accessLevel)
                        && RegistryManager.ReadValue(RegistryManager.REG_USERS_PATH + "\\" + subKeyName, "Password", out password))
                    {
                        UserViewModel UserVM;

                        if (_usersAccessControl.ContainsKey(username))
                        {
                            UserVM = new UserViewModel(username, password, (UserRole)accessLevel, _usersAccessControl[username]);

                            UserAccessConfig AccessControl = _usersAccessControl[username];

                            // Records whether any user with a nonzero access level can both
                            // configure users and use the golden library builder.
                            if (accessLevel != 0 && AccessControl.EnableConfigureUser && AccessControl.EnableGoldenLibraryBuilder)
                            {
                                enableConfigSettingProperly = true;
                            }
                        }
                        else
                        {
                            UserVM = new UserViewModel(username, password, (UserRole)accessLevel);
                        }

                        // The guard avoids a duplicate-key exception for SuperAdmin, which may
                        // already have been added above.
                        if (!_users.ContainsKey(username))
                        {
                            _users.Add(username, UserVM);
                        }
                    }
                }

                //to solve the deadlock since no user has permission accessing the configuration page
                if (!enableConfigSettingProperly && _users.ContainsKey("v510"))
                 {
                     // Flags change in memory only; they reach the registry only if
                     // WriteUserAccessConfiguration runs later.
                     _users["v510"].UserAccessConfig.EnableConfigureUser = true;
                     _users["v510"].UserAccessConfig.EnableGoldenLibraryBuilder = true;
                 }
            }
        }

        /// <summary>
        /// Returns a simple username list.
        /// </summary>
        /// <returns>A list of username of current users in database</returns>
        public List<string> GetUserList()
        {
            List<string> user_list = new List<string>();

            // Reads subkey names directly, so the list can include users that ReadUsers skipped
            // for missing values.
            RegistryKey usersKey = Registry.LocalMachine.CreateSubKey(RegistryManager.REG_USERS_PATH);
            //=================Bundle to read from Registry.===========================
            if (usersKey != null)
            {
                foreach (String subKeyName in usersKey.GetSubKeyNames())
                {
                    user_list.Add(subKeyName);
                }
            }

            return user_list;
        }

        private void ReadUserAccessConfiguration()
        {
            _usersAccessControl.Clear();

            string value = string.Empty;

            // Reads the encrypted flag string from a fixed base key; an absent or blank value
            // leaves the map empty.
            RegistryManager.ReadBaseValue("SOFTWARE\\\\SyviLix\\\\JetPower\\\\", "UsersAccessControl", out value);

            if (!string.IsNullOrWhiteSpace(value))
            {
                string decryptedValue = EncryptionManager.Decrypt(value);

                // Records are split by '@', and blank records or records with fewer than three
                // comma-separated fields are ignored.
                string[] parts = decryptedValue.Split('@');
                foreach (var part in parts)
                {
                    if (!string.IsNullOrWhiteSpace(part))
                    {
                        string[] userConfig = part.Split(',');
                        // Convert.ToBoolean throws on text other than True or False in any letter
                        // case, and a repeated username makes Add throw. Both exceptions propagate
                        // to the caller.
                        if (userConfig.Count() >= 3)
                        {
                            // Add into access control dictionary (username, enableGoldenLibraryBuilder, enableConfigureUser)
                            _usersAccessControl.Add(userConfig[0], new UserAccessConfig(Convert.ToBoolean(userConfig[1]), Convert.ToBoolean(userConfig[2])));
                        }
                    }
                }
            }
        }

        public void WriteUserAccessConfiguration()
        {
            string orginalValue = string.Empty;

            // Builds the format ReadUserAccessConfiguration reads. bool.ToString gives True or
            // False, e.g. user op with builder on and configure off adds "op,True,False@". The
            // trailing '@' leaves an empty last record that the reader skips.
            foreach (var userVM in _users)
            {
                orginalValue += userVM.Key + "," + userVM.Value.UserAccessConfig.EnableGoldenLibraryBuilder + "," + userVM.Value.UserAccessConfig.EnableConfigureUser + "@";
            }

            {
                // The whole string is rewritten, so names absent from _users lose their stored
                // flags.
                string encryptedValue = EncryptionManager.Encrypt(orginalValue);
                RegistryManager.WriteBaseValue("SOFTWARE\\\\SyviLix\\\\JetPower\\\\", "UsersAccessControl", encryptedValue, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Reverses GetEncryptedUserPasswordAsBytes: each byte minus the previous stored byte (7
        /// for the first) gives one character. E.g. "AB" is stored as 72, 138; 72 - 7 = 65 ('A')
        /// and 138 - 72 = 66 ('B'). Returns null for an unknown user, a null password or any
        /// exception.
        /// </summary>
        public string GetDecryptedUserPassword(string user)
        {
            try
            {
                if (_users.ContainsKey(user))
                {
                    string decryptedPassword = string.Empty;

                    if (_users[user].password != null)
                    {
                        int prevChar = 0;
                        int curKey = 7; //7 store the regisLength
                        foreach (int passChar in _users[user].password)
                        {
                            int tmp = passChar;

                            // A byte smaller than the previous one means the modulo-256 sum
                            // wrapped, so 256 is added back before subtracting.
                            if (passChar < prevChar)
                            {
                                tmp = tmp + 256;
                            }

                            decryptedPassword += Convert.ToChar(tmp - curKey);

                            prevChar = passChar;
                            curKey = passChar;
                        }

                        return decryptedPassword;
                    }
                    else
                    {
                        return null;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns each encoded value as decimal text joined with no separator, e.g. "AB" gives
        /// "7273". The running sum starts adding at the third character, taking in characters from
        /// the second one on.
        /// </summary>
        public static string GetEncryptedUserPassword(string password)
        {
            string encryptedPassword = string.Empty;
            int prevChar = 0;

            for (int i = 0; i < password.Length; i++)
            {
                char c = password[i];

                if (i > 1)
                {
                    prevChar += password[i - 1];
                }

                encryptedPassword += Convert.ToUInt16((c + prevChar + 7) % 256);  //7 store the regisLength
            }

            return encryptedPassword;
        }

        /// <summary>
        /// Each stored byte is the ASCII code plus the sum of all earlier codes plus 7, modulo 256;
        /// e.g. "AB" gives 72 and (66 + 65 + 7) = 138.
        /// </summary>
        public static byte[] GetEncryptedUserPasswordAsBytes(string password)
        {
            int byteSize = 0;

            // Sized one byte larger than the ASCII count; only the first byteSize entries are used
            // afterwards.
            byte[] passwordBytes = new byte[System.Text.Encoding.ASCII.GetByteCount(password) + 1];

            for (int i = 0; i < System.Text.Encoding.ASCII.GetByteCount(password); i++)
            {
                int temp = System.Text.Encoding.ASCII.GetBytes(password.ToCharArray(), i, 1).First();

                // Zero bytes are dropped and later bytes shift down, so the output can be shorter
                // than the input.
                if (temp > 0) //Ignore blank space
                {
                    passwordBytes[byteSize] = (byte)temp;
                    byteSize++;
                }
            }

            byte[] encryptedPassword = new byte[byteSize];
            int prevChar = 0;

            for (int i = 0; i < byteSize; i++)
            {
                if (i > 0)
                {
                    // prevChar keeps the full int sum; only the final value is reduced modulo 256.
                    prevChar += passwordBytes[i - 1];
                }

                encryptedPassword[i] = ((byte)((passwordBytes[i] + prevChar + 7) % 256));  //7 store the regisLength
            }

            return encryptedPassword;
        }

        public UserViewModel GetCurrentUser()
        {
            try
            {
                // Returns null when no user matches _lastUser, including the empty name when no
                // LastUser was stored.
                if (_users.ContainsKey(_lastUser))
                {
                    return _users[_lastUser];
                }
                return null;
            }
            catch (Exception ex)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return null;
            }
        }

        public static UserRole GetUserRoleFromRegistry(string username)
        {
            int userAccessLevel = -1;

            // Reads AccessLevel straight from the registry, bypassing _users; -1 is the value
            // passed into the read.
            RegistryManager.ReadValue(Path.Combine(RegistryManager.REG_USERS_PATH, username), "AccessLevel", out userAccessLevel);

            return (UserRole)userAccessLevel;
        }

        /// <summary>
        /// UserRole.None leaves the role alone: AccessLevel is not written and an existing user's
        /// role is kept, though a new user is still created in memory with None. The password is
        /// always rewritten in both registry and memory.
        /// </summary>
        public void SaveCredentialsIntoRegistry(string username, string password, UserRole access_level = UserRole.None)
        {
            // Write username and password in the registry.
            String userKey = Path.Combine(RegistryManager.REG_USERS_PATH, username);

            byte[] encryptedPasswordAsBytes = GetEncryptedUserPasswordAsBytes(password);

            if (access_level != UserRole.None)
            {
                RegistryManager.WriteValue(userKey, "AccessLevel", (int)access_level, RegistryValueKind.DWord);
            }

            RegistryManager.WriteValue(userKey, "Password", encryptedPasswordAsBytes, RegistryValueKind.Binary);

            if (_users.ContainsKey(username))
            {
                _users[username].password = encryptedPasswordAsBytes;
                if (access_level != UserRole.None)
                {
                    _users[username].role = access_level;
                }
            }
            else
            {
                UserViewModel UserVM = null;

                // A new user gets the flags loaded by ReadUserAccessConfiguration when its name
                // appears there.
                if (_usersAccessControl.ContainsKey(username))
                {
                    UserVM = new UserViewModel(username, encryptedPasswordAsBytes, access_level, _usersAccessControl[username]);
                }
                else
                {
                    UserVM = new UserViewModel(username, encryptedPasswordAsBytes, access_level);
                }

                _users.Add(username, UserVM);
            }
        }

        /// <summary>
        /// Built when the class initializes, so the constructor's registry reads run before
        /// Instance first returns.
        /// </summary>
        private static Account account = new Account();

        #region Variables

        private string _lastUser;
        private Dictionary<string, UserViewModel> _users;
        private Dictionary<string, UserAccessConfig> _usersAccessControl;

        #endregion Variables
    }
}
