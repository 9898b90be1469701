using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalbeRex.JsonManager
{
    /// <summary>
    /// Reads a server reply into a target the caller already holds: on success the target is
    /// replaced; on text that is not valid JSON for the type, or is empty or null, the target stays
    /// as it was (the caller's default status stands) and false is returned.
    /// </summary>
    public static class SmartJsonSerializer
    {
        public static bool DeserializeJsonResponse<T>(string json, ref T target)
        {
            if (json == null)
            {
                return false;
            }
            try
            {
                T result = JsonConvert.DeserializeObject<T>(json);
                if (result == null)
                {
                    return false;
                }
                target = result;
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }

        public static bool DeserializeJsonResponseList<T>(string json, ref List<T> target)
        {
            return DeserializeJsonResponse<List<T>>(json, ref target);
        }
    }
}
