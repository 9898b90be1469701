// Stand-in for the view (camera field of view) part of the machine's hardware, reached over COM
// through V510ComWrapper.View(). No camera stands behind it, so no image is acquired.
namespace V510Com.Wrapper
{
    public class ViewWrapper
    {
        /// <summary>
        /// Raised when the camera has taken a frame of the current view.
        /// </summary>
        public event ImageAcquiredEventHandler OnImageAcquiredEvent;
    }
}
