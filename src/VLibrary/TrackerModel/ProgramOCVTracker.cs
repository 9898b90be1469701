/*
 * Holds the old and new model data of one tracked OCV item, with its names and storage drive, and
 * reads the two model data lists from JSON through a converter that accepts only arrays. The
 * converter of the same name nested in ProgramDeviceTracker is private to that class, so the
 * attributes here bind to the namespace-level one below.
 */
using System;
using System.Collections.Generic;
using RalbeRex.Library;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalbeRex.VLibrary.TrackerModel
{
    public class ProgramOCVTracker
    { 
        /// <summary>
        /// UUID of the part
        /// </summary>
        public string ocv_trace_uuid { get; set; }

        /// <summary>
        /// Name of model name
        /// </summary>
        public string model_name { get; set; }

        /// <summary>
        /// Model Family
        /// </summary>
        public string model_family { get; set; }

        /// <summary>
        /// Storage Drive
        /// </summary>
        public string storage_drive { get; set; }

        /// <summary>
        /// Old model data
        /// </summary>
        [JsonConverter(typeof(ModelDataConverter))]
        public List<ModelDataViewModel> old_model_data { get; set; }

        /// <summary>
        /// New model data
        /// </summary>
        [JsonConverter(typeof(ModelDataConverter))]
        public List<ModelDataViewModel> new_model_data { get; set; }

        /// <summary>
        /// Old OCV Model Data
        /// </summary>
        [JsonConverter(typeof(OCVModelOCVDataConverter))]
        public string old_model_ocv_data { get; set; }
         
        /// <summary>
        /// New OCV Model Data
        /// </summary>
        [JsonConverter(typeof(OCVModelOCVDataConverter))]
        public string new_model_ocv_data { get; set; }


        /// <summary>
        /// Every field starts empty rather than null, so a fresh tracker serializes with empty
        /// values.
        /// </summary>
        public ProgramOCVTracker()
        {
            ocv_trace_uuid = string.Empty;
            model_name = string.Empty;
            model_family = string.Empty;
            storage_drive = string.Empty;
            old_model_data = new List<ModelDataViewModel>();
            new_model_data = new List<ModelDataViewModel>();
            old_model_ocv_data = string.Empty;
            new_model_ocv_data = string.Empty;
        }
    }

    /// <summary>
    /// Model Data JSON Converter
    /// </summary>
    class ModelDataConverter : JsonConverter
    {
        /// <summary>
        /// Accepts any type, since it is attached through attributes on the model data properties.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The whole token is loaded so its kind can be checked first; an array becomes a list
            // of ModelDataViewModel using the same serializer.
            var tmp_jtoken = JToken.Load(reader);
            if (tmp_jtoken.Type == JTokenType.Array)
            {
                return tmp_jtoken.ToObject<List<ModelDataViewModel>>(serializer);
            }

            // Any other token, such as null or an object, yields null, so the property ends up
            // null instead of an empty list.
            return null;
        }

        /// <summary>
        /// Writes the value with the serializer's usual handling, giving an array that ReadJson
        /// reads back as a list.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
