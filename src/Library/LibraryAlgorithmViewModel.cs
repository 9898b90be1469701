using RalbeRex.Algorithm.JsonLibrary;

namespace RalbeRex.Library
{
    /// <summary>
    /// One device (algorithm) of the part library with its family, MPN and the creation and
    /// modification times as text.
    /// </summary>
    public class LibraryAlgorithmViewModel
    {
        public string device_name { get; set; }
        public string model_family { get; set; }
        public string mpn { get; set; }
        public string datetime_creation { get; set; }
        public string datetime_modified { get; set; }
        public PartLibraryDeviceInfo device { get; set; }
    }
}
