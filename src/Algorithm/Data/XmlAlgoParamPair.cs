using System.Collections.Generic;

namespace RalbeRex.Algorithm.Data
{
    /// <summary>
    /// One algorithm line with the parameter lines that follow it.
    /// </summary>
    public class XmlAlgoParamPair
    {
        public XmlAlgorithm Algo { get; set; }
        public List<XmlParameter> Parameters { get; set; }

        public XmlAlgoParamPair()
        {
            Parameters = new List<XmlParameter>();
        }
    }
}
