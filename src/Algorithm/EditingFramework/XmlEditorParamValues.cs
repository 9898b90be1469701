/*
 * Describes one value slot of an editor parameter: a name, a type string, data text and an integer
 * range that defaults to 0 through 99999. DecodeValue sets the type and, on longer lines, the
 * range; DecodeValueName and DecodeValueData fill the name and data afterwards.
 */
namespace RalbeRex.Algorithm.EditingFramework
{
    public class XmlEditorParamValues
    {
        public XmlEditorParamValues()
        {
            _name = string.Empty;

            _type = string.Empty;
            
            _value = string.Empty;

            _min = 0;

            _max = 99999;
        }

        private string _name;
        public string ParamValueName
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _type;
        public string ParamValueType
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _value;
        public string ParamDataValue
        {
            get { return _value; }
            set { _value = value; }
        }

        private int _min;
        public int MinValue
        {
            get { return _min; }
            set { _min = value; }
        }

        private int _max;
        public int MaxValue
        {
            get { return _max; }
            set { _max = value; }
        }
    }
}
