namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Carries details of one component that failed inspection.
    /// </summary>
    public class EvComponentFailEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="error">Error Reporting</param>
        /// <param name="location">Component Location</param>
        /// <param name="partNumber">Component PartNumber</param>
        /// <param name="imagePath">Image PathForSave</param>
        /// <param name="is_alternative_dev">Alternative Device Info</param>
        public EvComponentFailEventArg(AOInEngine.Errors error, string location, string partNumber, string imagePath, bool is_alternative_dev)
        {
            Error = error;
            Location = location;
            PartNumber = partNumber;
            // Path where the component image is saved.
            ImagePath = imagePath;
            // Marks whether the failure concerns an alternative device.
            Is_Alternative_Dev = is_alternative_dev;
        }

        /// <summary>
        /// Gets or Sets the Error
        /// </summary>
        public AOInEngine.Errors Error { get; set; }

        /// <summary>
        /// Gets or Sets the Location
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// Gets or Sets the PartNumber
        /// </summary>
        public string PartNumber { get; set; }
        /// <summary>
        /// Gets or Sets the ImagePath
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// Gets or Sets the Is_Alternative_Dev
        /// </summary>
        public bool Is_Alternative_Dev { get; set; }
    }
}
