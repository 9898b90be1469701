using RalbeRex.Resources.Languages;

namespace RalbeRex.Plx
{
    /// <summary>
    /// The dialog texts of the CAD pages, read from the dialog string resources.
    /// </summary>
    public sealed class StringResources
    {
        private static readonly StringResources _instance = new StringResources();

        private StringResources()
        {
        }

        public static StringResources Instance => _instance;

        public string lack_epad_eplx_info_alert => DialogStrResx.lack_epad_eplx_info_alert;
        public string lack_eplx_info_alert => DialogStrResx.lack_eplx_info_alert;
        public string lack_epad_info_alert => DialogStrResx.lack_epad_info_alert;
    }
}
