using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// Checksums of texts, files and checksum lists: the SHA-256 digest of the content, written as
    /// Base64. The same content always gives the same checksum, on any machine.
    /// </summary>
    public static class ChecksumManager
    {
        public static string EncodedChecksum(string content)
        {
            return _Encode(new MemoryStream(Encoding.UTF8.GetBytes(content ?? string.Empty)));
        }

        public static string EncodedFileChecksum(string file_path)
        {
            using (FileStream stream = File.OpenRead(file_path))
            {
                return _Encode(stream);
            }
        }

        /// <summary>
        /// One checksum for a list of checksums, taken in the given order.
        /// </summary>
        public static string MergeChecksum(List<string> checksums)
        {
            return EncodedChecksum(string.Join("|", checksums));
        }

        private static string _Encode(Stream data)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(data));
            }
        }
    }
}
