using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using RalbeRex.UserManager;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// 
    /// The purpose of this class is to create a central location to handle all the log services. Whether a logs be written/read as internal or external we can handle it in this class.
    /// 
    /// </summary>
    public class GeneralLog
    {
        /// <summary>
        /// The directory, file name and full path are kept as separate constants, so changing the
        /// location means keeping all three consistent.
        /// </summary>
        private const string _GLBuilderHistoryDirectoryPath = "c://drarotix/evtarix/log/";
        private const string _GLBuilderHistoryFileName = "GLBuilderHistory.xml";
        private const string _GLBuilderHistoryFilePath = "c://drarotix/evtarix/log/GLBuilderHistory.xml";
        private const string _PLLogDirectoryPath = @"C://drarotix/evtarix/Program_Library/log/";
        private const string _LogDirectoryPath = "C://drarotix/log/";
        private const string _GeneralLogDirectoryPath = "C://drarotix/log/exception_log/";
        private const string _VLibraryLogDirectoryPath = "C://drarotix/log/VLib_exception_log/";

        #region Public Methods

        /// <summary>
        /// Writes the GLBuilder transaction log to a format defined by the Golden Library V2 - 3.1 Project Status TDM
        /// </summary>
        /// <param name="log"></param>
        public static void WriteGLBuilderLog(ObservableCollection<GLUserHistoryViewModel> log)
        {
            // Instantiates the XmlSerializer class. The type indicates the class instance to
            // serialize when calling the Serialize() method.
            XmlSerializer deserializer = new XmlSerializer(typeof(ObservableCollection<GLUserHistoryViewModel>), new XmlRootAttribute("GoldenLibraryTransactionHistory"));

            // Write the XML file
            using (TextWriter writer = new StreamWriter(_GLBuilderHistoryFilePath))
            {
                // The root name must match the one used in ReadGLBuilderLog or the file will not
                // read back. The existing file is overwritten, not appended to.
                deserializer.Serialize(writer, log);
            }
        }
        /// <summary>
        /// Gets the GLBuilder history log.
        /// </summary>
        /// <param name="history">Input - can be null. It holds the reference to the observable collecion - which will be used to convert the history log to a viewable format.</param>
        /// <returns></returns>
        public static ObservableCollection<GLUserHistoryViewModel> ReadGLBuilderLog(ObservableCollection<GLUserHistoryViewModel> history)
        {
            try
            {
                // Create GLBuilderHistoryDirectoryPath directory if it does not exist
                if (!Directory.Exists(_GLBuilderHistoryDirectoryPath))
                {
                    // The directory is created here so that a later WriteGLBuilderLog, which does
                    // not create it, has a folder to write to.
                    Directory.CreateDirectory(_GLBuilderHistoryDirectoryPath);
                }

                // Check if GLBuilderHistoryFilePath file exists
                if (File.Exists(_GLBuilderHistoryFilePath))
                {
                    using (TextReader reader = new StreamReader(_GLBuilderHistoryFilePath))
                    {
                        // Instantiates the XmlSerializer class. The type indicates the class instance to
                        // deserialize when calling the Deserialize() method.
                        XmlSerializer deserializer = new XmlSerializer(typeof(ObservableCollection<GLUserHistoryViewModel>), new XmlRootAttribute("GoldenLibraryTransactionHistory"));

                        // The file contents replace the passed collection entirely rather than
                        // merging into it.
                        return (ObservableCollection<GLUserHistoryViewModel>)deserializer.Deserialize(reader);
                    }
                }
                else
                {
                    // Return History List
                    return history;
                }
            }
            catch (Exception)
            {
                // Unable to access file or deserialize message
                // Return history
                return history;
            }
        }

        /// <summary>
        /// Writes the RestExceptionLogs only
        /// </summary>
        /// <param name="logMessage">Input - Exception log to save</param>
        public static void WriteRESTExceptionLog(string logMessage)
        {
            // The shared lock makes log writers in this process take turns appending to the daily
            // files.
            lock (obj)
            {
                if (!Directory.Exists(_GeneralLogDirectoryPath))
                {
                    Directory.CreateDirectory(_GeneralLogDirectoryPath);
                }
                // The file name uses unpadded date parts, so the 5th of March 2024 gives
                // "2024_3_5_RESTExceptionLog.log". One file is kept per day, and it is appended
                // to.
                string filePath = _GeneralLogDirectoryPath + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + "RESTExceptionLog.log";
                using (StreamWriter text_writer = new StreamWriter(filePath, true))
                {
                    text_writer.WriteLine(DateTime.Now + " : " + logMessage);
                }
            }
        }

        /// <summary>
        /// Shows an exception error message and saves it in a log.
        /// </summary>
        /// <param name="ex">Input - exception</param>
        public static void ShowAndWriteInternalExceptionLog(Exception ex)
        {
            // The message box blocks the calling thread until it is closed, and the log is written
            // only after that.
            MessageBox.Show(ex.Message, "Error");
            WriteInternalExceptionLog(ex.ToString());
        }

        /// <summary>
        /// Writes the InternalExceptionLogs only
        /// </summary>
        /// <param name="logMessage">Input - log message to write to file</param>
        public static string WriteInternalExceptionLog(string logMessage)
        {
            string filePath = string.Empty;
            lock (obj)
            {
                if (!Directory.Exists(_LogDirectoryPath))
                {
                    Directory.CreateDirectory(_LogDirectoryPath);
                }

                if (!Directory.Exists(_GeneralLogDirectoryPath))
                {
                    Directory.CreateDirectory(_GeneralLogDirectoryPath);
                }
                filePath = _GeneralLogDirectoryPath + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + "InternalExceptionLog.log";
                using (StreamWriter text_writer = new StreamWriter(filePath, true))
                {
                    text_writer.WriteLine(DateTime.Now + " : " + logMessage);
                }
            }

            // The path of the written log file is returned so the caller can refer to it.
            return filePath;
        }

        /// <summary>
        /// Writes the VLibraryExceptionLogs
        /// </summary>
        /// <param name="logMessage">Input - the exception log.</param>
        public static string WriteVLibraryExceptionLog(string logMessage)
        {
            string filePath = string.Empty;
            // An empty or null message writes nothing and returns an empty path.
            if (!string.IsNullOrEmpty(logMessage))
            {
                lock (obj)
                {
                    if (!Directory.Exists(_LogDirectoryPath))
                    {
                        Directory.CreateDirectory(_LogDirectoryPath);
                    }
                    if (!Directory.Exists(_VLibraryLogDirectoryPath))
                    {
                        Directory.CreateDirectory(_VLibraryLogDirectoryPath);
                    }
                    filePath = _VLibraryLogDirectoryPath + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + "VLibExceptionLog.log";
                    using (StreamWriter text_writer = new StreamWriter(filePath, true))
                    {
                        text_writer.WriteLine(DateTime.Now + " : " + logMessage);
                    }
                }
            }

            return filePath;
        }
        #endregion
        /// <summary>
        /// This single lock object is shared by all three log writers.
        /// </summary>
        private static object obj = new object();

    }
}
