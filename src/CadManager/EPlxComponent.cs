/*
 * Holds one component's columns as header-to-text pairs, copied from a caller's dictionary, and
 * gives typed reads and writes over them. Readers return null, or false with zero through an out
 * parameter, when a column is absent or isn't an integer. Writers only overwrite columns that
 * already exist and never add one. The board number is the text before the first colon of the
 * reference designator: GetBoardId reads it and SetBoardId rewrites it. WriteHeader and ToString
 * walk the same dictionary, so the header line and the value line list the columns in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.CadManager
{
    public class EPlxComponent
    {
        #region EPlxParam

        /// <summary>
        /// Column header names used as dictionary keys; a lookup matches only the exact text,
        /// letter case included.
        /// </summary>
        private const string REFDES = "REFDES";
        private const string PACKAGE = "PACKAGE";
        private const string CADANGLE = "CAD_ANGLE(CCW)";
        private const string OFFSETX = "COMP_OX";
        private const string OFFSETY = "COMP_OY";
        private const string SIDE = "SIDE";
        private const string PLACED = "PLACED";
        private const string CPN = "CPN";
        private const string DESCRIPTION = "DESCRIPTION";
        private const string SMDTHT = "SMD/THT";
        private const string PINCOUNT = "PIN_COUNT";
        private const string CADPITCH = "CAD_PITCH";
        private const string MPN = "MPN_ID";
        private const string COMPTYPE = "COMPTYPE";
        private const string COMPSUBTYPE = "COMPSUBTYPE";
        private const string CADX = "CAD_X";
        private const string CADY = "CAD_Y";

        #endregion

        #region FIELD

        /// <summary>
        /// Maps a column header to its raw cell text; every property and method reads or writes
        /// through this one map.
        /// </summary>
        private Dictionary<string, string> _eplxParam;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Leaves the map empty, so every getter returns null or false and ToString falls back to
        /// the type name.
        /// </summary>
        protected EPlxComponent()
        {
            _eplxParam = new Dictionary<string, string>();
        }

        public EPlxComponent(Dictionary<string, string> eplxParam)
        {
            // Builds a fresh dictionary, so later writes on this instance, such as SetBoardId,
            // never reach the source map or the component it was cloned from.
            _eplxParam = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> val in eplxParam)
            {
                _eplxParam.Add(val.Key, string.Copy(val.Value));
            }
        }

        #endregion

        #region METHOD

        /// <summary>
        /// Get component clone.
        /// </summary>
        /// <returns>Component clone.</returns>
        public EPlxComponent Clone()
        {
            // Goes through the copying constructor, so the original and the clone share no
            // dictionary.
            return new EPlxComponent(_eplxParam);
        }

        #endregion

        #region PROPERTY

        public string Key
        {
            get
            {
                // The reference designator, board prefix included, serves as the component's
                // identity; this is null when there is no REFDES column.
                return this.Refdes;
            }
        }

        public string Refdes
        {
            get
            {
                if (_eplxParam.ContainsKey(REFDES))
                    return _eplxParam[REFDES];
                else
                    return null;
            }
            set
            {
                // Writes only when the column exists, so a component without REFDES never gains
                // one.
                if (_eplxParam.ContainsKey(REFDES))
                    _eplxParam[REFDES] = value.ToString();
            }
        }

        public string Package
        {
            get
            {
                if (_eplxParam.ContainsKey(PACKAGE))
                    return _eplxParam[PACKAGE];
                else
                    return null;
            }
        }

        public string Side
        {
            get
            {
                if (_eplxParam.ContainsKey(SIDE))
                    return _eplxParam[SIDE];
                else
                    return null;
            }
        }

        public string Placed
        {
            get
            {
                if (_eplxParam.ContainsKey(PLACED))
                    return _eplxParam[PLACED];
                else
                    return null;
            }
        }

        public string Cpn
        {
            get
            {
                if (_eplxParam.ContainsKey(CPN))
                    return _eplxParam[CPN];
                else
                    return null;
            }
        }

        public string Description
        {
            get
            {
                if (_eplxParam.ContainsKey(DESCRIPTION))
                    return _eplxParam[DESCRIPTION];
                else
                    return null;
            }
        }

        public string SmdTht
        {
            get
            {
                if (_eplxParam.ContainsKey(SMDTHT))
                    return _eplxParam[SMDTHT];
                else
                    return null;
            }
        }

        public string PinCount
        {
            get
            {
                if (_eplxParam.ContainsKey(PINCOUNT))
                    return _eplxParam[PINCOUNT];
                else
                    return null;
            }
        }

        public string Pitch
        {
            get
            {
                if (_eplxParam.ContainsKey(CADPITCH))
                    return _eplxParam[CADPITCH];
                else
                    return null;
            }
        }

        public string MpnID
        {
            get
            {
                if (_eplxParam.ContainsKey(MPN))
                    return _eplxParam[MPN];
                else
                    return null;
            }
        }

        public string CompType
        {
            get
            {
                if (_eplxParam.ContainsKey(COMPTYPE))
                    return _eplxParam[COMPTYPE];
                else
                    return null;
            }
        }

        public string CompSubType
        {
            get
            {
                if (_eplxParam.ContainsKey(COMPSUBTYPE))
                    return _eplxParam[COMPSUBTYPE];
                else
                    return null;
            }
        }

        /// <summary>
        /// Each integer setter stores the decimal text, so 90 becomes "90", and does nothing when
        /// the column is missing; COMP_ROT is a literal key here and in GetCompAngle.
        /// </summary>
        public int CadAngle { set { if (_eplxParam.ContainsKey(CADANGLE)) _eplxParam[CADANGLE] = value.ToString(); } }

        public int OffsetX { set { if (_eplxParam.ContainsKey(OFFSETX)) _eplxParam[OFFSETX] = value.ToString(); } }

        public int OffsetY { set { if (_eplxParam.ContainsKey(OFFSETY)) _eplxParam[OFFSETY] = value.ToString(); } }

        public int CadX { set { if (_eplxParam.ContainsKey(CADX)) _eplxParam[CADX] = value.ToString(); } }

        public int CadY { set { if (_eplxParam.ContainsKey(CADY)) _eplxParam[CADY] = value.ToString(); } }

        public int CompRot { set { if (_eplxParam.ContainsKey("COMP_ROT")) _eplxParam["COMP_ROT"] = value.ToString(); } }

        public bool GetCadAngle(out int angle)
        {
            // The result is zero and the method returns false whenever the column is missing or
            // its text doesn't parse as an integer, such as "90.5" or "".
            angle = 0;
            if (_eplxParam.ContainsKey(CADANGLE) && int.TryParse(_eplxParam[CADANGLE], out angle))
                return true;
            else
                return false;
        }

        public bool GetCompAngle(out int angle)
        {
            angle = 0;
            // Reads the same COMP_ROT column that CompRot writes.
            if (_eplxParam.ContainsKey("COMP_ROT") && int.TryParse(_eplxParam["COMP_ROT"], out angle))
                return true;
            else
                return false;
        }

        public bool GetOffsetX(out int off_x)
        {
            off_x = 0;
            if (_eplxParam.ContainsKey(OFFSETX) && int.TryParse(_eplxParam[OFFSETX], out off_x))
                return true;
            else
                return false;
        }

        public bool GetOffsetY(out int off_y)
        {
            off_y = 0;
            if (_eplxParam.ContainsKey(OFFSETY) && int.TryParse(_eplxParam[OFFSETY], out off_y))
                return true;
            else
                return false;
        }

        public bool GetCadX(out int x)
        {
            x = 0;
            if (_eplxParam.ContainsKey(CADX) && int.TryParse(_eplxParam[CADX], out x))
                return true;
            else
                return false;
        }

        public bool GetCadY(out int y)
        {
            y = 0;
            if (_eplxParam.ContainsKey(CADY) && int.TryParse(_eplxParam[CADY], out y))
                return true;
            else
                return false;
        }

        /// <summary>
        /// if refdes contains no board id then set board id to 1
        /// </summary>
        /// <returns></returns>
        public int GetBoardId()
        {
            // Zero means there is no reference designator at all; a designator whose part before
            // the first colon isn't an integer gives 1. For example, "2:R10" gives 2, while "R10"
            // splits into the single part "R10" and gives 1, as does "A:R10".
            int retVal = 0;

            string refDes = this.Refdes;
            if (refDes != null && refDes != string.Empty)
            {
                string[] splitRef = refDes.ToUpper().Split(':');
                if (splitRef.Length > 0)
                {
                    if (!int.TryParse(splitRef[0], out retVal))
                    {
                        retVal = 1;
                    }
                }
                else
                {
                    retVal = 1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// set boardid for multi pcb
        /// </summary>
        /// <param name="boardId"></param>
        public void SetBoardId(int boardId)
        {
            // Ids below 1 are not boards and are ignored.
            if (boardId < 1)
                return;

            // Only a designator that already has a colon is rewritten, so "R10" stays as it is;
            // otherwise everything before the first colon is replaced, and SetBoardId(3) turns
            // "1:C5" into "3:C5".
            string refDes = this.Refdes;
            if (refDes != null && refDes != string.Empty)
            {
                int iRef = refDes.IndexOf(':');
                if (iRef != -1)
                {
                    // When the text after the first colon contains "barcode" in any letter case,
                    // the prefix is dropped instead, so "1:Barcode1" becomes "Barcode1". Only the
                    // first colon splits, so "1:2:C5" with board 3 gives "3:2:C5".
                    string newRefDes = refDes.Substring(iRef + 1).ToLower().Contains("barcode") ? refDes.Substring(iRef + 1) : boardId.ToString() + ":" + refDes.Substring(iRef + 1);
                    // The Refdes setter stores this, because the REFDES column must exist for
                    // Refdes to have returned a non-empty value.
                    this.Refdes = newRefDes;
                }
            }   
        }
       
        public override string ToString()
        {
            if (_eplxParam == null || _eplxParam.Count() <= 0)
                return base.ToString();

            string retVal = string.Empty;

            // Joins the values with tabs and no trailing tab, because the counter reaches zero on
            // the last value. For example, "R1", "0805" and "TOP" give "R1\t0805\tTOP", in the
            // same order as WriteHeader's keys.
            var vals = _eplxParam.Values;
            int valCnt = _eplxParam.Count;

            foreach (string val in vals)
            {
                valCnt--;
                if (valCnt == 0)
                    retVal += val;
                else
                    retVal = retVal += val + '\t';
            }

            return retVal;
        }

        public string WriteHeader()
        {
            string retVal = string.Empty;

            if (_eplxParam != null && _eplxParam.Count() > 0)
            {
                // Joins the keys with tabs in the same way as ToString joins the values, with "//"
                // in front of the first key, giving "//REFDES\tPACKAGE\tSIDE"; an empty map gives
                // an empty string.
                var keys = _eplxParam.Keys;
                int keyCnt = keys.Count;

                bool first = true;
                foreach (var key in keys)
                {
                    keyCnt--;
                    if (keyCnt == 0)
                        retVal += key;
                    else
                    {
                        if (first)
                        {
                            first = false;
                            retVal = "//" + retVal + key + '\t';
                        }
                        else
                            retVal = retVal += key + '\t';
                    }
                }
            }

            return retVal;
        }

        #endregion

    }

}
