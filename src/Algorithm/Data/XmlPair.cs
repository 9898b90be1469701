using System;

namespace RalbeRex.Algorithm.Data
{
    /// <summary>
    /// One "&lt;Header[Value]&gt;" tag of a tagged setting line.
    /// </summary>
    [Serializable]
    public class XmlPair
    {
        public string Header { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// The inverse of XmlGeneral.Decode: Header "Model" and Value "m1" give "&lt;Model[m1]&gt;".
        /// </summary>
        public string Serialize()
        {
            return "<" + Header + "[" + Value + "]>";
        }

        public bool IsIdentical(XmlPair other)
        {
            return other != null && Header == other.Header && Value == other.Value;
        }
    }
}
