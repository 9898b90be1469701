using System.IO;

namespace RalbeRex.Application
{
    /// <summary>
    /// Holds the library folder and its history folder. Both stay empty until Reset is called, and
    /// the setters can change them apart from each other.
    /// </summary>
    public class LibraryPath
    {
        private string _libraryFolder;
        private string _libraryHistoryFolder;

        public LibraryPath()
        {
            _libraryFolder = string.Empty;
            _libraryHistoryFolder = string.Empty;
        }

        /// <summary>
        /// Reset the library path folder
        /// </summary>
        /// <param name="libraryFolderPath">path of the library folder</param>
        public void Reset(string libraryFolderPath)
        {
            _libraryFolder = libraryFolderPath;
            // The history folder is a sibling under "_history". For example, C:\lib\parts becomes
            // C:\lib\_history\parts. A root path has no parent, so the concatenation gives a path
            // that starts with "\_history\".
            _libraryHistoryFolder =
                Directory.GetParent(_libraryFolder) + "\\_history\\" + Path.GetFileName(_libraryFolder);
        }


        #region Properties
        /// <summary>
        /// Get or set the LibraryFolder
        /// </summary>
        public string LibraryFolder
        {
            get { return _libraryFolder; }
            set { _libraryFolder = value; }
        }

        /// <summary>
        /// Get or set the LibraryHistoryFolder
        /// </summary>
        public string LibraryHistoryFolder
        {
            get { return _libraryHistoryFolder; }
            set { _libraryHistoryFolder = value; }
        }
        #endregion
    }
}
