/*
 * Holds one device type string, given to the constructor and replaceable later through DevType.
 */
namespace RalbeRex.AOI_CEventSet
{
   public class EvEditDeviceEventArg
    {
        public EvEditDeviceEventArg(string devType)
        {
            DevType = devType;
        }

        public string DevType { get; set; }
    }
}
