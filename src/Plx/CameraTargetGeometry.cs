/*
 * Adapts the shared target drawing to the camera view. The search area and component bound are
 * read from and written to the view model's CV-prefixed members. CAD-to-image conversion goes
 * through a static delegate, which SetDelegate must install before DrawTarget runs with a
 * non-empty bound.
 */
using RalbeRex.Core;
using System.Windows;
using System.Windows.Media;

namespace RalbeRex.Plx
{
    public class CameraTargetGeometry : TargetGeometry
    {
        /// <summary>
        /// Static, so every camera instance shares one converter; it is separate from the
        /// LiveTargetGeometry field of the same name.
        /// </summary>
        public static DelegateConvertCadToImg convertCadToImg = null;
        public delegate Point DelegateConvertCadToImg(int x, int y);

        public static void SetDelegate(DelegateConvertCadToImg method)
        {
            convertCadToImg = method;
        }

        public override void SetSearchAreaRect(RectangleGeometry rect)
        {
            plxComponentViewModel.CVDisplayGeometry = rect;
        }

        public override RectangleGeometry GetSearchAreaRect()
        {
            return plxComponentViewModel.CVDisplayGeometry;
        }

        public override Point ConvertCadToImg(int x, int y)
        {
            return convertCadToImg(x, y);
        }

        public override CartesianRect GetComponentBound()
        {
            return plxComponentViewModel.CVComponentBound;
        }
    }
}
