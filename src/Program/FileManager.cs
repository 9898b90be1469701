using System.Runtime.Serialization;
using RalbeRex.JsonManager;

namespace RalbeRex.Program
{
    /// <summary>
    /// One file's record in a checksum category: the program library's file metadata.
    /// </summary>
    [DataContract]
    public class FileManager : FileJson
    {
    }
}
