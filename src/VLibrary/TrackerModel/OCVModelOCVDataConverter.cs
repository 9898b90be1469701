using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalbeRex.VLibrary.TrackerModel
{
    /// <summary>
    /// Reads an OCV model's settings, sent either as a JSON object or as its text, into a string
    /// of JSON text; a null token gives an empty string.
    /// </summary>
    class OCVModelOCVDataConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var tmp_jtoken = JToken.Load(reader);
            if (tmp_jtoken.Type == JTokenType.Null)
            {
                return string.Empty;
            }

            return tmp_jtoken.Type == JTokenType.String ? (string)tmp_jtoken : tmp_jtoken.ToString(Formatting.None);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((string)value);
        }
    }
}
