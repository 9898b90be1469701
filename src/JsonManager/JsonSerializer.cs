using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RalbeRex.JsonManager
{
    /// <summary>
    /// JSON text and files for objects of type T, over Newtonsoft.Json. SerializeObject writes enum
    /// values as their names (or EnumMember texts); reading accepts names and numbers.
    /// </summary>
    public static class JsonSerializer<T>
    {
        public static string SerializeObject(T obj)
        {
            return JsonConvert.SerializeObject(obj, new StringEnumConverter());
        }

        /// <summary>
        /// Enum values go out as numbers, unless their type carries its own converter.
        /// </summary>
        public static string SerializeObjectWithoutEnumConverter(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T DeserializeObject(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T DeserializeFromFile(string file_path)
        {
            return DeserializeObject(File.ReadAllText(file_path));
        }

        public static void SerializeToFile(T obj, string file_path)
        {
            File.WriteAllText(file_path, JsonConvert.SerializeObject(obj, Formatting.Indented, new StringEnumConverter()));
        }
    }
}
