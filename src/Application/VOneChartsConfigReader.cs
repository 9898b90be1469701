/*
 * Keeps one process-wide list of chart configuration entries backed by an XML file at a fixed
 * path. The single instance is built when the class is first used, and its constructor loads the
 * file straight away, so Instance.VOneChartsConfigs is filled or empty before any caller reads it.
 * readFromFile replaces the list from disk, or, when the file is absent, creates the folder and
 * writes the current list out. SaveToFile writes whatever list the property holds, using the same
 * root element name so both directions stay compatible.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RalbeRex.Application
{
    public class VOneChartsConfigReader
    {
        /// <summary>
        /// Eagerly created static instance; with the private constructor this is the only instance,
        /// and creating it triggers the first file load.
        /// </summary>
        private static readonly VOneChartsConfigReader _instance = new VOneChartsConfigReader();

        private VOneChartsConfig _VOneChartsConfig;
        private List<VOneChartsConfig> _VOneChartsConfigs;
        private static string _filePath = @"c:\cpi\jetpower\config\VOneChartsList.xml";

        public static VOneChartsConfigReader Instance
        {
            get
            {
                return _instance;
            }
        }

        private VOneChartsConfigReader()
        {
            // Both fields get empty objects before loading, so if the file is missing or fails to
            // deserialize the list stays empty rather than null.
            _VOneChartsConfig = new VOneChartsConfig();

            _VOneChartsConfigs = new List<VOneChartsConfig>();

            readFromFile();
            
        }

        public void readFromFile()
        {
            try
            {
                if (File.Exists(_filePath))
                {
                    using (StreamReader reader = new StreamReader(_filePath))
                    {
                        // The root element name must match the one used when writing, or
                        // Deserialize rejects the document and the error ends in the message box
                        // below.
                        XmlSerializer serializer = new XmlSerializer(typeof(List<VOneChartsConfig>), new XmlRootAttribute("VOneChartsConfigs"));
                        // The list reference is replaced wholesale, so a caller that kept the old
                        // list keeps its old contents.
                        _VOneChartsConfigs = (List<VOneChartsConfig>)serializer.Deserialize(reader);
                    }
                }
                else
                {
                    // When the file is absent, the current list (empty on the first call) is
                    // written so the file exists next time; failures here are caught locally and
                    // no message is shown.
                    try
                    {
                        string directory = Path.GetDirectoryName(_filePath);
                        Directory.CreateDirectory(directory);

                        XmlSerializer serializer = new XmlSerializer(typeof(List<VOneChartsConfig>), new XmlRootAttribute("VOneChartsConfigs"));
                        TextWriter writer = new StreamWriter(_filePath);
                        serializer.Serialize(writer, _VOneChartsConfigs);
                        writer.Close();
                    }
                    catch (Exception ex)
                    {
                        string message = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Error reading config file: " + ex.Message);
            }
        }

        /// <summary>
        /// Overwrites the file with the list the property holds; unlike readFromFile, exceptions
        /// are not caught here and reach the caller.
        /// </summary>
        public void SaveToFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<VOneChartsConfig>), new XmlRootAttribute("VOneChartsConfigs"));
            TextWriter writer = new StreamWriter(_filePath);
            serializer.Serialize(writer, _VOneChartsConfigs);
            writer.Close();
        }

        public List<VOneChartsConfig> VOneChartsConfigs
        {
            get
            {
                return _VOneChartsConfigs;
            }
            // The setter swaps in a new list, which is what the next SaveToFile writes.
            set
            {
                _VOneChartsConfigs = value;
            }
        }


    }
}
