namespace RalbeRex.Algorithm.Data
{
    /// <summary>
    /// An "&lt;Algorithm[name]&gt; &lt;Type[..]&gt; &lt;Family[..]&gt; &lt;Parent[..]&gt;" line: the pairs
    /// hold the name, type, family and parent in that order.
    /// </summary>
    public class XmlAlgorithm : XmlGeneral
    {
        public XmlAlgorithm() { _xmlType = XmlType.Algorithm; }

        public string AlgoName
        {
            get { return FirstValue; }
            set { FirstValue = value; }
        }

        /// <summary>
        /// The value of the second pair ("ocv" for an OCV algorithm); empty when there is none.
        /// </summary>
        public string AlgoType
        {
            get { return algoList.Count > 1 ? algoList[1].Value : string.Empty; }
        }
    }

    /// <summary>
    /// A "&lt;Parameter[name]&gt; &lt;Field[value]&gt;..." line belonging to the algorithm above it.
    /// </summary>
    public class XmlParameter : XmlGeneral
    {
        public XmlParameter() { _xmlType = XmlType.Parameter; }

        public string ParamName
        {
            get { return FirstValue; }
        }
    }

    /// <summary>
    /// A lead-ringer line; unlike the other records it names its device in a "Device" pair rather
    /// than in the first one.
    /// </summary>
    public class XmlLeadRinger : XmlGeneral
    {
        public XmlLeadRinger() { _xmlType = XmlType.LeadRinger; }

        public string DeviceName
        {
            get
            {
                XmlPair pair = algoList.Find(x => x.Header == "Device");
                return pair == null ? string.Empty : pair.Value;
            }
        }
    }
}
