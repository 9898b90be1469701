/*
 * Writes a two-board matrix file where MatrixManager looks for it. It checks that initialisation
 * needs that file, that per-board transforms come back in both directions, and that nearest-board
 * lookups work from image and CAD points. It also checks that scale 2 switches to the x2 matrices.
 * The manager is a shared singleton, so it is reset before use and again in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using JPBusinessLayer.Imaging;
using RalbeRex.Application;
using RalbeRex.Application.Matrix;
using RalbeRex.Plx;
using RalbeRex.Tests.Cad;
using Xunit;

namespace RalbeRex.Tests.Application
{
    /// <summary>
    /// MatrixManager reads c:\drarotix\jetpower\boardimage\&lt;program&gt;\default.matx, one relative file
    /// name here: the test writes it in a temporary current directory.
    /// </summary>
    [Collection("current directory")]
    public class MatrixFileTests
    {
        /// <summary>
        /// Sets only the plain, x2 and inverse matrices, as shifts by (dx,50), (2dx,100) and
        /// (-dx,-50); every other transform stays unset.
        /// </summary>
        private static FiducialMatrix Board(int boardId, double dx)
        {
            var m = new FiducialMatrix { BoardId = boardId };
            m.FidTransformMatrix.CalculateAffineMatrix(new Point(0, 0), new Point(10, 0), new Point(dx, 50), new Point(10 + dx, 50));
            m.FidTransformMatrix_x2.CalculateAffineMatrix(new Point(0, 0), new Point(10, 0), new Point(2 * dx, 100), new Point(10 + 2 * dx, 100));
            m.InvertFidTransformMatrix.CalculateAffineMatrix(new Point(0, 0), new Point(10, 0), new Point(-dx, -50), new Point(10 - dx, -50));
            return m;
        }

        [Fact]
        public void ProgramMatricesGiveEachBoardItsTransformAtTheSetScale()
        {
            // The current directory is saved so it can be restored before the temporary folder is
            // deleted.
            string previous = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var manager = MatrixManager.Instance;
            try
            {
                Directory.SetCurrentDirectory(dir);
                var plx = PlxComponentTests.Parser(1, 2);
                plx.ProgramName = "board";
                plx.Panel.Fiducials = new List<PlxFiducialViewModel>();
                // One R1 per board, at (1000,1000) on board 1 and (10000,1000) on board 2, gives
                // the bounds for the nearest-board lookups.
                plx.AddComponent(1, PlxComponentTests.Comp(1, "R1", "PN-R", "R0603", "r", 0, 1000, 1000));
                plx.AddComponent(2, PlxComponentTests.Comp(2, "R1", "PN-R", "R0603", "r", 0, 10000, 1000));
                plx.CalculateBoundingBox();
                manager.ResetMatrixManager();

                // Without the file, initialisation fails.
                Assert.False(manager.InitialiseMatrixManager(plx));
                Assert.True(FiducialMatrix.SaveFiducialsMatrix(new List<FiducialMatrix> { Board(1, 100), Board(2, 5000) },
                    @"c:\drarotix\jetpower\boardimage\board\default.matx"));
                // With the file present, the call with true still fails, while the plain call
                // succeeds.
                Assert.False(manager.InitialiseMatrixManager(plx, true));
                Assert.True(manager.InitialiseMatrixManager(plx));

                AffineMatrix m;
                Assert.True(manager.GetCurrentCadToImageGantryTransform(2, out m));
                // Board 2 shifts by (5000,50), so (10,10) maps to (5010,60).
                Assert.Equal(new Point(5010, 60), m.Transform(new Point(10, 10)));
                Assert.True(manager.GetCurrentImageGantryToCadTransform(1, out m));
                // Board 1's inverse shifts by (-100,-50), which takes (100,50) to the origin.
                Assert.Equal(new Point(0, 0), m.Transform(new Point(100, 50)));
                // Board does not set the CAD-to-gantry matrix, and this lookup reports false.
                Assert.False(manager.GetCurrentCadToGantryTransform(1, out m));
                Assert.Equal(2, manager.FindNearestBoardFromImageGantry(new Point(15000, 1050)));
                Assert.Equal(1, manager.FindNearestBoardFromCad(new Point(1000, 1000)));

                manager.SetMatrixScale(2);
                Assert.True(manager.GetCurrentCadToImageGantryTransform(1, out m));
                // At scale 2, board 1 uses the x2 shift (200,100), so (10,10) maps to (210,110).
                // Board sets no x2 inverse, and the reverse lookup reports false.
                Assert.Equal(new Point(210, 110), m.Transform(new Point(10, 10)));
                Assert.False(manager.GetCurrentImageGantryToCadTransform(1, out m));
            }
            finally
            {
                manager.ResetMatrixManager();
                Directory.SetCurrentDirectory(previous);
                Directory.Delete(dir, true);
            }
        }
    }
}
