using System.Collections.Generic;
using RalbeRex.Core;

namespace RalbeRex.Plx
{
    /// <summary>
    /// One board (cavity) of the panel: its components, local fiducials and bounds.
    /// </summary>
    public class PlxBoardViewModel
    {
        public PlxBoardViewModel()
        {
            Components = new List<PlxComponentViewModel>();
            Fiducials = new List<PlxFiducialViewModel>();
        }

        public int BoardId { get; set; }
        public List<PlxComponentViewModel> Components { get; set; }
        public List<PlxFiducialViewModel> Fiducials { get; set; }

        /// <summary>
        /// Bounds in CAD units (PlxFileParser.CalculateBoundingBox).
        /// </summary>
        public CartesianRect BoardBound { get; set; }

        /// <summary>
        /// Bounds for the camera view; the CAD bounds unless set apart.
        /// </summary>
        public CartesianRect CVBoardBound
        {
            get { return _cvBoardBound ?? BoardBound; }
            set { _cvBoardBound = value; }
        }

        private CartesianRect _cvBoardBound;
    }
}
