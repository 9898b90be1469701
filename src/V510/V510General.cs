using System;

namespace RalbeRex.V510
{
    /// <summary>
    /// Fixed folders of the machine's CAD/program data and the date format the program writes.
    /// </summary>
    public static class V510General
    {
        public const string FULL_CPI_PATH = @"C:\cpi";
        public const string FULL_CAD_PATH = @"C:\cpi\cad";
        public const string FULL_DATA_PATH = @"C:\cpi\data";

        public const string DATETIME_FORMAT = "dd-MMM-yyyy HH:mm:ss";

        /// <summary>
        /// Removes a leading root folder and the separators after it; a path outside the root is
        /// returned unchanged. "C:\cpi\data\a.dat" with root "C:\cpi" gives "data\a.dat".
        /// </summary>
        public static string TrimStartOfAPath(string path, string root)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(root)
                || !path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }
            return path.Substring(root.Length).TrimStart('\\', '/');
        }
    }
}
