// Stand-in for the stage (gantry) part of the machine's hardware, reached over COM through
// V510ComWrapper.Stage(). No stage or camera stands behind it: no image is acquired, and no
// height map is measured.
using System.Collections.Generic;

namespace V510Com.Wrapper
{
    public class StageWrapper
    {
        /// <summary>
        /// Raised when the camera has taken a frame at a stage position.
        /// </summary>
        public event ImageAcquiredEventHandler OnImageAcquiredEvent;

        /// <summary>
        /// The 3D heights measured in the region; the list stays as it was without a height sensor.
        /// </summary>
        public void GetHeightMapByRegion(int x, int y, int width, int height, ref List<int> heights)
        {
        }
    }
}
