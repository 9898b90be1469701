using RalbeRex.Application.Matrix;
using RalbeRex.Application;

namespace RalbeRex.Application
{
    /// <summary>
    /// class that holds the pre colour and post machine modes
    /// used in periodic light calibration.
    /// </summary>
    public class PeriodicallyLightCalibration
    {
        public MachineMode PreColour { get; set; }
        public MachineMode Post { get; set; }

        /// <summary>
        /// Both modes are created up front, so PreColour and Post are never null after
        /// construction.
        /// </summary>
        public PeriodicallyLightCalibration()
        {
            this.PreColour = new MachineMode("PreColour");
            this.Post = new MachineMode("Post");
        }
    }

}
