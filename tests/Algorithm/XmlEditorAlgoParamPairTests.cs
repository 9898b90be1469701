/*
 * Feeds editor XML lines one at a time to DecodeAlgorithm, which carries the current algorithm and
 * the parameter being built through its two ref arguments. An Algorithm line fills the algorithm's
 * fields. A Parameter line starts a new parameter and stores the finished one in current. A Value
 * line adds a range entry to the open parameter. Closing tags and non-numeric numbers return
 * false.
 */
using RalbeRex.Algorithm.EditingFramework;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class XmlEditorAlgoParamPairTests
    {
        [Fact]
        public void AlgorithmLineThenParameterLines_FillAlgorithmAndStorePreviousParameter()
        {
            var decoder = new XmlEditorAlgoParamPair();
            // Both start null; DecodeAlgorithm assigns them through ref.
            XmlEditorParameter param = null;
            XmlEditorAlgoParamPair current = null;

            // a root algorithm (empty parent) is read too
            Assert.True(decoder.DecodeAlgorithm("<Algorithm Name=\"Root\" Type=\"CRB\" Family=\"Passive\" Parent=\"\">", ref param, ref current));
            // Family is still read when Parent is empty, and the empty Parent stays an empty
            // string.
            Assert.Equal("Passive", current.Algo.AlgoFamily);
            Assert.Equal("", current.Algo.AlgoParent);

            Assert.True(decoder.DecodeAlgorithm("<Algorithm Name=\"Chip\" Type=\"CRB\" Family=\"Passive\" Parent=\"Base\">", ref param, ref current));
            Assert.Equal("Chip", current.Algo.AlgorithmName);
            Assert.Equal("CRB", current.Algo.AlgoType);
            Assert.Equal("Passive", current.Algo.AlgoFamily);
            Assert.Equal("Base", current.Algo.AlgoParent);

            Assert.True(decoder.DecodeAlgorithm("<Parameter Name=\"Threshold\" ResID=\"120\" Helper=\"Number\" Group=\"2\" Validate=\"true\">", ref param, ref current));
            Assert.Equal("Threshold", param.ParamName);
            // ResID and Group are parsed as integers, and Validate as a boolean.
            Assert.Equal(120, param.ResourceID);
            Assert.Equal(XmlEditorParameter.ParamHelper.Number, param.Helper);
            Assert.Equal(2, param.Group);
            Assert.True(param.CauseValidation);

            Assert.True(decoder.DecodeAlgorithm("<Value Type=\"int\" Max=\"255\" Min=\"0\">", ref param, ref current));
            // Max lands on the first entry of the open parameter's list, and the parameter is not
            // yet stored in current.
            Assert.Equal(255, param.ParamList[0].MaxValue);
            Assert.Empty(current.Parameters);

            // The next parameter line stores the finished one.
            Assert.True(decoder.DecodeAlgorithm("<Parameter Name=\"Mode\" ResID=\"7\" Helper=\"Unknown\" Group=\"1\" Validate=\"false\">", ref param, ref current));
            Assert.True(current.Parameters.ContainsKey("Threshold"));
            // An unknown Helper falls back to Text.
            Assert.Equal(XmlEditorParameter.ParamHelper.Text, param.Helper);
        }

        [Fact]
        public void ClosingAndBadNumberLinesAreRefused()
        {
            var decoder = new XmlEditorAlgoParamPair();
            XmlEditorParameter param = null;
            // Here current starts as an empty pair rather than null.
            XmlEditorAlgoParamPair current = new XmlEditorAlgoParamPair();

            Assert.False(decoder.DecodeAlgorithm("</Algorithm>", ref param, ref current));
            // A non-numeric ResID makes the whole Parameter line fail.
            Assert.False(decoder.DecodeAlgorithm("<Parameter Name=\"T\" ResID=\"x\" Helper=\"Number\" Group=\"2\" Validate=\"true\">", ref param, ref current));
        }
    }
}
