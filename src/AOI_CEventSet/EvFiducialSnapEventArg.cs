namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Reports the fiducial number that was snapped and its physical location.
    /// </summary>
    public class EvFiducialSnapEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fidNumber">FidNumber</param>
        /// <param name="phyLocationX">PhysicalLocation X</param>
        /// <param name="phyLocationY">PhysicalLocation Y</param>
        public EvFiducialSnapEventArg(int fidNumber, int phyLocationX, int phyLocationY)
        {
            FidNumber = fidNumber;
            PhyLocationX = phyLocationX;
            // Coordinates are integers in the sender's units.
            PhyLocationY = phyLocationY;
        }

        /// <summary>
        /// Gets or Sets the FidNumber
        /// </summary>
        public int FidNumber { get; set; }
        /// <summary>
        /// Gets or Sets the PhyLocationX
        /// </summary>
        public int PhyLocationX { get; set; }
        /// <summary>
        /// Gets or Sets the PhyLocationY
        /// </summary>
        public int PhyLocationY { get; set; }
    }
}
