using JPBusinessLayer.Imaging;
using RalbeRex.Core;
using RalbeRex.Plx;
using RalbeRex.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace RalbeRex.Application.Matrix
{
    /// <summary>
    /// Matrix manager for all Transformation matrix operation
    /// </summary>
    public sealed class MatrixManager
    {
        /// <summary>
        /// Two separate instances share no state, so matrices and board bounds loaded into one are
        /// never visible through the other.
        /// </summary>
        private static readonly MatrixManager _instance = new MatrixManager();

        private static readonly MatrixManager _instanceSecond = new MatrixManager();

        public static MatrixManager Instance
        {
            get
            {
                return _instance;
            }
        }

        public static MatrixManager SecondInstance
        {
            get
            {
                return _instanceSecond;
            }
        }

        /// <summary>
        /// Keyed by board id; id 0 or 1 is used as the fallback entry when a requested board has no
        /// matrix of its own.
        /// </summary>
        private Dictionary<int, FiducialMatrix> _fidMatrixMapping;

        /// <summary>
        /// Selects which precomputed scaled matrix the CAD to image gantry lookups return; 1 and
        /// any value other than 2, 3, 4 or 8 use the unscaled matrix.
        /// </summary>
        private int _imageScale;
        private bool _isInitialised;

        private Dictionary<int, CartesianRect> _imageGantryBoardBound;
        private Dictionary<int, CartesianRect> _cadBoardBound;
        private Dictionary<int, CartesianRect> _gantryBoardBound;

        private MatrixManager()
        {
            _fidMatrixMapping = new Dictionary<int, FiducialMatrix>();
            _imageScale = 1;
            _isInitialised = false;

            _cadBoardBound = new Dictionary<int, CartesianRect>();
            _imageGantryBoardBound = new Dictionary<int, CartesianRect>();
            _gantryBoardBound = new Dictionary<int, CartesianRect>();
        }

        /// <summary>
        /// Initialise MatrixManager from the speicfied plx file.
        /// </summary>
        /// <param name="plxFile">plx file</param>
        /// <param name="BareBoardImage">To see if the matrix for BRD or BRDPAD</param>
        /// <returns>True if transformation Matrix is initialised,else return False</returns>
        public bool InitialiseMatrixManager(PlxFileParser plxFile, bool BareBoardImage = false)
        {
            // Cleared first so that every early return below reports failure and leaves the
            // manager uninitialised.
            _isInitialised = false;

            if (plxFile == null)
                return _isInitialised;
            if (plxFile.Panel == null)
                return _isInitialised;
            if (plxFile.Panel.Fiducials == null)
                return _isInitialised;

            string imageDir = @"c:\drarotix\jetpower\boardimage\";
            string imageDestination = imageDir + plxFile.ProgramName;
            // The bare board flag only changes which file is read, so the two matrix sets are
            // stored side by side in the same program folder.
            string matrixFilePath = imageDestination + "\\" + (BareBoardImage ?
                "default_Pad.matx" : "default.matx");
            
            if (File.Exists(matrixFilePath))
            {
                _fidMatrixMapping = FiducialMatrix.ReadFiducialsMatrix(matrixFilePath);
            }
            else
            {
                //this is for backward compatibility
                FiducialMatrix fidMatrixBackward = null;
                // The legacy matrix is stored under board id 0 even when loading partly failed,
                // but this path still returns false, so the manager stays uninitialised and board
                // bounds are not rebuilt.
                if (LoadLegacyMatrix(plxFile, out fidMatrixBackward))
                {
                    _fidMatrixMapping = new Dictionary<int, FiducialMatrix>();
                    _fidMatrixMapping.Add(fidMatrixBackward.BoardId, fidMatrixBackward);
                }
                return false;
            }

            // This list is filled but never read afterwards in this method.
            List<PlxFiducialViewModel> fidList = new List<PlxFiducialViewModel>();

            foreach (var board in plxFile.Panel.Boards)
            {
                fidList.AddRange(board.Fiducials);
            }

            // ReadFiducialsMatrix may yield null or an empty map; either case leaves the manager
            // uninitialised.
            if (_fidMatrixMapping != null && _fidMatrixMapping.Count > 0)
            {
                _isInitialised = true;

                //update board bound
                UpdateBoardBound(plxFile);
            }

            return _isInitialised;
        }

        /// <summary>
        /// Clear the transformation matrix and reset all parameters.
        /// </summary>
        public void ResetMatrixManager()
        {
            // The bound maps are only cleared when the matrix map exists; the scale and flag are
            // reset either way.
            if (_fidMatrixMapping != null)
            {
                _fidMatrixMapping.Clear();

                _imageGantryBoardBound.Clear();
                _gantryBoardBound.Clear();
                _cadBoardBound.Clear();
            }
            _imageScale = 1;
            _isInitialised = false;
        }

        /// <summary>
        /// Set Transformation matrix magnification.
        /// To cater for the different magnification with 4X,java will use 2X image processing and 
        /// Jetpower software need to magnified the image to 4X. 2X CAD-Image matrix multiply 2 will 
        /// produce 4X CAD-Image matrix or Image-CAD matrix divided by 2 will produce4X matrix.
        /// </summary>
        /// <param name="imageScale">scale factor</param>
        public void SetMatrixScale(int imageScale)
        {
            _imageScale = imageScale;
        }

        /// <summary>
        /// Returns true when the machine reports that the global fiducial need not be inspected,
        /// which moves the fallback board from 0 to 1.
        /// </summary>
        public bool IsGlobalIgnored()
        {
            int checkGlbFid = 0;

            V510Machine.Instance.GetV510ComWrapper().Fiducial().GetIsMustInspectGlobalFid(ref checkGlbFid);
            return checkGlbFid == 0;
        }

        /// <summary>
        /// Update board bound
        /// </summary>
        /// <param name="plxFile">plx file</param>
        public void UpdateBoardBound(PlxFileParser plxFile)
        {
            //update new board bound with valid board Id
            _cadBoardBound.Clear();
            _imageGantryBoardBound.Clear();
            _gantryBoardBound.Clear();

            if (plxFile == null || plxFile.Panel == null)
                return;

            foreach (var board in plxFile.Panel.Boards)
            {
                if (board == null || board.BoardBound == null)
                    continue;

                int boardId = board.BoardId;

                AffineMatrix imageGantryAffine;
                // Return values are ignored; when no matrix exists the transform is the default
                // AffineMatrix, so the bounds are built from untransformed points.
                GetCurrentCadToImageGantryTransform(boardId, out imageGantryAffine);

                AffineMatrix gantryAffine;
                GetCurrentCadToGantryTransform(boardId, out gantryAffine);

                if (_cadBoardBound.ContainsKey(boardId))
                {
                    // The CAD bound map stores CVBoardBound, but the image gantry bound below is
                    // built from BoardBound; the two need not match.
                    _cadBoardBound[boardId] = board.CVBoardBound;
                }
                else
                {
                    _cadBoardBound.Add(boardId, board.CVBoardBound);
                }

                int imgGantryBoundLeft = 0;
                int imgGantryBoundRight = 0;
                int imgGantryBoundTop = 0;
                int imgGantryBoundBottom = 0;

                //board Bound from design CAD to image gantry
                Point ptimgGantryBoundTL = imageGantryAffine.Transform(new Point(board.BoardBound.Left, board.BoardBound.Top));
                Point ptimgGantryBoundTR = imageGantryAffine.Transform(new Point(board.BoardBound.Right, board.BoardBound.Top));
                Point ptimgGantryBoundBL = imageGantryAffine.Transform(new Point(board.BoardBound.Left, board.BoardBound.Bottom));
                Point ptimgGantryBoundBR = imageGantryAffine.Transform(new Point(board.BoardBound.Right, board.BoardBound.Bottom));

                    // Only the top-left and bottom-right corners set the rectangle; the other two
                    // transformed corners are computed but not used. Casting to int truncates
                    // toward zero, so 12.9 becomes 12 and -3.7 becomes -3.
                    imgGantryBoundLeft = (int)ptimgGantryBoundTL.X;
                    imgGantryBoundRight = (int)ptimgGantryBoundBR.X;
                    imgGantryBoundTop = (int)ptimgGantryBoundTL.Y;
                    imgGantryBoundBottom = (int)ptimgGantryBoundBR.Y;

                CartesianRect boardBoundImgGry = new CartesianRect(imgGantryBoundLeft, imgGantryBoundTop, 
                    imgGantryBoundRight, imgGantryBoundBottom);

                if (_imageGantryBoardBound.ContainsKey(boardId))
                {
                    _imageGantryBoardBound[boardId] = boardBoundImgGry;
                }
                else
                {
                    _imageGantryBoardBound.Add(boardId, boardBoundImgGry);
                }

                //board Bound from design CAD to gantry
                Point ptGantBoundTL = gantryAffine.Transform(new Point(board.CVBoardBound.Left, board.CVBoardBound.Top));
                Point ptGantBoundTR = gantryAffine.Transform(new Point(board.CVBoardBound.Right, board.CVBoardBound.Top));
                Point ptGantBoundBL = gantryAffine.Transform(new Point(board.CVBoardBound.Left, board.CVBoardBound.Bottom));
                Point ptGantBoundBR = gantryAffine.Transform(new Point(board.CVBoardBound.Right, board.CVBoardBound.Bottom));

                // The same truncation applies here. If the transform rotates or mirrors the board,
                // these corners may not be the extremes of the transformed outline.
                int gantBoundLeft = (int)ptGantBoundTL.X;
                int gantBoundRight = (int)ptGantBoundBR.X;
                int gatBoundTop = (int)ptGantBoundTL.Y;
                int gantBoundBottom = (int)ptGantBoundBR.Y;

                CartesianRect boardBoundGant = new CartesianRect(gantBoundLeft, gatBoundTop,
                    gantBoundRight, gantBoundBottom);

                if (_gantryBoardBound.ContainsKey(boardId))
                {
                    _gantryBoardBound[boardId] = boardBoundGant;
                }
                else
                {
                    _gantryBoardBound.Add(boardId, boardBoundGant);
                }
            }
        }

        /// <summary>
        /// Find the Ideal Board Id from Cad Point
        /// </summary>
        /// <param name="cadPoint">Cad point to check</param>
        /// <returns>Found BoardId</returns>
        public int FindNearestBoardFromCad(Point cadPoint)
        {
            return FindNearestBoard(cadPoint, _cadBoardBound);
        }

        /// <summary>
        /// Find the Ideal Board Id from Image gantry Point
        /// </summary>
        /// <param name="imagePoint">Image Gantry point to check</param>
        /// <returns>Found BoardId</returns>
        public int FindNearestBoardFromImageGantry(Point imagePoint)
        {
            return FindNearestBoard(imagePoint, _imageGantryBoardBound);
        }

        /// <summary>
        /// Find the Ideal Board Id from Gantry Point
        /// </summary>
        /// <param name="gantryPoint">Gantry point to check</param>
        /// <returns>Found BoardId</returns>
        public int FindNearestBoardFromGantry(Point gantryPoint)
        {
            return FindNearestBoard(gantryPoint, _gantryBoardBound);
        }

        /// <summary>
        /// Find nearest board from Cd point/Image point/Gantry point based on Board Bound.
        /// </summary>
        /// <param name="point">Point to check</param>
        /// <param name="boardBoundList">Board Bound List</param>
        /// <returns>Ideal Board Id</returns>
        public int FindNearestBoard(Point point, Dictionary<int, CartesianRect> boardBoundList)
        {
            // The minimum distance starts at 0, so the first candidate is always taken through the
            // -1 index check rather than by comparing distances.
            int rectMinDist = 0;//shortest disatnce to the rec center 
            int globalRectIndex = -1;//set to -1 so that no board bond is found
            int foundRectIndex = -1;//board id

            //board id and distance to the rec center
            List<Tuple<int, int>> insideBoards = new List<Tuple<int, int>>();
            List<Tuple<int, int>> outsideBoards = new List<Tuple<int, int>>();

            foreach (var orgRect in boardBoundList)
            {
                int boardId = orgRect.Key;
                var boardBound = orgRect.Value;

                if (boardBound == null)
                    continue;

                // Each axis difference is truncated to int before squaring, and the squares are
                // summed in long so large coordinates do not overflow. Example: dx 3.9 becomes 3
                // and dy 4.2 becomes 4, giving 9 + 16 = 25 and a distance of 5.
                long distx = (int)Math.Abs(point.X - boardBound.CenterX);
                long disty = (int)Math.Abs(point.Y - boardBound.CenterY);

                long totalDist = distx * distx + disty * disty;
                int dist = (int)Math.Sqrt(totalDist);//actual disatnce to the rec center 

                // A board that contains the point always beats a board that does not, even when
                // the outside board's center is closer.
                if (CartesianRect.IsPointInRect(point, boardBound))
                {
                    insideBoards.Add(new Tuple<int, int>(boardId, dist));
                }
                else
                {
                    outsideBoards.Add(new Tuple<int, int>(boardId, dist));
                }
            }

            //if any board bonds contain the point, use the nearest amonge these boards.
            if (insideBoards.Count > 0)
            {
                foreach (var board in insideBoards)
                {
                    // Strict less-than keeps the first board in dictionary order when two boards
                    // are the same distance away.
                    if (foundRectIndex == -1 || board.Item2 < rectMinDist)
                    {
                        rectMinDist = board.Item2;
                        foundRectIndex = board.Item1;//local board bond
                    }
                }
            }
            else
            {
                foreach (var board in outsideBoards)
                {
                    if (globalRectIndex == -1 || board.Item2 < rectMinDist)
                    {
                        rectMinDist = board.Item2;
                        globalRectIndex = board.Item1;//global board bond
                    }
                }
            }

            // Returns -1 when the map is empty or every bound is null.
            if (foundRectIndex != -1)
            {
                return foundRectIndex;//return the found one
            }
            else
            {
                return globalRectIndex;//return the found one
            }
        }

        /// <summary>
        /// Calculate Fiducial Offset from CAD to Gantry and CAD to Actual Gantry.It means create the
        /// AutoCal Matrix for CAD to Gantry and CAD to Actual Gantry.
        /// </summary>
        /// <param name="plxFile">plxFile</param>
        /// <param name="gantryHome">gantryHome position</param>
        /// <returns>True if the matrix is completely initialised,or return False</returns>
        public bool CalculateFiducialOffset(PlxFileParser plxFile, Point gantryHome)
        {
            try
            {
                if (plxFile == null)
                    return false;
                if (plxFile.Panel == null)
                    return false;
                if (plxFile.Panel.Fiducials == null)
                    return false;

                List<int> ftCoordList = new List<int>();
                int addr = 0;
                int cnt = 0;

                var v510Wrapper = V510Machine.Instance.GetV510ComWrapper();
                v510Wrapper.Fiducial().GetFiducialPoints(ref ftCoordList, ref addr, ref cnt);
                // A non-positive address means the machine has no fiducial data, so the matrices
                // are left as they were.
                if (addr <= 0)
                    return false;

                //check if all coord are 0, if so then not initialised
                if (ftCoordList.Count > 0 && ftCoordList.Count >= cnt)
                {
                    bool hasCoord = false;
                    for (int i = 0; i < cnt; i++)
                    {
                        if (ftCoordList[i] != 0)
                        {
                            hasCoord = true;
                            break;
                        }
                    }
                    if (!hasCoord)
                    {
                        return false;
                    }
                }

                //convert from byte buffer to fiducial position structure
                Dictionary<int, FiducialPos> fiducialPosList = FiducialMatrix.ConvertToFiducialPos(ftCoordList, addr, cnt);
                Dictionary<int, List<PlxFiducialViewModel>> fidListMap = new Dictionary<int, List<PlxFiducialViewModel>>();
                List<PlxFiducialViewModel> itmFidVal = new List<PlxFiducialViewModel>();

                // Panel-level and per-board fiducials go into the same per-board lists, so the
                // first three entries come from the panel list when it contains that board id.
                foreach (var fidItm in plxFile.Panel.Fiducials)
                {
                    if (fidListMap.TryGetValue(fidItm.BoardId, out itmFidVal))
                    {
                        itmFidVal.Add(fidItm);
                    }
                    else
                    {
                        fidListMap.Add(fidItm.BoardId, new List<PlxFiducialViewModel> { fidItm });
                    }
                }

                foreach (var board in plxFile.Panel.Boards)
                {
                    foreach (var fidItm in board.Fiducials)
                    {
                        if (fidListMap.TryGetValue(fidItm.BoardId, out itmFidVal))
                        {
                            itmFidVal.Add(fidItm);
                        }
                        else
                        {
                            fidListMap.Add(fidItm.BoardId, new List<PlxFiducialViewModel> { fidItm });
                        }
                    }
                }

                //calculate matrix for all boards
                foreach (var fidPos in fiducialPosList)
                {
                    // The three CAD fiducials are indexed directly below, so a board with fewer
                    // than three throws; the catch logs the exception and returns false, which can
                    // leave some boards updated and others not.
                    List<PlxFiducialViewModel> fidCoords = new List<PlxFiducialViewModel>();
                    if (!fidListMap.TryGetValue(fidPos.Key, out fidCoords))
                    {
                        continue;
                    }

                    FiducialPos fidCoordGantry = fidPos.Value;

                    FiducialMatrix matrixValuePairs;
                    // Existing entries are reused, so only the gantry matrices change; the image
                    // gantry matrices loaded from file stay as they were.
                    if (!_fidMatrixMapping.TryGetValue(fidPos.Key, out matrixValuePairs))
                    {
                        matrixValuePairs = new FiducialMatrix();
                        _fidMatrixMapping.Add(fidPos.Key, matrixValuePairs);
                    }

                    // Raw machine positions build the actual gantry matrices, and adding the home
                    // offset gives the gantry matrices.
                    Point fidCoordGantryPos = new Point(fidCoordGantry.f1px, fidCoordGantry.f1py);
                    Point fidCoordGantryRev = new Point(fidCoordGantry.f2px, fidCoordGantry.f2py);
                    Point fidCoordGantryLast = new Point(fidCoordGantry.f3px, fidCoordGantry.f3py);

                    Point fidCoordPosGantry = new Point(fidCoordGantry.f1px + gantryHome.X, fidCoordGantry.f1py + gantryHome.Y);
                    Point fidCoordRevGantry = new Point(fidCoordGantry.f2px + gantryHome.X, fidCoordGantry.f2py + gantryHome.Y);
                    Point fidCoordLastGantry = new Point(fidCoordGantry.f3px + gantryHome.X, fidCoordGantry.f3py + gantryHome.Y);

                    Point fidCoordPos = new Point(fidCoords[0].X, fidCoords[0].Y);
                    Point fidCoordRev = new Point(fidCoords[1].X, fidCoords[1].Y);
                    Point fidCoordLast = new Point(fidCoords[2].X, fidCoords[2].Y);

                    matrixValuePairs.CadToGantryTransformMatrix = new AffineMatrix();
                    matrixValuePairs.GantryToCadTransformMatrix = new AffineMatrix();

                    //Due to Machine offset. Cad To Gantry will not be equal to Cad To Actual gantry.
                    //But the system needs to handle both matrices.

                    if (fidCoordGantry.same_1_2 == 1)
                    {
                        //2 identical points from three points set
                        matrixValuePairs.CadToGantryTransformMatrix.CalculateAffineMatrix
                            (fidCoordPos, fidCoordLast, fidCoordPosGantry, fidCoordRevGantry);

                        matrixValuePairs.CadToActualGantryTransform.CalculateAffineMatrix
                            (fidCoordPos, fidCoordLast, fidCoordGantryPos, fidCoordGantryRev);

                        matrixValuePairs.GantryToCadTransformMatrix.CalculateAffineMatrix
                            (fidCoordPosGantry, fidCoordRevGantry, fidCoordPos, fidCoordLast);

                        matrixValuePairs.ActualGantryToCadTransform.CalculateAffineMatrix
                            (fidCoordGantryPos, fidCoordGantryRev, fidCoordPos, fidCoordLast);
                    }
                    else if (fidCoordGantry.same_2_3 == 1)
                    {
                        matrixValuePairs.CadToGantryTransformMatrix.CalculateAffineMatrix
                            (fidCoordPos, fidCoordRev, fidCoordPosGantry, fidCoordLastGantry);

                        matrixValuePairs.CadToActualGantryTransform.CalculateAffineMatrix
                            (fidCoordPos, fidCoordRev, fidCoordGantryPos, fidCoordGantryLast);

                        matrixValuePairs.GantryToCadTransformMatrix.CalculateAffineMatrix
                            (fidCoordPosGantry, fidCoordLastGantry, fidCoordPos, fidCoordRev);

                        matrixValuePairs.ActualGantryToCadTransform.CalculateAffineMatrix
                            (fidCoordGantryPos, fidCoordGantryLast, fidCoordPos, fidCoordRev);
                    }
                    else
                    {
                        // The gantry points are passed in order first, last, second while the CAD
                        // points are first, second, last; the pairing depends on how the machine
                        // orders its second and third fiducial.
                        matrixValuePairs.CadToGantryTransformMatrix.CalculateAffineMatrix
                            (fidCoordPos, fidCoordRev, fidCoordLast,
                        fidCoordPosGantry, fidCoordLastGantry, fidCoordRevGantry);

                        matrixValuePairs.CadToActualGantryTransform.CalculateAffineMatrix
                            (fidCoordPos, fidCoordRev, fidCoordLast,
                        fidCoordGantryPos, fidCoordGantryLast, fidCoordGantryRev);

                        matrixValuePairs.GantryToCadTransformMatrix.CalculateAffineMatrix
                            (fidCoordPosGantry, fidCoordLastGantry, fidCoordRevGantry,
                        fidCoordPos, fidCoordRev, fidCoordLast);

                        matrixValuePairs.ActualGantryToCadTransform.CalculateAffineMatrix
                            (fidCoordGantryPos, fidCoordGantryLast, fidCoordGantryRev,
                        fidCoordPos, fidCoordRev, fidCoordLast);
                    }
                }

                //update board bound
                UpdateBoardBound(plxFile);
            }
            catch (Exception e)
            {
                GeneralLog.WriteInternalExceptionLog(e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="fiducialMatrix">Reference parameter of FiducialMatrix</param>
        /// <returns>True if found else false</returns>
        public bool GetCurrentFiducialMatrix(int boardId, out FiducialMatrix fiducialMatrix)
        {
            fiducialMatrix = null;
            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            int idealBoardId = boardId;//this is actual board id

            // An unknown board falls back to the global entry, 0, or 1 when the global fiducial is
            // ignored. The method then returns false while still passing out the fallback matrix,
            // so callers that ignore the return value still get a usable transform.
            if (!_fidMatrixMapping.ContainsKey(boardId))
            {
                //use board 0 for global board
                idealBoardId = IsGlobalIgnored() ? 1 : 0;
            }

            if (!_fidMatrixMapping.TryGetValue(idealBoardId, out fiducialMatrix))
            {
                return false;
            }

            return idealBoardId == boardId;
        }

        /// <summary>
        /// Get Current Transformation matrix info for current boardId
        /// </summary>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>/// 
        public bool GetCurrentCadToImageGantryTransform(out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            //this is actual board id
            int boardId = 0;

            //use board 0 for global board
            if (IsGlobalIgnored())
            {
                boardId = 1;
            }

            return GetCurrentCadToImageGantryTransform(boardId, out affineMatrix);
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>/// 
        public bool GetCurrentCadToImageGantryTransform(int boardId, out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            FiducialMatrix fidMatrix = null;
            // The return value is ignored on purpose, so a fallback matrix is still used for
            // boards that have no matrix of their own.
            GetCurrentFiducialMatrix(boardId, out fidMatrix);

            if (fidMatrix != null)
            {
                switch (_imageScale)
                {
                    case 2:
                        affineMatrix = fidMatrix.FidTransformMatrix_x2;
                        break;
                    case 3:
                        affineMatrix = fidMatrix.FidTransformMatrix_x3;
                        break;
                    case 4:
                        affineMatrix = fidMatrix.FidTransformMatrix_x4;
                        break;
                    case 8:
                        affineMatrix = fidMatrix.FidTransformMatrix_x8;
                        break;
                    case 1:
                    default:
                        affineMatrix = fidMatrix.FidTransformMatrix;
                        break;
                }
            }

            // An identity matrix is treated as "not calibrated" even when it was found.
            if (!affineMatrix.IsIdentical())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Current Transformation matrix info for current boardId
        /// </summary>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentImageGantryToCadTransform(out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            //this is actual board id
            int boardId = 0;

            //use board 0 for global board
            if (IsGlobalIgnored())
            {
                boardId = 1;
            }

            return GetCurrentImageGantryToCadTransform(boardId, out affineMatrix);
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentImageGantryToCadTransform(int boardId, out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            FiducialMatrix fidMatrix = null;
            GetCurrentFiducialMatrix(boardId, out fidMatrix);

            if (fidMatrix != null)
            {
                switch (_imageScale)
                {
                    case 2:
                        affineMatrix = fidMatrix.InvertFidTransformMatrix_x2;
                        break;
                    case 3:
                        affineMatrix = fidMatrix.InvertFidTransformMatrix_x3;
                        break;
                    case 4:
                        affineMatrix = fidMatrix.InvertFidTransformMatrix_x4;
                        break;
                    case 8:
                        affineMatrix = fidMatrix.InvertFidTransformMatrix_x8;
                        break;
                    case 1:
                    default:
                        affineMatrix = fidMatrix.InvertFidTransformMatrix;
                        break;
                }
            }

            if (!affineMatrix.IsIdentical())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Current Transformation matrix info for current boardId
        /// </summary>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentCadToGantryTransform(out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            //this is actual board id
            int boardId = 0;

            //use board 0 for global board
            if (IsGlobalIgnored())
            {
                boardId = 1;
            }
            return GetCurrentCadToGantryTransform(boardId, out affineMatrix);
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentCadToGantryTransform(int boardId, out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            FiducialMatrix fidMatrix = null;
            GetCurrentFiducialMatrix(boardId, out fidMatrix);

            if (fidMatrix != null)
            {
                affineMatrix = fidMatrix.CadToGantryTransformMatrix;
            }

            if (!affineMatrix.IsIdentical())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Current Transformation matrix info for current boardId
        /// </summary>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentGantryToCadTransform(out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            //this is actual board id
            int boardId = 0;

            //use board 0 for global board
            if (IsGlobalIgnored())
            {
                boardId = 1;
            }
            return GetCurrentGantryToCadTransform(boardId, out affineMatrix);
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentGantryToCadTransform(int boardId, out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            FiducialMatrix fidMatrix = null;
            GetCurrentFiducialMatrix(boardId, out fidMatrix);

            if (fidMatrix != null)
            {
                affineMatrix = fidMatrix.GantryToCadTransformMatrix;
            }

            if (!affineMatrix.IsIdentical())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Current Transformation matrix info for current boardId
        /// </summary>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentCadToActualGantryTransform(out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            //this is actual board id
            int boardId = 0;

            //use board 0 for global board
            if (IsGlobalIgnored())
            {
                boardId = 1;
            }
            return GetCurrentCadToActualGantryTransform(boardId, out affineMatrix);
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentCadToActualGantryTransform(int boardId, out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            FiducialMatrix fidMatrix = null;
            GetCurrentFiducialMatrix(boardId, out fidMatrix);

            if (fidMatrix != null)
            {
                affineMatrix = fidMatrix.CadToActualGantryTransform;
            }

            if (!affineMatrix.IsIdentical())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Current Transformation matrix info for current boardId
        /// </summary>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentActualGantryToCadTransform(out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            //this is actual board id
            int boardId = 0;

            //use board 0 for global board
            if (IsGlobalIgnored())
            {
                boardId = 1;
            }
            return GetCurrentActualGantryToCadTransform(boardId, out affineMatrix);
        }

        /// <summary>
        /// Get Current Transformation matrix info for specified boardId
        /// </summary>
        /// <param name="boardId">boardId</param>
        /// <param name="affineMatrix">AffineMatrix</param>
        /// <returns>True if the AffineMatrix is not Identical,else return false</returns>
        public bool GetCurrentActualGantryToCadTransform(int boardId, out AffineMatrix affineMatrix)
        {
            affineMatrix = new AffineMatrix();

            if (_fidMatrixMapping == null || _fidMatrixMapping.Count == 0)
            {
                return false;
            }

            FiducialMatrix fidMatrix = null;
            GetCurrentFiducialMatrix(boardId, out fidMatrix);

            if (fidMatrix != null)
            {
                affineMatrix = fidMatrix.ActualGantryToCadTransform;
            }

            if (!affineMatrix.IsIdentical())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Load Legacy Transformation Matrix (Backward Compatibility).
        /// </summary>
        /// <param name="plxFile">plx File</param>
        /// <param name="fiducialMatrix">Reference parameter of FiducialMatrix</param>
        /// <returns>True if loading is success, else return false</returns>
        public bool LoadLegacyMatrix(PlxFileParser plxFile, out FiducialMatrix fiducialMatrix)
        {
            fiducialMatrix = new FiducialMatrix();
            fiducialMatrix.BoardId = 0;

            // Each factor is loaded into the matching scaled matrix pair of the new FiducialMatrix
            // through ref; one missing factor marks the whole load as failed, but the rest still
            // load.
            int[] multiplierFactors = { 1, 2, 3, 4, 8 };
            bool bSuccessLoad = true;

            AffineMatrix cadToImgGantry = new AffineMatrix();
            AffineMatrix imgGantryToCad = new AffineMatrix();

            for (int k = 0; k < multiplierFactors.Length; k++)
            {
                int keyMatrix = multiplierFactors[k];

                switch (keyMatrix)
                {
                    case 2:
                        cadToImgGantry = fiducialMatrix.FidTransformMatrix_x2;
                        imgGantryToCad = fiducialMatrix.InvertFidTransformMatrix_x2;
                        break;
                    case 3:
                        cadToImgGantry = fiducialMatrix.FidTransformMatrix_x3;
                        imgGantryToCad = fiducialMatrix.InvertFidTransformMatrix_x3;
                        break;
                    case 4:
                        cadToImgGantry = fiducialMatrix.FidTransformMatrix_x4;
                        imgGantryToCad = fiducialMatrix.InvertFidTransformMatrix_x4;
                        break;
                    case 8:
                        cadToImgGantry = fiducialMatrix.FidTransformMatrix_x8;
                        imgGantryToCad = fiducialMatrix.InvertFidTransformMatrix_x8;
                        break;
                    case 1:
                    default:
                        cadToImgGantry = fiducialMatrix.FidTransformMatrix;
                        imgGantryToCad = fiducialMatrix.InvertFidTransformMatrix;
                        break;
                }

                if (!LoadMatrix(plxFile, ref cadToImgGantry, ref imgGantryToCad, keyMatrix))
                {
                    bSuccessLoad = false;
                }
                
            }

            return bSuccessLoad;
        }

        /// <summary>
        /// Load Transformation Matrix.
        /// </summary>
        /// <param name="_plxFile">plx File</param>
        /// <param name="cadToImageGantry">cad to image transform matrix</param>
        /// <param name="imageGantryToCad">image to cad transform transform matrix</param>
        /// <param name="multiplier">multiplier for the transform matrix</param>
        /// <returns>True if loading is success, else return false</returns>
        public bool LoadMatrix(PlxFileParser _plxFile, ref AffineMatrix cadToImageGantry, ref AffineMatrix imageGantryToCad, int multiplier)
        {
            string imageDir = @"c:\drarotix\jetpower\boardimage\";
            string imageDestination = imageDir + _plxFile.ProgramName;

            string matrixFileName = string.Empty;
            string matrixInvertFileName = string.Empty;

            if (multiplier == 1)
            {
                matrixFileName = _plxFile.ProgramName + ".matx";
                matrixInvertFileName = _plxFile.ProgramName + "_invert.matx";
            }
            else
            {
                matrixFileName = _plxFile.ProgramName + "_x" + multiplier + ".matx";
                matrixInvertFileName = _plxFile.ProgramName + "_invert_x" + multiplier + ".matx";
            }
            
            string matrixFilePath = imageDestination + "\\" + matrixFileName;
            string matrixInvertFilePath = imageDestination + "\\" + matrixInvertFileName;

            // Both matrices are reset before reading, so a missing file leaves the matrix as
            // identity rather than holding stale values.
            cadToImageGantry.Reset();
            imageGantryToCad.Reset();

            bool bReadMatrix = false;
            bool bReadInvertMatrix = false;

            if (File.Exists(matrixFilePath))
            {
                bReadMatrix = cadToImageGantry.ReadMatrixFromFile(matrixFilePath);
            }

            if (File.Exists(matrixInvertFilePath))
            {
                bReadInvertMatrix = imageGantryToCad.ReadMatrixFromFile(matrixInvertFilePath);
            }

            // Success needs both the forward and the inverse file to have been read.
            if (bReadMatrix)
            {
                return bReadInvertMatrix;
            }

            return false;
        }
    }
}
