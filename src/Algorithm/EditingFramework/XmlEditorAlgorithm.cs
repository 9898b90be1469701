/*
 * Holds the four descriptive strings of one algorithm header: name, type, family and parent, each
 * starting empty. DecodeAlgorithm fills the first three from an Alg line, and fills the parent
 * only when that line yields more than eight tokens.
 */
namespace RalbeRex.Algorithm.EditingFramework
{
    public class XmlEditorAlgorithm
    {
        public XmlEditorAlgorithm()
        {
            _algorithmName = string.Empty;

            _algoType = string.Empty;

            _algoFamily = string.Empty;

            _algoParent = string.Empty;
        }

        private string _algorithmName;
        public string AlgorithmName
        {
            get { return _algorithmName; }
            set { _algorithmName = value; }
        }

        private string _algoType;
        public string AlgoType
        {
            get { return _algoType; }
            set { _algoType = value; }
        }

        private string _algoFamily;
        public string AlgoFamily
        {
            get { return _algoFamily; }
            set { _algoFamily = value; }
        }

        private string _algoParent;
        public string AlgoParent
        {
            get { return _algoParent; }
            set { _algoParent = value; }
        }
    }
}
