using RalbeRex.Core;
using System.Collections.Generic;

namespace RalbeRex.Plx
{
    /// <summary>
    /// Panel region of interest pairing the components inside it with its bounding rectangle.
    /// </summary>
    public class PanelROI
    {
        private List<PlxComponentViewModel> _roiComponents;
        /// <summary>
        /// Get/Set Components in Panel ROI
        /// </summary>
        public List<PlxComponentViewModel> RoiComponents
        {
            get { return _roiComponents; }
            set { _roiComponents = value; }
        }

        private CartesianRect _bounds;
        /// <summary>
        /// Get/Set Bounding of Panel ROI
        /// </summary>
        public CartesianRect Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        /// <summary>
        /// Default Contructor
        /// </summary>
        public PanelROI()
        {
            _roiComponents = new List<PlxComponentViewModel>();
            // Bounds stays null until set, so callers must check it before use when this
            // constructor was used.
            _bounds = null;
        }

        /// <summary>
        /// Constructor with param
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="down"></param>
        public PanelROI(int left, int top, int right, int down)
        {
            _roiComponents = new List<PlxComponentViewModel>();
            // Arguments pass to CartesianRect in left, top, right, down order.
            _bounds = new CartesianRect(left, top, right, down);
        }


    }
}
