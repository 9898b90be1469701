using RalbeRex.Resources;

namespace RalbeRex.Plx
{
    /// <summary>
    /// The dialog texts of the CAD pages, looked up in the current language; a text
    /// that is missing falls back to its key.
    /// </summary>
    public sealed class StringResources
    {
        private static readonly StringResources _instance = new StringResources();

        private StringResources()
        {
        }

        public static StringResources Instance => _instance;

        public string lack_epad_eplx_info_alert => ResourceManager.GetResouceNameByKey("lack_epad_eplx_info_alert");
        public string lack_eplx_info_alert => ResourceManager.GetResouceNameByKey("lack_eplx_info_alert");
        public string lack_epad_info_alert => ResourceManager.GetResouceNameByKey("lack_epad_info_alert");
    }
}
