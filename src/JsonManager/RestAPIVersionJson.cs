/*
 * Carries a version-status reply: two strings plus a nested version and last-update pair.
 * IsVersionCompatible compares the nested version with the fixed 3.30.3 and lets through any value
 * it can't judge.
 */
using RalbeRex.Utilities;
using System;

namespace RalbeRex.JsonManager
{
    public class RestAPIVersionJson
    {
        public string minimum_java_version { get; set; }
        public string status { get; set; }
        public VersionManager versioning { get; set; }

        public Version compatible_version { get { return _compatible_version; } }
        private Version _compatible_version = new Version("3.30.3");

        public RestAPIVersionJson()
        {
            minimum_java_version = string.Empty;
            status = string.Empty;
            versioning = new VersionManager();
        } 

        public bool IsVersionCompatible()
        {
            try
            {
                Version ver = new Version();
                // An empty or malformed version such as "" or "3.x" fails TryParse and counts as
                // compatible; otherwise "3.30.3" and later pass and "3.29.9" fails.
                if (Version.TryParse(versioning.version, out ver))
                    return ver.CompareTo(_compatible_version) >= 0;
                else
                    return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as one raised by a null versioning, is logged and also
                // treated as compatible.
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
                return true;
            }
        }
    }

    public class VersionManager
    {
        public string last_update { get; set; }
        public string version { get; set; }

        public VersionManager()
        {
            last_update = string.Empty;
            version = string.Empty;
        }
    }
}
