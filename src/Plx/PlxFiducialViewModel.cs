/*
 * Wraps a data-layer PlxFiducial, adding whether it is panel-wide or per board and its numbering.
 */
using EvtaRix.DataLayer;

namespace RalbeRex.Plx
{
    /// <summary>
    /// A global (panel) or local (board) fiducial of the loaded CAD.
    /// </summary>
    public class PlxFiducialViewModel
    {
        private readonly PlxFiducial _plxFiducial;

        /// <summary>
        /// IsGlobal is fixed here; only the class itself can change it later.
        /// </summary>
        public PlxFiducialViewModel(PlxFiducial plxFiducial, bool isGlobal)
        {
            _plxFiducial = plxFiducial;
            IsGlobal = isGlobal;
        }

        public bool IsGlobal { get; private set; }
        public int NumberId { get; set; }
        public int BoardId { get; set; }

        /// <summary>
        /// Reads and writes reach the wrapped fiducial's position on every access.
        /// </summary>
        public int X
        {
            get { return _plxFiducial.Fiducial.X; }
            set { _plxFiducial.Fiducial.X = value; }
        }

        public int Y
        {
            get { return _plxFiducial.Fiducial.Y; }
            set { _plxFiducial.Fiducial.Y = value; }
        }
    }
}
