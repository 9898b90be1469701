// Stand-in for the machine settings that the inspection engine (over COM) reads from its camera:
// the size of one camera frame, in pixels.
namespace V510Com.Wrapper
{
    public class V510MachineSetting
    {
        public int FrameWidth { get; }

        public int FrameHeight { get; }
    }
}
