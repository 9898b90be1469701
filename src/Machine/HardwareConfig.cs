using System.Collections.Generic;

namespace RalbeRex.Machine
{
    /// <summary>
    /// Conveyor lanes of the machine, kept in hardware_config.xml by ConfigReader.
    /// </summary>
    public class HardwareConfig
    {
        public List<MachineLane> hardware_config { get; set; }

        public HardwareConfig()
        {
            hardware_config = new List<MachineLane>();
        }

        public bool IsLaneExists(int lane)
        {
            return hardware_config.Exists(x => x.lane_no == lane);
        }
    }
}
