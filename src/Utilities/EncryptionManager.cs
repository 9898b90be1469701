using System;
using System.Security.Cryptography;
using System.Text;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// Encrypts the strings the program keeps in the registry (the users' access configuration)
    /// with the operating system's data protection for this machine (the key is the machine's,
    /// shared by its users), written as Base64. No key of the program's own is involved.
    /// </summary>
    public static class EncryptionManager
    {
        public static string Encrypt(string plain_text)
        {
            byte[] data = Encoding.UTF8.GetBytes(plain_text ?? string.Empty);
            return Convert.ToBase64String(ProtectedData.Protect(data, null, DataProtectionScope.LocalMachine));
        }

        /// <summary>
        /// A value that is not Base64 or cannot be decrypted on this machine gives an empty string,
        /// as if nothing had been stored.
        /// </summary>
        public static string Decrypt(string encrypted_text)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(encrypted_text), null, DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(data);
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                GeneralLog.WriteInternalExceptionLog(ex.ToString());
                return string.Empty;
            }
        }
    }
}
