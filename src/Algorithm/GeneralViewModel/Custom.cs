/*
 * Holds a rectangle's offset and size as four integers, set either through the constructors or by
 * OCVParser from header/value pairs. The properties are read-only, so after construction only
 * OCVParser changes the values.
 */
using RalbeRex.Algorithm.Data;
using System.Collections.Generic;

namespace RalbeRex.Algorithm.GeneralViewModel
{
    public class Custom
    {
        #region variable
        private int _offset_x;
        private int _offset_y;
        private int _size_x;
        private int _size_y;
        #endregion

        #region property
        public int OffsetX { get => _offset_x; }
        public int OffsetY { get => _offset_y; }
        public int SizeX { get => _size_x; }
        public int SizeY { get => _size_y; }
        #endregion

        #region constructor
        public Custom()
        {
            _offset_x = 0;
            _offset_y = 0;
            _size_x = 0;
            _size_y = 0;
        }

        public Custom(int offset_x, int offset_y, int size_x, int size_y)
        {
            _offset_x = offset_x;
            _offset_y = offset_y;
            _size_x = size_x;
            _size_y = size_y;
        }
        #endregion

        #region method
        /// <summary>
        /// Matches headers case-sensitively and skips pairs whose value is null. A header that
        /// appears more than once is applied each time, so the last parsable or unparsable value
        /// wins.
        /// </summary>
        public void OCVParser(List<XmlPair> xml_pair)
        {
            // A null list leaves all four fields as they were.
            if(xml_pair != null)
            {
                foreach (XmlPair pair in xml_pair)
                {
                    if (pair.Value != null)
                    {
                        switch (pair.Header)
                        {
                            case "OffsetX":
                                // TryParse writes 0 into the field on failure, so a value such as
                                // "abc" resets the offset to 0 rather than keeping its earlier
                                // value.
                                int.TryParse(pair.Value, out _offset_x); break;
                            case "OffsetY":
                                int.TryParse(pair.Value, out _offset_y); break;
                            case "SizeX":
                                int.TryParse(pair.Value, out _size_x); break;
                            case "SizeY":
                                int.TryParse(pair.Value, out _size_y); break;
                            default: break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
