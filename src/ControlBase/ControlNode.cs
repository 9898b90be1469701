using RalbeRex.Application.Enum;

namespace ControlBase
{
    /// <summary>
    /// Where a control's value lives in a device's JSON: a plain object (JObject) or an element of
    /// an array (JArray, at array_index) under parent_node_name, keyed child_node_name. The
    /// default value (a boxed int, string, float or bool) is written when the key is missing.
    /// </summary>
    public class ControlNode
    {
        public EnumAlgorithm.JsonType json_type { get; set; }
        public string parent_node_name { get; set; }
        public string child_node_name { get; set; }
        public int array_index { get; set; }
        public object default_value { get; set; }
    }
}
