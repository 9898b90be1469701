// Stand-in for the shared camera images of the machine's inspection engine, reached over COM
// through V510ComWrapper.CSharedImages(). No camera stands behind it: there is no shared frame, so
// every pointer is IntPtr.Zero and every size 0.
using System;

namespace V510Com.Wrapper
{
    public class CSharedImagesWrapper
    {
        public IntPtr WGetSharedRGBAlgoVram()
        {
            return IntPtr.Zero;
        }

        public IntPtr WGetSharedRGBPureVram()
        {
            return IntPtr.Zero;
        }

        public IntPtr WGetSharedPureVram(int vramIndex)
        {
            return IntPtr.Zero;
        }

        public IntPtr WGetROIImagePlane(int planeIndex, out int width, out int height)
        {
            width = 0;
            height = 0;
            return IntPtr.Zero;
        }

        public IntPtr WGetROIImagePlane_OddComp(int planeIndex, out int width, out int height,
                                                out int x1, out int x2, out int y1, out int y2)
        {
            x1 = 0;
            x2 = 0;
            y1 = 0;
            y2 = 0;
            return WGetROIImagePlane(planeIndex, out width, out height);
        }
    }
}
