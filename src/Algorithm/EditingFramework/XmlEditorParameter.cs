/*
 * Holds one editor parameter built from split text lines: attributes from its Par line and an
 * ordered list of XmlEditorParamValues. DecodeValue appends a value slot. DecodeValueName names
 * the slot at _curIndex, and DecodeValueData sets that slot's data and then advances _curIndex, so
 * a value's name must arrive before its data. Every Decode method returns false instead of
 * throwing when a token is missing or not a number.
 */
using System;
using System.Collections.Generic;

namespace RalbeRex.Algorithm.EditingFramework
{
    public class XmlEditorParameter
    {
        public enum ParamHelper
        {
            Number, Text, ReadOnly, TrueFalse, Selection, Line, Circle, Ellipse, Box, Diamond, Group, Action, Algorithm, Script
        };

        private string _paramName;

        private int _resourceID;

        private ParamHelper _helper;

        private int _group;

        private bool _causeValidation;

        private List<XmlEditorParamValues> _paramList;

        public XmlEditorParameter()
        {
            _paramName = string.Empty;

            _resourceID = 0;

            _helper = ParamHelper.Text;

            _group = -1;

            _causeValidation = false;

            _paramList = new List<XmlEditorParamValues>();

            _curIndex = 0;
        }

        /// <summary>
        /// The -1 initializer is replaced by 0 in the constructor, which runs after field
        /// initializers, so the first value name and data go to slot 0.
        /// </summary>
        private int _curIndex = -1;

        public bool DecodeParam(string[] token)
        {
            try
            {
                // Tokens come from splitting on quotes. <Parameter Name="P" ResourceID="5"
                // Helper="Number" Group="2" CauseValidation="true"> gives 11 pieces, with P, 5,
                // Number, 2 and true at 1, 3, 5, 7 and 9.
                if (token != null && token.Length > 10)
                {
                    ParamName = token[1];

                    // A non-numeric value here or in Group returns false, but ParamName and any
                    // fields set before it keep their new values.
                    ResourceID = Convert.ToInt32(token[3]);

                    Helper = ParseToHelperEnum(token[5]);

                    Group = Convert.ToInt32(token[7]);

                    // Only the exact lowercase text "true" enables validation.
                    CauseValidation = token[9] == "true";

                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DecodeValue(string[] token)
        {
            try
            {
                if (token != null)
                {
                    XmlEditorParamValues pv = new XmlEditorParamValues();
                    // With the general split, <Value Type="Number" Max="10" Min="1"> gives seven
                    // tokens: type at 2, maximum at 4 and minimum at 6. With six or fewer tokens
                    // the range stays 0 to 99999, and fewer than three tokens throws and returns
                    // false.
                    int j = 2;

                    pv.ParamValueType = token[j];
                    if (token.Length > 6)
                    {
                        pv.MinValue = System.Convert.ToInt32(token[(j * 3)]);
                        pv.MaxValue = System.Convert.ToInt32(token[(j * 2)]);
                    }
                    _paramList.Add(pv);

                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DecodeValueName(string[] token)
        {
            try
            {
                // Checking Count against _curIndex ensures a slot exists before it is named.
                if (token != null && token.Length>0 && _paramList.Count > _curIndex)
                {
                    ParamList[_curIndex].ParamValueName = token[0];
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DecodeValueData(string[] token)
        {
            try
            {
                // Splitting "<![CDATA[abc]]>" on square brackets gives "<!", "CDATA", "abc", ""
                // and ">", so the data is at index 2.
                if (token != null && token.Length > 2 && _paramList.Count > _curIndex)
                {
                    ParamList[_curIndex].ParamDataValue = token[2];
                    _curIndex++;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Matching is case-sensitive, and unknown names fall back to Text, the same as the
        /// constructor default.
        /// </summary>
        public ParamHelper ParseToHelperEnum(string name)
        {
            switch (name)
            {
                case "Number": return ParamHelper.Number; // 0
                case "Text": return ParamHelper.Text; // 1
                case "ReadOnly": return ParamHelper.ReadOnly; // 2
                case "TrueFalse": return ParamHelper.TrueFalse; // 3
                case "Selection": return ParamHelper.Selection; // 4
                case "Line": return ParamHelper.Line; // 5
                case "Circle": return ParamHelper.Circle; // 6
                case "Ellipse": return ParamHelper.Ellipse; // 7
                case "Box": return ParamHelper.Box; // 8
                case "Diamond": return ParamHelper.Diamond; // 9
                case "Group": return ParamHelper.Group; // 10
                case "Action": return ParamHelper.Action; // 11
                case "Algorithm": return ParamHelper.Algorithm; // 12
                case "Script": return ParamHelper.Script; // 13
                default: return ParamHelper.Text;
            }
        }

        public string ParamName
        {
            get { return _paramName; }
            set { _paramName = value; }
        }

        public int ResourceID
        {
            get { return _resourceID; }
            set { _resourceID = value; }
        }        

        public ParamHelper Helper
        {
            get { return _helper; }
            set { _helper = value; }
        }

        public int Group
        {
            get { return _group; }
            set { _group = value; }
        }

        public bool CauseValidation
        {
            get { return _causeValidation; }
            set { _causeValidation = value; }
        }

        public List<XmlEditorParamValues> ParamList
        {
            get { return _paramList; }
            set { _paramList = value; }
        }

    }
}
