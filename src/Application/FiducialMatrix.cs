/*
 * Keeps one board's fiducial transforms as ten affine matrices plus a board id, and saves lists of
 * them to a line-based tagged text file and reads them back. Serialize writes a "<Fiducial>" group
 * containing the board id line and the ten matrix blocks in a fixed order. Deserialize reads that
 * group back by line position, not by tag. SaveFiducialsMatrix writes a version line followed by
 * one group per board. ReadFiducialsMatrix splits the file into groups, deserializes each one and
 * keys it by board id. ConvertToFiducialPos and FiducialPos separately unpack a flat integer list
 * into per-panel fiducial coordinates and drop panels whose coordinates are all zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using JPBusinessLayer.Imaging;
using RalbeRex.AOI_CEventSet;
using RalbeRex.Application.Enum;

namespace RalbeRex.Application
{
    public class FiducialMatrix
    {
        private int _boardId;
        /// <summary>
        /// There are five forward matrices and five inverse matrices, told apart by suffix;
        /// together with _boardId they are the only state that Serialize writes and Deserialize
        /// restores.
        /// </summary>
        private AffineMatrix _fidTransformMatrix;
        private AffineMatrix _fidTransformMatrix_x2;
        private AffineMatrix _fidTransformMatrix_x3;
        private AffineMatrix _fidTransformMatrix_x4;
        private AffineMatrix _fidTransformMatrix_x8;
        private AffineMatrix _invertFidTransformMatrix;
        private AffineMatrix _invertFidTransformMatrix_x2;
        private AffineMatrix _invertFidTransformMatrix_x3;
        private AffineMatrix _invertFidTransformMatrix_x4;
        private AffineMatrix _invertFidTransformMatrix_x8;

        /// <summary>
        /// These four transforms are neither written by Serialize nor read by Deserialize, so their
        /// values do not survive a save and read through the file.
        /// </summary>
        public AffineMatrix GantryToCadTransformMatrix { get; set; }
        public AffineMatrix CadToGantryTransformMatrix { get; set; }

        public AffineMatrix ActualGantryToCadTransform { get; set; }
        public AffineMatrix CadToActualGantryTransform { get; set; }

        /// <summary>
        /// Every matrix gets its own instance, so Serialize and Deserialize can call into all ten
        /// without null checks; assigning null through a setter later would make Serialize throw.
        /// </summary>
        public FiducialMatrix()
        {
            _boardId = 0;
            _fidTransformMatrix = new AffineMatrix();
            _fidTransformMatrix_x2 = new AffineMatrix();
            _fidTransformMatrix_x3 = new AffineMatrix();
            _fidTransformMatrix_x4 = new AffineMatrix();
            _fidTransformMatrix_x8 = new AffineMatrix();
            _invertFidTransformMatrix = new AffineMatrix();
            _invertFidTransformMatrix_x2 = new AffineMatrix();
            _invertFidTransformMatrix_x3 = new AffineMatrix();
            _invertFidTransformMatrix_x4 = new AffineMatrix();
            _invertFidTransformMatrix_x8 = new AffineMatrix();
            GantryToCadTransformMatrix = new AffineMatrix();
            CadToGantryTransformMatrix = new AffineMatrix();
            CadToActualGantryTransform = new AffineMatrix();
            ActualGantryToCadTransform = new AffineMatrix();
        }

        public int BoardId
        {
            get { return _boardId; }
            set { _boardId = value; }
        }

        public AffineMatrix FidTransformMatrix
        {
            get { return _fidTransformMatrix; }
            set { _fidTransformMatrix = value; }
        }

        public AffineMatrix FidTransformMatrix_x2 {
            get { return _fidTransformMatrix_x2; }
            set { _fidTransformMatrix_x2 = value; }
        }

        public AffineMatrix FidTransformMatrix_x3
        {
            get { return _fidTransformMatrix_x3; }
            set { _fidTransformMatrix_x3 = value; }
        }

        public AffineMatrix FidTransformMatrix_x4
        {
            get { return _fidTransformMatrix_x4; }
            set { _fidTransformMatrix_x4 = value; }
        }

        public AffineMatrix FidTransformMatrix_x8
        {
            get { return _fidTransformMatrix_x8; }
            set { _fidTransformMatrix_x8 = value; }
        }

        public AffineMatrix InvertFidTransformMatrix
        {
            get { return _invertFidTransformMatrix; }
            set { _invertFidTransformMatrix = value; }
        }

        public AffineMatrix InvertFidTransformMatrix_x2
        {
            get { return _invertFidTransformMatrix_x2; }
            set { _invertFidTransformMatrix_x2 = value; }
        }

        public AffineMatrix InvertFidTransformMatrix_x3
        {
            get { return _invertFidTransformMatrix_x3; }
            set { _invertFidTransformMatrix_x3 = value; }
        }

        public AffineMatrix InvertFidTransformMatrix_x4
        {
            get { return _invertFidTransformMatrix_x4; }
            set { _invertFidTransformMatrix_x4 = value; }
        }

        public AffineMatrix InvertFidTransformMatrix_x8
        {
            get { return _invertFidTransformMatrix_x8; }
            set { _invertFidTransformMatrix_x8 = value; }
        }

        /// <summary>
        /// The write order here is the layout Deserialize depends on: header, board id, the five
        /// forward matrices, then the five inverse matrices. Reordering these lines means changing
        /// Deserialize's case labels to match. The output ends with a newline.
        /// </summary>
        public string Serialize()
        {
            string serials = "<Fiducial>" + Environment.NewLine;
            serials += "<BoardId>" + _boardId + "</BoardId>" + Environment.NewLine;

            serials += _fidTransformMatrix.Serialize();
            serials += _fidTransformMatrix_x2.Serialize();
            serials += _fidTransformMatrix_x3.Serialize();
            serials += _fidTransformMatrix_x4.Serialize();
            serials += _fidTransformMatrix_x8.Serialize();

            serials += _invertFidTransformMatrix.Serialize();
            serials += _invertFidTransformMatrix_x2.Serialize();
            serials += _invertFidTransformMatrix_x3.Serialize();
            serials += _invertFidTransformMatrix_x4.Serialize();
            serials += _invertFidTransformMatrix_x8.Serialize();

            serials += "</Fiducial>" + Environment.NewLine;

            return serials;
        }

        public void Deserialize(List<string> contents)
        {
            // Index 0 holds the "<Fiducial>" line and index 1 the BoardId line, so matrix blocks
            // start at 2. Each block is taken as five consecutive lines, and rowId counts the
            // blocks already read.
            int startLine = 2;
            int jump = 5;
            int rowId = 0;

            #region " Read Header "

            // The loop visits every index but acts only on 0, 1 and the block starts 2, 7, ...,
            // 47; all other indices are lines already handed to a matrix and fall to default.
            for (int i = 0; i < contents.Count(); i++)
            {
                int startIndex;
                List<string> sub;

                switch (i)
                {
                    case 0:
                        // If the first line is empty or lacks the opening tag, the method returns
                        // at once and leaves the board id and all matrices unchanged.
                        if (contents[i] != string.Empty && contents[i].Contains("<Fiducial>"))
                        {
                            continue;
                        }
                        return;

                    case 1:
                        {
                            #region " Get Probe Board ID "

                            string startTag = "<BoardId>";
                            string endTag = "</BoardId>";
                            // If either tag is missing or the text between them is not an integer,
                            // the previous board id is kept (0 on a fresh instance) and reading
                            // still goes on to the matrices.
                            int start = contents[i].IndexOf(startTag);
                            int end = contents[i].IndexOf(endTag);

                            if (start != -1 && end != -1)
                            {
                                start = start + startTag.Length;

                                string input = contents[i].Substring(start, end - start);

                                int boardId = 0;

                                if (false == int.TryParse(input, out boardId))
                                {
                                    continue;
                                }

                                this._boardId = boardId;
                            }

                            #endregion

                            continue;
                        }

                    #region " FidTransformMatrix "
                    case 2:
                        // Because blocks are reached in order, startIndex always equals the case
                        // label; for example, case 12 runs with rowId 2, giving 2 + 2 * 5 = 12.
                        // The list must hold all five lines of the block, or the indexer throws
                        // ArgumentOutOfRangeException.
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._fidTransformMatrix.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " FidTransformMatrix_x2 "
                    case 7:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._fidTransformMatrix_x2.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " FidTransformMatrix_x3 "
                    case 12:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._fidTransformMatrix_x3.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " FidTransformMatrix_x4 "
                    case 17:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._fidTransformMatrix_x4.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " FidTransformMatrix_x8 "
                    case 22:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._fidTransformMatrix_x8.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " InvertFidTransformMatrix "
                    // The inverse matrices follow the forward ones, in the same order Serialize
                    // writes them.
                    case 27:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._invertFidTransformMatrix.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " InvertFidTransformMatrix_x2 "
                    case 32:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._invertFidTransformMatrix_x2.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " InvertFidTransformMatrix_x3 "
                    case 37:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._invertFidTransformMatrix_x3.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " InvertFidTransformMatrix_x4 "
                    case 42:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._invertFidTransformMatrix_x4.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    #region " InvertFidTransformMatrix_x8 "
                    case 47:
                        startIndex = startLine + rowId * jump;
                        sub = new List<string>() { contents[startIndex], contents[startIndex + 1], contents[startIndex + 2], contents[startIndex + 3], contents[startIndex + 4], };
                        this._invertFidTransformMatrix_x8.Deserialize(sub);
                        rowId += 1;
                        continue;
                    #endregion

                    default:
                        continue;
                }
            }

            #endregion
        }

        /// <summary>
        /// An empty list returns false without opening the file. A null list throws
        /// NullReferenceException inside the try block, so it is reported and also returns false.
        /// </summary>
        public static bool SaveFiducialsMatrix(List<FiducialMatrix> fiducialMatrixList, string path)
        {
            try
            {
                if (fiducialMatrixList.Count == 0)
                {
                    return false;
                }
                
                // The false argument overwrites any existing file rather than appending to it.
                using (StreamWriter outputFile = new StreamWriter(path, false))
                {
                    // This version line is always the file's first line, and ReadFiducialsMatrix
                    // skips index 0 for that reason.
                    outputFile.WriteLine("1.0.0.0");

                    foreach (var fidMatrix in fiducialMatrixList)
                    {
                        // Serialize already ends with a newline, so WriteLine leaves a blank line
                        // after each group; the reader drops blank lines.
                        outputFile.WriteLine(fidMatrix.Serialize());
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure while opening or writing is reported as a warning and turned into
                // false. Groups written before the failure stay in the file.
                CEventSetManager.ImplementEvJPGeneralMessageEvent(ex.ToString(), "", MessageIndicator.Warning, true);

                return false;
            }
        }

        /// <summary>
        /// A missing file yields an empty dictionary. Exceptions from File.ReadAllLines are not
        /// caught here.
        /// </summary>
        public static Dictionary<int, FiducialMatrix> ReadFiducialsMatrix(string path)
        {
            Dictionary<int, FiducialMatrix> fiducialMatrixDic = new Dictionary<int, FiducialMatrix>();

            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                List<string> content = new List<string>();
                bool isNewGroup = false;

                for (int i = 0; i < lines.Count(); i++)
                {
                    // Blank lines are never collected, so the fixed indices Deserialize uses count
                    // only non-empty lines.
                    if (lines[i] != string.Empty)
                    {
                        if (0 == i)
                        {
                            continue;
                        }

                        // "</Fiducial>" does not contain "<Fiducial>" because a slash follows the
                        // '<', so the two checks never both match. An opening tag does not clear
                        // lines collected from an unclosed earlier group.
                        if (lines[i].Contains("<Fiducial>"))
                        {
                            isNewGroup = true;
                        }
                        else if (lines[i].Contains("</Fiducial>"))
                        {
                            // The closing line is added here because isNewGroup is reset below,
                            // before the add at the end of the loop body runs; each group
                            // therefore ends with its closing line exactly once. A closing tag
                            // with no opening tag leaves content holding only that line.
                            // Deserialize then returns at its first check, and a default matrix
                            // set is stored under key 0.
                            content.Add(lines[i]);

                            FiducialMatrix fidMatrix = new FiducialMatrix();
                            fidMatrix.Deserialize(content);

                            // add to dictionary
                            FiducialMatrix temp;
                            // A later group with the same board id replaces the earlier one, so
                            // the last group in the file wins.
                            if (fiducialMatrixDic.TryGetValue(fidMatrix.BoardId, out temp))
                            {
                                fiducialMatrixDic[fidMatrix.BoardId] = fidMatrix;
                            }
                            else
                            {
                                fiducialMatrixDic.Add(fidMatrix.BoardId, fidMatrix);
                            }

                            // clear the read data
                            isNewGroup = false;
                            content.Clear();
                        }

                        // This also collects the opening tag line itself, since isNewGroup was set
                        // just above.
                        if (isNewGroup)
                        {
                            content.Add(lines[i]);
                        }
                    }
                }
            }

            return fiducialMatrixDic;
        }

        /// <summary>
        /// Each panel's record starts at column * panelId in the flat list and is read as nine
        /// integers: three x/y pairs, two same_ values and the panel number.
        /// </summary>
        public static Dictionary<int, FiducialPos> ConvertToFiducialPos(List<int> fiducialPoints, int total, int column)
        {
            Dictionary<int, FiducialPos> dicFidPos = new Dictionary<int, FiducialPos>();

            int currentPanelIdPos = 0;

            for (int panelId = 0; panelId < total; panelId++)
            {
                currentPanelIdPos = column * panelId;

                // The record needs index start + 8 to exist. For example, with column 9 and 17
                // values, panel 1 starts at 9 and 17 >= 17 breaks. The loop stops at the first
                // short record, so all later panels are dropped. A column smaller than 9 makes
                // records overlap.
                if (currentPanelIdPos + 8 >= fiducialPoints.Count)
                {
                    break;
                }

                FiducialPos fidPos = new FiducialPos();

                // take fid data
                fidPos.f1px = fiducialPoints[currentPanelIdPos];
                fidPos.f1py = fiducialPoints[currentPanelIdPos + 1];

                fidPos.f2px = fiducialPoints[currentPanelIdPos + 2];
                fidPos.f2py = fiducialPoints[currentPanelIdPos + 3];

                fidPos.f3px = fiducialPoints[currentPanelIdPos + 4];
                fidPos.f3py = fiducialPoints[currentPanelIdPos + 5];

                fidPos.same_1_2 = fiducialPoints[currentPanelIdPos + 6];
                fidPos.same_2_3 = fiducialPoints[currentPanelIdPos + 7];

                // The dictionary key comes from the data itself, not from the loop's panelId.
                fidPos.cur_panel = fiducialPoints[currentPanelIdPos + 8];

                // Panels with all-zero coordinates are skipped. A repeated cur_panel value is
                // overwritten by the later record.
                if (fidPos.IsValidFids())
                {
                    // add
                    if (dicFidPos.ContainsKey(fidPos.cur_panel))
                    {
                        dicFidPos[fidPos.cur_panel] = fidPos; 
                    }
                    else
                    {
                        dicFidPos.Add(fidPos.cur_panel, fidPos);
                    }
                }
            }

            return dicFidPos;
        }
    }

    public struct FiducialPos
    {
        public int f1px, f1py, f2px, f2py, f3px, f3py, same_1_2, same_2_3, cur_panel;
        /// <summary>
        /// Returns false only when all six coordinates are zero, so a single non-zero coordinate is
        /// enough; same_1_2, same_2_3 and cur_panel are not checked.
        /// </summary>
        public bool IsValidFids()
        {
            if (f1px == 0 && f1py == 0
                && f2px == 0 && f2py == 0
                && f3px == 0 && f3py == 0)
            {
                return false;
            }

            return true;
        }
    }
}
