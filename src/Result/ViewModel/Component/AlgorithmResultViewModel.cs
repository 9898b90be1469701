/*
 * Fetches the inspection result text for one reference designator from the machine's COM wrapper
 * and parses it as a JSON list of CompDeviceInstance. It returns true with the last entry of that
 * list. It returns false with a null result for blank input, blank text, or a null or empty list.
 */
using System.Collections.Generic;
using System.Linq;
using RalbeRex.Application;
using RalbeRex.JsonManager;

namespace RalbeRex.Result.ViewModel.Component
{
    public class AlgorithmResultViewModel
    {
        public bool RetrieveDeviceResultByRefDes(string ref_des, out CompDeviceInstance result)
        {
            result = null;
            if (!string.IsNullOrWhiteSpace(ref_des))
            {
                var algorithmData = V510Machine.Instance.GetV510ComWrapper().Inspect().GetEditorInspectionResult(ref_des);
                if (!string.IsNullOrWhiteSpace(algorithmData))
                {
                    var _list = JsonSerializer<List<CompDeviceInstance>>.DeserializeObject(algorithmData);
                    if (_list != null && _list.Count > 0)
                    {
                        // When several device entries come back, only the last one is returned.
                        result = _list.Last();
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
