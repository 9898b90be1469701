/*
 * Adapts the shared target drawing to the live view, using the view model's DisplayGeometry and
 * ComponentBound members. CAD-to-image conversion goes through a static delegate, which
 * SetDelegate must install before DrawTarget runs with a non-empty bound. The class also stores
 * three per-instance draw flags with getters and setters.
 */
using RalbeRex.Core;
using System.Windows;
using System.Windows.Media;

namespace RalbeRex.Plx
{
    public class LiveTargetGeometry : TargetGeometry
    {
        /// <summary>
        /// Static and shared by all live instances; assigning it here leaves the camera converter
        /// untouched.
        /// </summary>
        public static DelegateConvertCadToImg convertCadToImg = null;
        public delegate Point DelegateConvertCadToImg(int x, int y);

        /// <summary>
        /// These flags are only stored and returned by this class; DrawTarget does not read them,
        /// so they affect drawing only where a caller checks them.
        /// </summary>
        private bool isDrawSearchArea;
        private bool isDrawTargetShape;
        private bool isDrawTargetCross;

        public static void SetDelegate(DelegateConvertCadToImg method)
        {
            convertCadToImg = method;
        }

        public void SetIsDrawSearchArea(bool value)
        {
            isDrawSearchArea = value;
        }
        public void SetIsDrawTargetShape(bool value)
        {
            isDrawTargetShape = value;
        }
        public void SetIsDrawTargetCross(bool value)
        {
            isDrawTargetCross = value;
        }

        public bool GetIsDrawSearchArea()
        {
            return isDrawSearchArea;
        }

        public bool GetIsDrawTargetShape()
        {
            return isDrawTargetShape;
        }

        public bool GetIsDrawTargetCross()
        {
            return isDrawTargetCross;
        }

        /// <summary>
        /// Replaces the view model's DisplayGeometry object itself, whereas DrawTarget edits the
        /// Rect of whichever object this getter pair returns.
        /// </summary>
        public override void SetSearchAreaRect(RectangleGeometry rect)
        {
            plxComponentViewModel.DisplayGeometry = rect;
        }

        public override RectangleGeometry GetSearchAreaRect()
        {
            return plxComponentViewModel.DisplayGeometry;
        }

        public override Point ConvertCadToImg(int x, int y)
        {
            return convertCadToImg(x, y);
        }

        public override CartesianRect GetComponentBound()
        {
            return plxComponentViewModel.ComponentBound;
        }
    }
}
