/*
 * Holds one part-library model entry in the shape it takes as JSON, with model_data built on each
 * read from the device infos in devices. A caller creates it through the constructor or
 * TranformToPartLibraryModelVM, then adds device infos with AppendDevice or empties them with
 * ClearDevices before serializing. The constructor flag sits in a private field and, through
 * Newtonsoft's ShouldSerialize naming convention, decides whether assign_type and program_name are
 * written.
 */
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Application.Enum;
using JsonDiffPatchDotNet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.Library
{
    public class PartLibraryModelViewModel
    {
        /// <summary>
        /// Set once at construction and read only by the two ShouldSerialize methods, so false
        /// drops assign_type and program_name from Newtonsoft output.
        /// </summary>
        private bool _should_serialize_cpn_related_attributes;

        public string model_name { get; set; }
        public string model_family { get; set; }

        public LibraryAssignmentType assign_type { get; set; }
        public string device_name { get; set; }
        public string program_name { get; set; }
        public string mpn { get; set; }
        public string machine_name { get; set; }

        /// <summary>
        /// Rebuilt on every get, so changes to devices show at once; each DeviceJson goes through
        /// JObject.Parse, which throws on text that is not a JSON object.
        /// </summary>
        public JArray model_data
        {
            get
            {
                JArray _data = new JArray();

                foreach (PartLibraryDeviceInfo device_info in devices)
                {
                    JObject device = JObject.Parse(device_info.DeviceJson);

                    // The user key is removed from the parsed copy only; the DeviceJson strings
                    // held in devices still contain it.
                    if (device.ContainsKey("user"))
                    {
                        device.Remove("user"); // Remove user id in the library
                    }

                    _data.Add(device);
                }

                return _data;
            }
        }

        public List<AlternateAlgo> alternate_devices { get; set; }

        public bool is_replace_alternate { get; set; }

        public string package_uuid { get; set; }

        public string update_history { get; set; }

        /// <summary>
        /// Newtonsoft matches ShouldSerialize plus the exact property name, so renaming assign_type
        /// without this method stops the check.
        /// </summary>
        public bool ShouldSerializeassign_type()
        {
            return _should_serialize_cpn_related_attributes;
        }

        public bool ShouldSerializeprogram_name()
        {
            return _should_serialize_cpn_related_attributes;
        }

        /// <summary>
        /// Left out of JSON; its content reaches the output only through model_data.
        /// </summary>
        [JsonIgnore]
        public List<PartLibraryDeviceInfo> devices { get; set; }
        #region Constructor

        public PartLibraryModelViewModel(bool should_serialize_cpn_related_attributes)
        {
            _should_serialize_cpn_related_attributes = should_serialize_cpn_related_attributes;
            // Strings default to empty rather than null, so unset fields serialize as empty
            // strings.
            model_name = string.Empty;
            model_family = string.Empty;

            assign_type = LibraryAssignmentType.NONE;
            device_name = string.Empty;

            program_name = string.Empty;
            mpn = string.Empty;
            machine_name = string.Empty;

            alternate_devices = new List<AlternateAlgo>();

            is_replace_alternate = false;
            package_uuid = string.Empty;

            devices = new List<PartLibraryDeviceInfo>();
            update_history = HistoryStatus.NONE.ToString();
        }
        #endregion

        #region Method
        /// <summary>
        /// Transform from library assignment type to part library assignment type
        /// </summary>
        /// <param name="model"></param>
        /// <param name="is_replace_alternates"></param>
        /// <param name="should_serialize_cpn_related_attributes"></param>
        /// <param name="package_uuid"></param>
        /// <returns></returns>
        public static PartLibraryModelViewModel TranformToPartLibraryModelVM(LibraryAssignmentViewModel model, bool is_replace_alternates, bool should_serialize_cpn_related_attributes, string package_uuid = "")
        {
            // alternate_devices refers to the same list as the source model, so later changes to
            // either list show in both; devices starts empty for AppendDevice to fill.
            return new PartLibraryModelViewModel(should_serialize_cpn_related_attributes)
            {
                model_name = model.model_name,
                model_family = model.model_family,

                assign_type = model.assign_type,
                device_name = model.device_name,

                program_name = model.program_name,
                mpn = model.mpn,
                machine_name = model.machine_name,

                alternate_devices = model.alternate_devices,

                is_replace_alternate = is_replace_alternates,
                package_uuid = package_uuid,

                devices = new List<PartLibraryDeviceInfo>(),
                update_history = HistoryStatus.NONE.ToString()
            };
        }

        /// <summary>
        /// Append part library device info
        /// </summary>
        /// <param name="device"></param>
        public void AppendDevice(LibraryAlgorithmViewModel device)
        {
            // Keeps only the device info from the view model; model_data reads its DeviceJson on
            // the next get.
            devices.Add(device.device);
        }

        /// <summary>
        /// Clear devices
        /// </summary>
        public void ClearDevices()
        {
            devices.Clear();
        }
        #endregion
    }
}
