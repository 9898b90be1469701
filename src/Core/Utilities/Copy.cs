using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RalbeRex.Core.Utilities
{
    public static class Copy
    {
        /// <summary>
        /// Copies a [Serializable] object graph through a binary round trip, so the copy shares no
        /// reference with the original. Null gives null.
        /// </summary>
        public static object DeepCopy(object source)
        {
            if (source == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }
}
