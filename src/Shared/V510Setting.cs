using V510Com.Wrapper;

namespace RalbeRex.Shared
{
    /// <summary>
    /// The machine's settings as the engine reports them, read once its wrapper has connected
    /// (V510Machine).
    /// </summary>
    public class V510Setting
    {
        private V510MachineSetting _machine_setting;
        private double _x_resolution;
        private double _y_resolution;

        public void ReadV510Settings(V510ComWrapper wrapper)
        {
            _machine_setting = wrapper.V510MachineSetting;
            _x_resolution = wrapper.GetXResolution();
            _y_resolution = wrapper.GetYResolution();
        }
    }
}
