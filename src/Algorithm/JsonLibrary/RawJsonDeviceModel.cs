/*
 * Holds a device's JSON text as received, together with its ChecksumManager checksum computed once
 * in the constructor, so JsonDeviceModel.IsJsonContentIdentical can compare against it without
 * reparsing.
 */
using RalbeRex.Utilities;
using Newtonsoft.Json.Linq;
using System.IO;

namespace RalbeRex.Algorithm.JsonLibrary
{
    public class RawJsonDeviceModel
    {
        private string m_device_checksum;
        private string m_device_json_content;

        public RawJsonDeviceModel(string content)
        {
            m_device_json_content = content;
            m_device_checksum = ChecksumManager.EncodedChecksum(m_device_json_content);
        }

        public string device_checksum
        {
            get { return m_device_checksum; }
        }

        public string device_json_content
        {
            get { return m_device_json_content; }
        }

        public void SaveJsonData(string file_path)
        {
            File.WriteAllText(file_path, m_device_json_content);
        }

        public void Reset()
        {
            m_device_checksum = m_device_json_content = string.Empty;
        }

        /// <summary>
        /// Recomputes the checksum from the same text rather than copying it.
        /// </summary>
        public RawJsonDeviceModel Clone()
        {
            return new RawJsonDeviceModel(m_device_json_content);
        }
    }
}
