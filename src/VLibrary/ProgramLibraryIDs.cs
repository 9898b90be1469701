/*
 * Holds a library's uuid, name, layer number and parent uuid, starting strings empty and layer at
 * zero.
 */
namespace RalbeRex.VLibrary
{
    public class ProgramLibraryIDs
    {
        public string library_uuid { get; set; }
        public string library_name { get; set; }
        public int layer_id { get; set; }
        public string parent_uuid { get; set; }

        public ProgramLibraryIDs()
        {
            library_uuid = string.Empty;
            library_name = string.Empty;
            layer_id = 0;
            parent_uuid = string.Empty;
        }

    }
}
