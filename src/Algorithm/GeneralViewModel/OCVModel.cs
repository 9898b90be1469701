/*
 * Holds a model name, a designator and the designator's eUserType. These are filled either by the
 * constructors or by OCVParser from header/value pairs, and are then read through get-only
 * properties.
 */
using RalbeRex.Algorithm.Data;
using RalbeRex.Algorithm.Enum;
using System;
using System.Collections.Generic;

namespace RalbeRex.Algorithm.GeneralViewModel
{
    public class OCVModel
    {
        #region variable
        private string _model_name;
        private string _designator;
        private eUserType _designator_type;
        #endregion

        #region constructor
        public OCVModel()
        {
            _model_name = string.Empty;
            _designator = string.Empty;
            // The parameterless constructor starts with empty strings and Unknown, so fields
            // absent from a later OCVParser call keep these values.
            _designator_type = eUserType.Unknown;
        }

        public OCVModel(string model_name, string designator, int designator_type)
        {
            _model_name = model_name;
            _designator = designator;
            // The cast does not check the integer, so a number with no named eUserType member is
            // stored as it is.
            _designator_type = (eUserType)designator_type;
        }
        #endregion

        #region method
        /// <summary>
        /// Headers are matched case-sensitively, and pairs with a null value are ignored. When a
        /// header repeats, the later pair overwrites the earlier one, and unrecognised headers
        /// change nothing.
        /// </summary>
        public void OCVParser(List<XmlPair> xml_pair)
        {
            if (xml_pair != null)
            {
                foreach (XmlPair pair in xml_pair)
                {
                    if (pair.Value != null)
                    {
                        switch (pair.Header)
                        {
                            case "Model":
                                _model_name = pair.Value; break;
                            case "Designator":
                                _designator = pair.Value; break;
                            case "Type":
                                // Only the exact string "1" gives 1; "0", " 1", "true" and any
                                // other text all give 0, so this path can never produce Unknown
                                // unless that member is 0.
                                _designator_type = (eUserType)(pair.Value == "1" ? 1 : 0); break;
                            default: break;
                        }
                    }
                }
            }
        }
        #endregion

        #region property
        public string ModelName { get => _model_name; }
        public string Designator { get => _designator; }
        public eUserType DesignatorType { get => _designator_type; }
        #endregion
    }
}
