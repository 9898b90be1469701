using System.Drawing;

namespace RalbeRex.Machine
{
    /// <summary>
    /// One conveyor lane: the board's in-position point and the two stoppers, in gantry units.
    /// </summary>
    public class MachineLane
    {
        public int lane_no;
        public Point in_position;
        public Point left_stopper;
        public Point right_stopper;

        public MachineLane()
        {
        }

        public MachineLane(int lane_no)
        {
            this.lane_no = lane_no;
        }
    }
}
