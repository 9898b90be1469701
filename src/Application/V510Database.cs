using System.IO;

namespace RalbeRex.Application
{
    /// <summary>
    /// Holds the folder and file paths of one database root. Every path is empty until Reset fills
    /// it from the root, and later changes to RootFolder do not update the other paths.
    /// </summary>
    public class V510Database
    {
        private string _rootFolder;
        private string _cadFolder;
        private string _dataFolder;
        private string _algorithmImage;
        private string _ocvModelFolder;
        private string _ocrModelFolder;
        private string _gpmModelFolder;
        private string _ociDbFolder;
        private string _databaseMapFilePath;

        public V510Database()
        {
            _rootFolder = string.Empty;
            _cadFolder = string.Empty;
            _dataFolder = string.Empty;
            _algorithmImage = string.Empty;
            _ocvModelFolder = string.Empty;
            _ocrModelFolder = string.Empty;
            _gpmModelFolder = string.Empty;
            _ociDbFolder = string.Empty;
            _databaseMapFilePath = string.Empty;
        }

        /// <summary>
        /// Reset the datbase path
        /// </summary>
        /// <param name="rootFolderPath">root folder path of the database folder</param>
        public void Reset(string rootFolderPath)
        {
            // All paths are built by plain string concatenation, so a root that ends in a
            // backslash yields doubled separators. For example, C:\db gives C:\db\cad and
            // C:\db\data\OCV\Models.
            _rootFolder = rootFolderPath;
            _cadFolder = _rootFolder + @"\cad";
            _dataFolder = _rootFolder + @"\data";
            _algorithmImage = _rootFolder + @"\img";
            _ocvModelFolder = _rootFolder + @"\data\OCV\Models";
            _ocrModelFolder = _rootFolder + @"\data\ocr\Models";
            _gpmModelFolder = _rootFolder + @"\data\GPM\Models";
            _ociDbFolder = _rootFolder + @"\AOCIdb";

            // This is built from _dataFolder, so it must stay after the line that sets that field.
            _databaseMapFilePath = _dataFolder + @"\database_map.txt";
        }

        /// <summary>
        /// Get the OCV model folder from the dat full path
        /// </summary>
        /// <param name="datFilePath">full path of the dat file</param>
        /// <returns>full path of the OCV model folder</returns>
        public static string GetOcvModelPathFromDatFilePath(string datFilePath)
        {
            // Get the file name from the DAT full path.
            string datName = Path.GetFileNameWithoutExtension(datFilePath);

            // Get the folder name from the DAT
            string oldOcvFolder =
                Path.GetDirectoryName(datFilePath);

            // Get the parent folder of the folder name
            string newParent = Directory.GetParent(oldOcvFolder).FullName;


            // This goes one level up from the DAT file's folder. For example, C:\db\cad\x.dat
            // gives C:\db\data\OCV\Models\x, with the model folder named after the DAT file.
            string newFullPath = newParent + @"\data\OCV\Models\" + datName;

            return newFullPath;
        }

        #region Properties
        /// <summary>
        /// Get or set the Root folder path of the database folder
        /// </summary>
        public string RootFolder
        {
            get { return _rootFolder; }
            set { _rootFolder = value; }
        }


        /// <summary>
        /// Get or set the Cad folder path in the database folder
        /// </summary>
        public string CadFolder
        {
            get { return _cadFolder; }
            set { _cadFolder = value; }
        }


        /// <summary>
        /// Get or set the Data folder path in the database folder
        /// </summary>
        public string DataFolder
        {
            get { return _dataFolder; }
            set { _dataFolder = value; }
        }


        /// <summary>
        /// Get or set the Algorithm image folder path in the database folder
        /// </summary>
        public string AlgorithmImage
        {
            get { return _algorithmImage; }
            set { _algorithmImage = value; }
        }


        /// <summary>
        /// Get or set the OCV model folder path in the database folder
        /// </summary>
        public string OcvModelFolder
        {
            get { return _ocvModelFolder; }
            set { _ocvModelFolder = value; }
        }


        /// <summary>
        /// Get or set the OCR model folder path in the database folder
        /// </summary>
        public string OcrModelFolder
        {
            get { return _ocrModelFolder; }
            set { _ocrModelFolder = value; }
        }


        /// <summary>
        /// Get or set the GPM model folder path in the database folder
        /// </summary>
        public string GpmModelFolder
        {
            get { return _gpmModelFolder; }
            set { _gpmModelFolder = value; }
        }


        /// <summary>
        /// Get or set the AOCIdb folder path in the database folder
        /// </summary>
        public string OciDbFolder
        {
            get { return _ociDbFolder; }
            set { _ociDbFolder = value; }
        }


        /// <summary>
        /// Get or set The database map file path
        /// </summary>
        public string DatabaseMapFilePath
        {
            get { return _databaseMapFilePath; }
            set { _databaseMapFilePath = value; }
        }
        #endregion
    }
}
