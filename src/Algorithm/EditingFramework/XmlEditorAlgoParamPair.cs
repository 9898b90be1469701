/*
 * Parses an algorithm definition one text line at a time into an XmlEditorAlgorithm and a
 * dictionary of XmlEditorParameter keyed by name. The caller feeds lines in order to
 * DecodeAlgorithm, passing the in-progress parameter and pair by ref. An Alg line starts a new
 * pair, and a Par line stores the previous parameter and starts another. Val lines, CDATA lines
 * and other lines fill that parameter's values. The instance the method is called on supplies only
 * the split settings and scratch fields.
 */
using System;
using System.Collections.Generic;

namespace RalbeRex.Algorithm.EditingFramework
{
    public class XmlEditorAlgoParamPair
    {
        private XmlEditorAlgorithm algo;
        private Dictionary<string, XmlEditorParameter> parameters;
        private char[] splitCondition1 = { ' ', '=', '"', '<', '>', '!', '[', ']' };
        private char[] char_double_quotation_mark = { '"' };
        private char[] char_square_bracket = { '[', ']' };
        private string[] token;
        private string temp_data = string.Empty;

        public XmlEditorAlgoParamPair()
        {
            algo = new XmlEditorAlgorithm();
            parameters = new Dictionary<string, XmlEditorParameter>();
        }

        public bool DecodeAlgorithm(string line, ref XmlEditorParameter xmlParam, ref XmlEditorAlgoParamPair curAlgoParamPair)
        {
            try
            {
                // Blank lines, closing tags (second character '/') and the bare "<Values>" tag
                // return false without changing state.
                if (line.Trim() == "" || line[1] == '/' || line == "<Values>") { return false; }
                // The three characters after the first one choose the branch; a line shorter than
                // four characters throws and returns false.
                temp_data = line.Substring(1, 3);
                token = line.Split(splitCondition1, StringSplitOptions.RemoveEmptyEntries);
                if (temp_data == "Alg")
                {
                    // With empty entries removed, attribute names and values alternate. For
                    // example, <Algorithm Name="A" Type="B" Family="C"> gives seven tokens, with
                    // A, B and C at 2, 4 and 6. Fewer than seven tokens leaves the pair unchanged
                    // but still returns true.
                    if (token != null && token.Length > 6)
                    {
                        curAlgoParamPair = new XmlEditorAlgoParamPair();
                        curAlgoParamPair.algo.AlgorithmName = token[2];
                        curAlgoParamPair.algo.AlgoType = token[4];
                        curAlgoParamPair.algo.AlgoFamily = token[6];
                        if (token.Length > 8)
                        {
                            curAlgoParamPair.algo.AlgoParent = token[8];
                        }
                    }
                }
                else if (temp_data == "Par")
                {
                    // Re-splitting on quotes only keeps values that contain spaces whole, and
                    // places attribute values at odd indices.
                    token = line.Split(char_double_quotation_mark);
                    // The previous parameter is stored only if it has values and its name is new,
                    // so a duplicate name keeps the first one. A parameter is stored here only
                    // when the next Par line arrives.
                    if (xmlParam != null && xmlParam.ParamList != null && xmlParam.ParamList.Count > 0 && !curAlgoParamPair.parameters.ContainsKey(xmlParam.ParamName))
                    {
                        curAlgoParamPair.parameters.Add(xmlParam.ParamName, xmlParam);
                    }
                    xmlParam = new XmlEditorParameter();
                    if (!xmlParam.DecodeParam(token)) { return false; }
                }
                else if (temp_data == "Val")
                {
                    // Val lines use the tokens from the general split made above.
                    if (!xmlParam.DecodeValue(token)) { return false; }
                }
                else if (temp_data == "![C")
                {
                    token = line.Split(char_square_bracket);
                    if (!xmlParam.DecodeValueData(token)) { return false; }
                }
                else
                {
                    // Any other line is taken as a value name for the current parameter.
                    if (!xmlParam.DecodeValueName(token)) { return false; }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public XmlEditorAlgorithm Algo
        {
            get { return algo; }
            set { algo = value; }
        }

        public Dictionary<string, XmlEditorParameter> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
    }
}
