/*
 * Holds one details string, stored unchanged by the constructor and replaceable later through
 * EventDetails.
 */
namespace RalbeRex.AOI_CEventSet
{
   public class EvGeneralEventEventArg
    {
        public string EventDetails { get; set; }

        public EvGeneralEventEventArg(string eventDetails)
        {
            EventDetails = eventDetails;
        }
    }
}
