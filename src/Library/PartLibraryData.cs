using System.Collections.Generic;

namespace RalbeRex.Library
{
    /// <summary>
    /// The part libraries known to the program and the families they belong to, kept in
    /// part_library_data.xml by ConfigReader.
    /// </summary>
    public class PartLibraryData
    {
        public List<PartLibraryEntry> Libraries { get; set; }
        public List<string> Families { get; set; }

        public PartLibraryData()
        {
            Libraries = new List<PartLibraryEntry>();
            Families = new List<string>();
        }
    }

    /// <summary>
    /// One library file (a name under "cad/" or "data/") and its family.
    /// </summary>
    public class PartLibraryEntry
    {
        public string Library { get; set; }
        public string Family { get; set; }
    }
}
