using System;
using System.IO;

namespace RalbeRex.Utilities
{
    public static class DirectoryHelper
    {
        /// <summary>
        /// Creates the folder and its parents when missing (an existing folder is left as it is).
        /// </summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// True when both paths name the same file: compared as full paths, ignoring case and a
        /// trailing separator, as the file system of the machine does.
        /// </summary>
        public static bool IsSameFilePath(string path1, string path2)
        {
            if (string.IsNullOrWhiteSpace(path1) || string.IsNullOrWhiteSpace(path2))
            {
                return false;
            }
            return string.Equals(_Normalize(path1), _Normalize(path2), StringComparison.OrdinalIgnoreCase);
        }

        private static string _Normalize(string path)
        {
            return Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }
    }
}
