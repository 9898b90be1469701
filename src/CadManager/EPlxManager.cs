/*
 * Parses tab-separated ePLX placement text into a dictionary of EPlxComponent objects, keyed by
 * upper-cased reference designator. It then edits that dictionary in place: it rotates angles,
 * offsets and XY positions, removes or renumbers boards, and moves or clones components onto other
 * boards. Deserialize also rebuilds static header and extra-column state, which the properties
 * expose, on each non-null call. The rotation overloads hand each entry to RotateEplxAngle and
 * then RotateEplxGlobalCoordinate, which change the object they receive. The move and clone
 * helpers find entries with GetEPlxComponent, which tries a "board:refdes" key and then a plain
 * refdes key, and store results through AddIntoEPlxDictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using RalbeRex.Core;
using RalbeRex.EPlx;
using RalbeRex.Utilities;
using RalbeRex.Plx;

namespace RalbeRex.CadManager
{
    /// <summary>
    /// Every member is static, so parse results and header state are shared by all callers in the
    /// process.
    /// </summary>
    public class EPlxManager
    {
        #region static methods

        /// <summary>
        /// Parsing ePLX data 
        /// EPlx data coordinates are in the order: x = r * cos(alpha) and y = r * sin(alpha)
        /// ReferenceX = width despite of rotation, ReferenceY = length despite of rotation
        /// </summary>
        /// <param name="lines"></param>
        public static Dictionary<String, EPlxComponent> Deserialize(string[] lines)
        {
            // A null input returns null before the static header and extend lists are reset, so
            // they keep the previous call's contents.
            if (lines == null)
            {
                return null;
            }

            // Keys are the component Key upper-cased, or "" when Key is null, so all rows without
            // a key share one slot.
            Dictionary<String, EPlxComponent> eplxKeyValuePair = new Dictionary<String, EPlxComponent>();
            // Switches from header search to data rows once a header is found and never switches
            // back, so only one header is read per call.
            bool previous_line_is_header = false;

            // The static state is rebuilt here, so EPlxHeader and EPlxExtendInfoList describe only
            // this call's input afterwards.
            _headerList = new List<string>();
            _extendInfoList = new Dictionary<string, List<string>>();

            string[] tmpDataList = null;

            foreach (string linedata in lines)
            {
                // Empty lines are skipped in both phases; lines holding only whitespace are not.
                if (linedata == "" || linedata == string.Empty)
                {
                    continue;
                }

                if (!previous_line_is_header)
                {
                    // Before the header, empty fields are dropped. The first line with at least
                    // two non-empty tab-separated fields becomes the header, and single-field
                    // lines before it are ignored.
                    tmpDataList = linedata.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    if (tmpDataList.Count() > 1)
                    {
                        for (int i = 0; i < tmpDataList.Count(); i++)
                        {
                            // Check "//" in the header and remove it (actually we can write if above only check [0] but here still check all to make sure not to left anything)
                            if (tmpDataList[i].Contains("//") && i == 0)
                            {
                                // When the first column contains "//", its first two characters
                                // are removed, e.g. "//RefDes" becomes "RefDes".
                                tmpDataList[i] = tmpDataList[i].Remove(0, 2);
                            }

                            _headerList.Add(tmpDataList[i]);
                        }

                        previous_line_is_header = true;
                    }
                }
                else
                {
                    // Data rows keep empty fields so every value stays aligned with its header
                    // column.
                    tmpDataList = linedata.Split(new char[] { '\t' });

                    // Rows whose field count differs from the header's are skipped without notice.
                    if (_headerList != null && _headerList.Count == tmpDataList.Length)
                    {
                        // Rebuilt for each accepted row; after the loop the static field holds the
                        // list of the last accepted row.
                        extendPropertiesList = new List<string>();

                        // filter original ePLX data & read from header list
                        Dictionary<String, String> component_properties_in_value_fm_eplx_header = new Dictionary<String, String>();
                        for (int i = 0; i < _headerList.Count; i++)
                        {
                            // Header names are compared upper-cased, so "RefDes" and "REFDES"
                            // count as the same column.
                            string eachHeader = _headerList[i].ToUpper();

                            if (!component_properties_in_value_fm_eplx_header.ContainsKey(eachHeader))
                            {
                                // The first column with a given name sets the value, and each such
                                // non-REFDES value is appended to the extend list in column order.
                                component_properties_in_value_fm_eplx_header.Add(eachHeader, tmpDataList[i]);

                                if (!eachHeader.Equals("REFDES"))
                                {
                                    extendPropertiesList.Add(tmpDataList[i]);
                                }
                            }
                            else //Eplx - RefDes Header is located in multiple columns
                            {
                                // A repeated column name overwrites the earlier value and appends
                                // "0". For example, columns REFDES, X, Y, REFDES keep the last
                                // REFDES value and give the extend list X, Y, "0".
                                component_properties_in_value_fm_eplx_header[eachHeader] = tmpDataList[i];
                                extendPropertiesList.Add("0");
                            }
                        }

                        // EPlxComponent is built from the upper-cased header-to-value map, and its
                        // Key picks the dictionary slot.
                        EPlxComponent ePlxDecoder = new EPlxComponent(component_properties_in_value_fm_eplx_header);
                        string keyRefdes = "";
                        if (ePlxDecoder.Key != null)
                        {
                            keyRefdes = ePlxDecoder.Key.ToUpper();
                        }

                        // A repeated key replaces the component but keeps the extend list stored
                        // for its first row in _extendInfoList.
                        if (eplxKeyValuePair.ContainsKey(keyRefdes))
                        {
                            eplxKeyValuePair[keyRefdes] = ePlxDecoder;
                        }
                        else
                        {
                            _extendInfoList.Add(keyRefdes, extendPropertiesList);

                            eplxKeyValuePair.Add(keyRefdes, ePlxDecoder);
                        }
                    }
                }
            }

            // One empty map is created per header column after the first; when no header was
            // found, the list stays empty.
            _listOfePlxComponentMap = new List<Dictionary<string, List<PlxComponentViewModel>>>();

            // we minus 1 because the first column represents the description of the component
            for (int i = 0; i < _headerList.Count - 1; i++)
            {
                Dictionary<string, List<PlxComponentViewModel>>  item = new Dictionary<string,List<PlxComponentViewModel>>();
                _listOfePlxComponentMap.Add(item);
            }

            return eplxKeyValuePair;
        }

        /// <summary>
        /// Deserialize XY eplx file with certain rotation, for "Merge BNI XY files into 1 BNI with respective refdes adjustment." by machine CAD.
        /// Also known as rotating ePLX content
        /// Important: Call this function before modify refdes as this function will auto-adjust the refdes x,y in the output
        /// </summary>
        /// <param name="eplxRawData"></param>
        /// <returns></returns>
        public static Dictionary<String, EPlxComponent> RotateEplxData(Dictionary<String, EPlxComponent> eplxRawData, int rotate_angle = 0, int rotate_center_point_x = 0, int rotate_center_point_y = 0)
        {
            try
            {
                // Iterates a ToList snapshot so entries can be reassigned while looping.
                foreach (KeyValuePair<String, EPlxComponent> kv in eplxRawData.ToList())
                {
                    // Both helpers change and return this same object, so each assignment stores
                    // the instance already in the dictionary. The angle step and the XY step write
                    // different properties.
                    EPlxComponent currentEplx = kv.Value;

                    // rotate angle
                    eplxRawData[kv.Key] = RotateEplxAngle(currentEplx, rotate_angle);

                    // rotate XY
                    eplxRawData[kv.Key] = RotateEplxGlobalCoordinate(currentEplx, rotate_center_point_x, rotate_center_point_y, rotate_angle);
                }
            }
            catch (Exception exc)
            {
                // An exception stops the loop: entries already handled stay rotated, and the
                // partly rotated dictionary is still returned.
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }

            return eplxRawData;
        }
        /// <summary>
        /// Rotates the angle and the XY position of every ePLX entry held by the parser.
        /// </summary>
        /// <param name="ePlx"></param>
        /// <param name="rotate_angle"></param>
        /// <param name="rotate_center_point_x"></param>
        /// <param name="rotate_center_point_y"></param>
        public static void RotateEplxData(EPlxFileParser ePlx, int rotate_angle = 0, int rotate_center_point_x = 0, int rotate_center_point_y = 0)
        {
            try
            {
                // Each EPlx_Info is changed in place and nothing is returned; callers see the
                // result through ePlx.ListOfEPlx.
                foreach (EPlx_Info eplxInfo in ePlx.ListOfEPlx)
                {
                    // rotate angle
                    RotateEplxAngle(eplxInfo, rotate_angle);

                    // rotate XY
                    RotateEplxGlobalCoordinate(eplxInfo, rotate_center_point_x, rotate_center_point_y, rotate_angle);
                }
            }
            catch (Exception exc)
            {
                // Items before the one that threw keep their rotation.
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }
        }
        /// <summary>
        /// Deserialize XY eplx file with certain rotation. Only eplx item with same board_id will be rotated.
        /// </summary>
        /// <param name="eplxRawData"></param>
        /// <returns></returns>
        public static Dictionary<String, EPlxComponent> RotateEplxData(int board_id, Dictionary<String, EPlxComponent> eplxRawData, int rotate_angle = 0, int rotate_center_point_x = 0, int rotate_center_point_y = 0)
        {
            try
            {
                foreach (KeyValuePair<String, EPlxComponent> kv in eplxRawData.ToList())
                {
                    EPlxComponent currentEplx = kv.Value;

                    int iBoardId = currentEplx.GetBoardId();

                    // Entries on other boards are left untouched, so only the chosen board turns
                    // about the centre point.
                    if (iBoardId != board_id)
                    {
                        continue;
                    }

                    // rotate angle
                    eplxRawData[kv.Key] = RotateEplxAngle(currentEplx, rotate_angle);

                    // rotate XY
                    eplxRawData[kv.Key] = RotateEplxGlobalCoordinate(currentEplx, rotate_center_point_x, rotate_center_point_y, rotate_angle);
                }
            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }

            return eplxRawData;
        }

        /// <summary>
        /// Deserialize XY eplx file with certain rotation.
        /// </summary>
        /// <param name="eplxRawData"></param>
        /// <returns></returns>
        public static Dictionary<String, EPlxComponent> RotateEplxData(string refdes, Dictionary<String, EPlxComponent> eplxRawData, int rotate_angle = 0, int rotate_center_point_x = 0, int rotate_center_point_y = 0)
        {
            try
            {
                // The lookup uses the dictionary's exact comparer, and Deserialize stores
                // upper-case keys, so refdes must be upper case to match. An unknown refdes leaves
                // the data unchanged.
                if (eplxRawData.ContainsKey(refdes))
                {
                    // rotate angle
                    eplxRawData[refdes] = RotateEplxAngle(eplxRawData[refdes], rotate_angle);

                    // rotate XY
                    eplxRawData[refdes] = RotateEplxGlobalCoordinate(eplxRawData[refdes], rotate_center_point_x, rotate_center_point_y, rotate_angle);
                }
            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }

            return eplxRawData;
        }

        /// <summary>
        /// Turns one component by rotateAngle degrees in place and returns the same object.
        /// CadAngle and CompRot drop by the angle, and the offset vector turns with the negated
        /// angle. Nothing changes unless GetCadAngle succeeds, and the offset and component angle
        /// are each skipped when their values cannot be read.
        /// </summary>
        public static EPlxComponent RotateEplxAngle(EPlxComponent eplxRefDesRawData, int rotateAngle = 0)
        {
            try
            {
                int iCurrAngle;
                int iCompAngle;
                int iOffsetX;
                int iOffsetY;

                int iFinalAngle = 0;

                if (eplxRefDesRawData.GetCadAngle(out iCurrAngle))
                {
                    // Subtracting and then adding 360 once keeps the result in 0..359 when both
                    // inputs are in 0..359; e.g. 90 - 180 = -90 becomes 270.
                    iFinalAngle = iCurrAngle - rotateAngle;
                    iFinalAngle = (iFinalAngle < 0) ? (iFinalAngle + 360) : iFinalAngle;
                    eplxRefDesRawData.CadAngle = iFinalAngle;

                    // The offset transform uses (0, 0) as its centre, unlike the global position,
                    // which uses the caller's centre point. Both transforms get -rotateAngle,
                    // matching the angle subtraction.
                    if (eplxRefDesRawData.GetOffsetX(out iOffsetX) && eplxRefDesRawData.GetOffsetY(out iOffsetY))
                    {
                        // For the offset calculation
                        CartesianRotateTransform rt = new CartesianRotateTransform(-rotateAngle, 0, 0);
                        CartesianPoint cp = new CartesianPoint { X = iOffsetX, Y = iOffsetY };

                        // Transfer the pos to the new pos
                        rt.Rotate(ref cp);

                        // Rotate updates cp through ref, so the new offset is read back from it.
                        eplxRefDesRawData.OffsetX = cp.X;
                        eplxRefDesRawData.OffsetY = cp.Y;
                    }


                    if (eplxRefDesRawData.GetCompAngle(out iCompAngle))
                    {
                        // The component rotation follows the same subtract-and-wrap rule; e.g. 0
                        // turned by 90 becomes 270.
                        iCompAngle -= rotateAngle;
                        iCompAngle = (iCompAngle < 0) ? (iCompAngle + 360) : iCompAngle;
                        eplxRefDesRawData.CompRot = iCompAngle;
                    }
                }

            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }

            return eplxRefDesRawData;
        }

        /// <summary>
        /// Same three steps for EPlx_Info but without checks for missing values: Cad_Angle, the
        /// offset and Comp_Rotation always change.
        /// </summary>
        public static void RotateEplxAngle(EPlx_Info eplx, int rotateAngle = 0)
        {
            try
            {
                int iCurrAngle;
                int iCompAngle;
                int iOffsetX;
                int iOffsetY;

                int iFinalAngle = 0;
                int iFinalCompAngle = 0;

                iCurrAngle = eplx.Cad_Angle;
                iFinalAngle = iCurrAngle - rotateAngle;
                iFinalAngle = (iFinalAngle < 0) ? (iFinalAngle + 360) : iFinalAngle;
                eplx.Cad_Angle = iFinalAngle;

                iOffsetX = eplx.Comp_OffsetX;
                iOffsetY = eplx.Comp_OffsetY;

                // For the offset calculation
                CartesianRotateTransform rt = new CartesianRotateTransform(-rotateAngle, 0, 0);
                CartesianPoint cp = new CartesianPoint { X = iOffsetX, Y = iOffsetY };

                // Transfer the pos to the new pos
                rt.Rotate(ref cp);

                eplx.Comp_OffsetX = cp.X;
                eplx.Comp_OffsetY = cp.Y;


                iCompAngle = eplx.Comp_Rotation;
                iFinalCompAngle = iCompAngle - rotateAngle;
                iFinalCompAngle = (iFinalCompAngle < 0) ? (iFinalCompAngle + 360) : iFinalCompAngle;
                eplx.Comp_Rotation = iFinalCompAngle;
            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }
        }

        /// <summary>
        /// Turns Cad_X and Cad_Y about the given centre by -rotateAngle, matching the angle change,
        /// and writes them back in place.
        /// </summary>
        public static void RotateEplxGlobalCoordinate(EPlx_Info eplx, int rotate_center_point_x = 0, int rotate_center_point_y = 0, int rotateAngle = 0)
        {
            try
            {
                int x = eplx.Cad_X;
                int y = eplx.Cad_Y;

                CartesianRotateTransform rt = new CartesianRotateTransform(-rotateAngle, rotate_center_point_x, rotate_center_point_y);

                CartesianPoint cp = new CartesianPoint { X = x, Y = y };

                rt.Rotate(ref cp);

                eplx.Cad_X = cp.X;
                eplx.Cad_Y = cp.Y;
            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }
        }

        /// <summary>
        /// Same as the EPlx_Info overload, but skipped when either CadX or CadY cannot be read. The
        /// passed object is returned.
        /// </summary>
        public static EPlxComponent RotateEplxGlobalCoordinate(EPlxComponent eplxRefDesRawData, int rotate_center_point_x = 0, int rotate_center_point_y = 0, int rotateAngle = 0)
        {
            try
            {
                int intX;
                int intY;

                if (eplxRefDesRawData.GetCadX(out intX) && eplxRefDesRawData.GetCadY(out intY))
                {
                    // For the Global cooridnate system
                    CartesianRotateTransform rt = new CartesianRotateTransform(-rotateAngle, rotate_center_point_x, rotate_center_point_y);

                    CartesianPoint cp = new CartesianPoint { X = intX, Y = intY };

                    rt.Rotate(ref cp);

                    eplxRefDesRawData.CadX = cp.X;
                    eplxRefDesRawData.CadY = cp.Y;
                }
            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }

            return eplxRefDesRawData;
        }
        #endregion

        #region Board Related Methods

        /// <summary>
        /// Removes every entry on boardId and moves entries on higher boards down by one; e.g.
        /// removing board 2 turns a board-3 entry into board 2. Works in place and returns the same
        /// dictionary. Returns null for a negative id, or when eplxRawData itself is null.
        /// </summary>
        public static Dictionary<String, EPlxComponent> RemoveBoard(ref Dictionary<String, EPlxComponent> eplxRawData, int boardId)
        {
            if (boardId < 0)
            {
                return null;
            }

            try
            {
                if (eplxRawData != null && eplxRawData.Count > 0)
                {
                    // A ToList snapshot lets entries be removed and renamed inside the loop.
                    foreach (KeyValuePair<String, EPlxComponent> kv in eplxRawData.ToList())
                    {
                        EPlxComponent comp = kv.Value;

                        int eBoardId = comp.GetBoardId();

                        if (eBoardId == boardId)
                        {
                            eplxRawData.Remove(kv.Key);
                        }
                        else if (eBoardId >= boardId && eBoardId > 1)
                        {
                            // Only ids above boardId reach here, since equal ones were removed,
                            // and no id is lowered below 1.
                            eBoardId -= 1;
                            comp.SetBoardId(eBoardId);

                            string keyOld = kv.Key;
                            // The new key is read from Refdes after SetBoardId and upper-cased
                            // like Deserialize's keys; RenameKey moves the entry under it.
                            string keyNew = comp.Refdes.ToUpper();               

                            DictionaryUtil.RenameKey(eplxRawData, keyOld, keyNew);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(exc);
            }

            return eplxRawData;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// This function can be used for "Merge BNI XY files into 1 BNI with respective refdes adjustment." by machine CAD.
        /// </summary>
        /// <param name="pointToRotate"></param>
        /// <param name="centerPoint"></param>
        /// <param name="angleInDegrees"></param>
        /// <returns></returns>
        private static Point RotatePoint(Point pointToRotate, Point centerPoint, double angleInDegrees)
        {
            // Counter-clockwise rotation about centerPoint with results truncated toward zero.
            // E.g. (10, 0) about (0, 0) by 90 gives (0, 10), because cos 90 evaluates to a tiny
            // positive value that truncates to 0.
            double angleInRadians = angleInDegrees * (Math.PI / 180);
            double cosTheta = Math.Cos(angleInRadians);
            double sinTheta = Math.Sin(angleInRadians);
            return new Point
            {
                X =
                    (int)
                    (cosTheta * (pointToRotate.X - centerPoint.X) -
                    sinTheta * (pointToRotate.Y - centerPoint.Y) + centerPoint.X),
                Y =
                    (int)
                    (sinTheta * (pointToRotate.X - centerPoint.X) +
                    cosTheta * (pointToRotate.Y - centerPoint.Y) + centerPoint.Y)
            };
        }

        #endregion Helper Methods

        #region Modify component methods

        /// <summary>
        /// Inserts or replaces by upper-cased Refdes. Returns false only for a null dictionary, and
        /// true whether it added or replaced.
        /// </summary>
        public static bool AddIntoEPlxDictionary(ref Dictionary<String, EPlxComponent> dictEPlx, EPlxComponent newEPlxComp)
        {
            if (dictEPlx == null)
            {
                return false;
            }

            String refDes = newEPlxComp.Refdes.ToUpper();
            String keyOnlyRefDes = String.Empty;

            int boardId = newEPlxComp.GetBoardId();

            // For board 1 the part after the first colon is also tried, so a component "1:R5"
            // replaces an entry stored as plain "R5" instead of adding a second one.
            if (boardId == 1)
            {
                int iIndexOfColon = refDes.IndexOf(':');
                if (iIndexOfColon != -1)
                {
                    keyOnlyRefDes = refDes.Substring(iIndexOfColon + 1);
                }
            }

            // Order: full key, then the short board-1 key, otherwise a new entry under the full
            // key.
            if (dictEPlx.ContainsKey(refDes))
            {
                dictEPlx[refDes] = newEPlxComp;
            }
            else if (keyOnlyRefDes != String.Empty && dictEPlx.ContainsKey(keyOnlyRefDes))
            {
                dictEPlx[keyOnlyRefDes] = newEPlxComp;
            }
            else
            {
                dictEPlx.Add(refDes, newEPlxComp);
            }

            return true;
        }

        #region Utilities

        /// <summary>
        /// Tries "board:REFDES" first, then plain "REFDES"; e.g. board 2 and refdes c3 tries "2:C3"
        /// then "C3". Returns null for a null or empty dictionary or when neither key exists.
        /// </summary>
        public static EPlxComponent GetEPlxComponent(Dictionary<String, EPlxComponent> dictEPlx, int sourceBoardId, PlxComponentViewModel comp)
        {
            if (dictEPlx == null || dictEPlx.Count() == 0)
            {
                return null;
            }

            EPlxComponent ePlxComponent = null;
            string refDes = comp.ReferenceDesignator.ToUpper();
            // Refdes containing "barcode", in any letter case, are looked up without a board
            // prefix.
            string refDesWithBoard = refDes.ToLower().Contains("barcode") ? refDes : sourceBoardId + ":" + refDes;

            if (!dictEPlx.TryGetValue(refDesWithBoard, out ePlxComponent))
            {
                if (!dictEPlx.TryGetValue(refDes, out ePlxComponent))
                {
                    ePlxComponent = null;
                }
            }

            return ePlxComponent;
        }

        /// <summary>
        /// Takes the board id from the text before the first colon of ReferenceDesignatorRaw, e.g.
        /// "3:R1" gives 3. Falls back to comp.BoardId when there is no colon or the prefix is not
        /// an integer, then delegates to the other overload.
        /// </summary>
        public static EPlxComponent GetEPlxComponent(Dictionary<String, EPlxComponent> dictEPlx, PlxComponentViewModel comp)
        {
            if (dictEPlx == null || dictEPlx.Count() == 0)
            {
                return null;
            }

            string refDesRaw = comp.ReferenceDesignatorRaw.ToUpper();
            string refDesShort = comp.ReferenceDesignator.ToUpper();
            int iSourceBoardId;
            int iIndexOfColon = refDesRaw.IndexOf(':');

            if (iIndexOfColon != -1)
            {
                string sDeterminedBoardId = refDesRaw.Substring(0, iIndexOfColon);
                if (!Int32.TryParse(sDeterminedBoardId, out iSourceBoardId))
                {
                    iSourceBoardId = comp.BoardId;
                }

            }
            else
            {
                iSourceBoardId = comp.BoardId;
            }
            return GetEPlxComponent(dictEPlx, iSourceBoardId, comp);
        }

        /// <summary>
        /// Copies the view model's X and Y onto the matching entry in place. Keys stay the same,
        /// and nothing happens when no entry matches.
        /// </summary>
        public static void MoveEplxComponent(ref Dictionary<String, EPlxComponent> dictEPlx, PlxComponentViewModel finalComp)
        {
            EPlxComponent ePlxComponent = GetEPlxComponent(dictEPlx, finalComp);

            if (ePlxComponent == null)
            {
                return;
            }

            ePlxComponent.CadX = finalComp.X;
            ePlxComponent.CadY = finalComp.Y;
        }

        /// <summary>
        /// Copies the source-board entry for targetComp to targetBoardId, places it at targetComp's
        /// X and Y, and turns its angle by rotationClockwise. Nothing happens when the source entry
        /// cannot be found.
        /// </summary>
        public static void CloneToBoard(ref Dictionary<String, EPlxComponent> dictEPlx, int sourceBoardId, int targetBoardId, PlxComponentViewModel targetComp, int rotationClockwise = 0)
        {
            if (dictEPlx == null || dictEPlx.Count() == 0)
            {
                return;
            }

            EPlxComponent ePlxComponent = GetEPlxComponent(dictEPlx, sourceBoardId, targetComp);

            if (ePlxComponent != null)
            {
                EPlxComponent ePlxComponentDest = ePlxComponent.Clone();

                int iIndexOfColon = ePlxComponent.Refdes.IndexOf(':');
                // When the boards differ and the source Refdes has no board prefix, the source is
                // renamed to "1:" plus targetComp's refdes (barcodes excepted). Its dictionary key
                // stays as it was.
                if (iIndexOfColon == -1 && sourceBoardId != targetBoardId)
                {
                    ePlxComponent.Refdes = targetComp.ReferenceDesignator.ToLower().Contains("barcode") ? targetComp.ReferenceDesignator : "1:" + targetComp.ReferenceDesignator;
                }

                ePlxComponentDest.Refdes = targetComp.ReferenceDesignator.ToLower().Contains("barcode") ? targetComp.ReferenceDesignator : targetBoardId + ":" + targetComp.ReferenceDesignator;

                int iAngle = 0;
                ePlxComponentDest.GetCadAngle(out iAngle);
                // The clockwise rotation is subtracted and the sum reduced by MathUtility.mod with
                // 360; e.g. 270 with rotationClockwise 90 gives 180.
                ePlxComponentDest.CadAngle = MathUtility.mod(iAngle + (-rotationClockwise), 360);

                ePlxComponentDest.CadX = targetComp.X;
                ePlxComponentDest.CadY = targetComp.Y;

                // The copy is keyed by its upper-cased Refdes, and an existing entry under that
                // key is replaced.
                AddIntoEPlxDictionary(ref dictEPlx, ePlxComponentDest);
            }

        }

        /// <summary>
        /// This function is use to clone refdes position to another board A,B,C,... to 1,2,3,...
        /// Used to map after exportEplx and import it into another board.
        /// </summary>
        /// <param name="dictEPlx"></param>
        /// <param name="sourceComp"></param>
        /// <param name="targetComp"></param>
        public static void CloneToAnotherBoard(ref Dictionary<String, EPlxComponent> dictEPlx, PlxComponentViewModel sourceComp, PlxComponentViewModel targetComp)
        {
            if (dictEPlx == null || dictEPlx.Count() == 0)
            {
                return;
            }

            EPlxComponent ePlxComponent = null;

            string sourceRaw = sourceComp.ReferenceDesignatorRaw.ToUpper();
            string sourceShort = sourceComp.ReferenceDesignator.ToUpper();
            string toBeRaw = targetComp.ReferenceDesignatorRaw.ToUpper();
            string toBeShort = targetComp.ReferenceDesignator.ToUpper();

            //Search the exist ePlx
            int iIndexOfColon = sourceRaw.IndexOf(':');
            // A source refdes without a colon gets a "BoardId:" prefix for the lookup, except
            // barcodes.
            if (iIndexOfColon == -1)
            {
                sourceRaw = sourceComp.ReferenceDesignator.ToLower().Contains("barcode") ? sourceComp.ReferenceDesignator : sourceComp.BoardId + ":" + sourceComp.ReferenceDesignator;
            }

            iIndexOfColon = toBeRaw.IndexOf(':');
            // Board-1 targets keep a plain refdes as their key, and other boards get a "BoardId:"
            // prefix, e.g. R7 on board 3 becomes "3:R7".
            if (iIndexOfColon == -1 && targetComp.BoardId != 1)
            {
                toBeRaw = targetComp.ReferenceDesignator.ToLower().Contains("barcode") ? targetComp.ReferenceDesignator : targetComp.BoardId + ":" + targetComp.ReferenceDesignator;
            }

            // Falls back to the plain source refdes when the prefixed key is absent.
            if (!dictEPlx.TryGetValue(sourceRaw, out ePlxComponent))
            {
                dictEPlx.TryGetValue(sourceShort, out ePlxComponent);
            }

            if (ePlxComponent != null)
            {
                EPlxComponent ePlxComponentDest = ePlxComponent.Clone();

                int iIndexOfColonEPLX = ePlxComponent.Refdes.IndexOf(':');
                // A source entry without a board prefix is renamed to "1:" plus its refdes when
                // the boards differ; it keeps its old dictionary key.
                if (iIndexOfColonEPLX == -1)
                {
                    if (sourceComp.BoardId != targetComp.BoardId)
                    {
                        ePlxComponent.Refdes = sourceShort.ToLower().Contains("barcode") ? sourceShort : "1:" + sourceShort;
                    }
                }
                else
                {
                    ePlxComponent.Refdes = ePlxComponent.Refdes;
                }

                ePlxComponentDest.CadX = targetComp.X;
                ePlxComponentDest.CadY = targetComp.Y;
                ePlxComponentDest.Refdes = toBeRaw.ToUpper();

                // The angle changes only across boards with different orientations, by target
                // minus source orientation; e.g. source 90 and target 180 add 90 before reduction
                // by 360.
                int iAngleDiff = targetComp.Orientation - sourceComp.Orientation;

                if (sourceComp.BoardId != targetComp.BoardId && iAngleDiff != 0)
                {
                    int iAngle = 0;
                    ePlxComponentDest.GetCadAngle(out iAngle);
                    ePlxComponentDest.CadAngle = MathUtility.mod(iAngle + (iAngleDiff), 360);
                }

                AddIntoEPlxDictionary(ref dictEPlx, ePlxComponentDest);
            }
        }

        #endregion Utilities

        #endregion Modify component methods

        #region properties

        /// <summary>
        /// Header names from the last Deserialize, with "//" stripped from the first; the list
        /// object itself is returned and shared.
        /// </summary>
        public static List<string> EPlxHeader
        {
            get { return _headerList; }
        }

        /// <summary>
        /// Extend values from each key's first row, keyed like the Deserialize result.
        /// </summary>
        public static Dictionary<string, List<string>> EPlxExtendInfoList
        {
            get { return _extendInfoList; }
        }

        /// <summary>
        /// Extend list of the last row Deserialize accepted.
        /// </summary>
        public static List<string> EPlxExtendPropertiesList
        {
            get { return extendPropertiesList; }
        }

        /// <summary>
        /// One empty map per header column after the first, created by Deserialize; this class only
        /// creates and exposes it.
        /// </summary>
        public static List<Dictionary<string, List<PlxComponentViewModel>>> EPlxListOfePlxComponentMap
        {
            get { return _listOfePlxComponentMap; }
        }
        #endregion properties

        #region variables

        /// <summary>
        /// Shared by every caller and replaced on each non-null Deserialize call.
        /// </summary>
        private static List<string> _headerList = new List<string>();
        private static Dictionary<string, List<string>> _extendInfoList = new Dictionary<string, List<string>>();
        private static List<string> extendPropertiesList = new List<string>();

        private static List<Dictionary<string, List<PlxComponentViewModel>>> _listOfePlxComponentMap = new List<Dictionary<string, List<PlxComponentViewModel>>>();

        #endregion variables
    }
}
