using System.IO;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// The golden library: every "jp_*" algorithm folder under its path, loaded into one
    /// algorithm database whose map table the linker searches.
    /// </summary>
    public class AlgoLibraryManager
    {
        readonly AlgoDatabaseManager _library;

        public AlgoLibraryManager(AlgoDatabaseManager library)
        {
            _library = library;
        }

        public AlgoLibraryManager(string libraryPath) : this(new AlgoDatabaseManager())
        {
            if (Directory.Exists(libraryPath))
            {
                foreach (string folder in Directory.GetDirectories(libraryPath, "jp_*"))
                {
                    _library.LoadSingleAlgorithmFolder(folder);
                }
                _library.AssignAlternateAlgorithm();
            }
        }

        public AlgoMapTable LibraryMapTable
        {
            get { return _library.AlgoMapTable; }
        }
    }
}
