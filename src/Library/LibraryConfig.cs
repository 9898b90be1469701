using System.Collections.Generic;
using System.Linq;
using RalbeRex.Application;

namespace RalbeRex.Library
{
    /// <summary>
    /// Library folders of the program, kept in libraryConfig.xml by ConfigReader. The lists start
    /// empty: ConfigReader adds the defaults, and XmlSerializer appends what it reads to them.
    /// </summary>
    public class LibraryConfig
    {
        private const string DEFAULT_GOLDEN_LIBRARY_PATH = @"C:\drarotix\jetpower\library\categoryA";
        private const string DEFAULT_EPLX_GOLDEN_LIBRARY_PATH = @"C:\drarotix\jetpower\library\MPN";
        private const string DEFAULT_V510_PATH = @"c:\drarotix";

        public List<string> SeedLibraryPaths { get; set; }
        public List<string> GoldenDatFilePaths { get; set; }
        public List<LibraryPath> GoldenLibraryPathsV2 { get; set; }
        public List<LibraryPath> GoldenLibraryEplxPaths { get; set; }
        public List<V510Database> V510Paths { get; set; }

        public LibraryConfig()
        {
            SeedLibraryPaths = new List<string>();
            GoldenDatFilePaths = new List<string>();
            GoldenLibraryPathsV2 = new List<LibraryPath>();
            GoldenLibraryEplxPaths = new List<LibraryPath>();
            V510Paths = new List<V510Database>();
        }

        /// <summary>
        /// Brings a file written by an older version to the current layout: the golden library
        /// and database roots it lacks get their defaults, and library entries saved without
        /// their history folder get it derived from the library folder.
        /// </summary>
        public void Migrade()
        {
            if (GoldenLibraryPathsV2.Count == 0)
            {
                GoldenLibraryPathsV2.Add(NewLibraryPath(DEFAULT_GOLDEN_LIBRARY_PATH));
            }
            foreach (LibraryPath path in GoldenLibraryPathsV2.Concat(GoldenLibraryEplxPaths))
            {
                if (string.IsNullOrEmpty(path.LibraryHistoryFolder) && !string.IsNullOrEmpty(path.LibraryFolder))
                {
                    path.Reset(path.LibraryFolder);
                }
            }
            if (V510Paths.Count == 0)
            {
                V510Database v510 = new V510Database();
                v510.Reset(DEFAULT_V510_PATH);
                V510Paths.Add(v510);
            }
        }

        /// <summary>
        /// Makes sure the MPN golden library (the e-plx library) is listed once.
        /// </summary>
        public void AddEplxGoldenLibraryPath()
        {
            if (!GoldenLibraryEplxPaths.Any(x => string.Equals(x.LibraryFolder, DEFAULT_EPLX_GOLDEN_LIBRARY_PATH, System.StringComparison.OrdinalIgnoreCase)))
            {
                GoldenLibraryEplxPaths.Add(NewLibraryPath(DEFAULT_EPLX_GOLDEN_LIBRARY_PATH));
            }
        }

        private static LibraryPath NewLibraryPath(string folder)
        {
            LibraryPath path = new LibraryPath();
            path.Reset(folder);
            return path;
        }
    }
}
