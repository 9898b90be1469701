using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Library;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace RalbeRex.VLibrary.TrackerModel
{
    /// <summary>
    /// Tracker for device revision and changes
    /// </summary>
    public class ProgramDeviceTracker
    {
        /// <summary>
        /// UID of the device
        /// </summary>
        public string part_trace_uuid { get; set; }

        /// <summary>
        /// Device Name, if changed, follow update design to change the name of model algorithm contained
        /// </summary>
        public string device_name { get; set; }

        /// <summary>
        /// Old model data
        /// </summary>
        [JsonConverter(typeof(ModelDataConverter))]
        public LibraryAlgorithmViewModel old_model_data { get; set; }

        /// <summary>
        /// New (i.e. revision) of model data
        /// </summary>
        [JsonConverter(typeof(ModelDataConverter))]
        public LibraryAlgorithmViewModel new_model_data { get; set; }

        /// <summary>
        /// Both model data members start as empty objects, but deserialization can set them to null
        /// through ModelDataConverter.
        /// </summary>
        public ProgramDeviceTracker()
        {
            part_trace_uuid = string.Empty;
            device_name = string.Empty;
            old_model_data = new LibraryAlgorithmViewModel();
            new_model_data = new LibraryAlgorithmViewModel();
        }

        /// <summary>
        /// Class for converting model data
        /// </summary>
        class ModelDataConverter : JsonConverter
        {
            /// <summary>
            /// Accepts any type because it is used only through the attributes on the model data
            /// properties.
            /// </summary>
            public override bool CanConvert(Type objectType)
            {
                return true;
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                var tmp_jtoken = JToken.Load(reader);
                // A JSON object or a string is passed on as text; any other token, including null,
                // gives null.
                if (tmp_jtoken.Type == JTokenType.Object || tmp_jtoken.Type == JTokenType.String)
                {
                    // For a String token ToString yields the quoted JSON form, which the
                    // deserializer receives as is.
                    string orig_json = tmp_jtoken.ToString();
                    return JsonDatabaseDeserializer.DeserializeToLibraryAlgorithmViewModel(orig_json, true);
                }

                return null;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // Writes the value with the default serializer, so the output form can differ from
                // the string form that ReadJson also accepts.
                serializer.Serialize(writer, value);
            }
        }
    }
}
