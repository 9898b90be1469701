/*
 * Round-trips per-board fiducial matrices through the save and read helpers. It checks that a
 * truncated board group is rejected with an exception and that a failed save is published as a
 * warning message. It also decodes a flat integer buffer into panel fiducial positions keyed by
 * each panel's own number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using RalbeRex.AOI_CEventSet;
using RalbeRex.Application;
using RalbeRex.Application.Enum;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class FiducialMatrixTests
    {
        /// <summary>
        /// Two matrices are set from points offset by shift, so the boards serialize differently;
        /// the four-point call maps (0,0) and (10,0) to (shift,5) and (shift,15).
        /// </summary>
        private static FiducialMatrix Board(int boardId, double shift)
        {
            var m = new FiducialMatrix { BoardId = boardId };
            m.FidTransformMatrix.CalculateAffineMatrix(new Point(0, 0), new Point(10, 0), new Point(shift, 5), new Point(shift, 15));
            m.InvertFidTransformMatrix_x8.CalculateAffineMatrix(new Point(0, 0), new Point(1, 0), new Point(0, 1),
                new Point(shift, 1), new Point(shift + 2, 1), new Point(shift, 4));
            return m;
        }

        [Fact]
        public void SavedBoardsAndMatricesReadBackTheSame_MissingFileGivesNothing()
        {
            string path = Path.GetTempFileName();
            try
            {
                var boards = new List<FiducialMatrix> { Board(1, 3.25), Board(7, -40) };
                Assert.True(FiducialMatrix.SaveFiducialsMatrix(boards, path));

                Dictionary<int, FiducialMatrix> read = FiducialMatrix.ReadFiducialsMatrix(path);

                // The keys come back as board ids, in the order the boards were saved.
                Assert.Equal(new[] { 1, 7 }, read.Keys);
                foreach (var board in boards)
                {
                    // Comparing Serialize output covers every matrix of the board, not only the
                    // two set here.
                    Assert.Equal(board.Serialize(), read[board.BoardId].Serialize());
                }
                // (5,0) is halfway from (0,0) to (10,0), so with shift 3.25 it lands halfway
                // between (3.25,5) and (3.25,15).
                Assert.Equal(new Point(3.25, 10), read[1].FidTransformMatrix.Transform(new Point(5, 0)));
            }
            finally
            {
                File.Delete(path);
            }
            // Once the file is deleted, reading gives an empty dictionary instead of throwing.
            Assert.Empty(FiducialMatrix.ReadFiducialsMatrix(path));
        }

        [Fact]
        public void GroupCutOffBeforeAllTenMatricesIsRefused()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Splits one board's saved text into lines so a file can be built by hand.
                string[] saved = Board(1, 0).Serialize().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                var cut = new List<string> { "1.0.0.0" };
                // Takes 2 + 5 * 3 = 17 of the saved lines and then closes the group, so the
                // board's data stops short.
                cut.AddRange(saved.Take(2 + 5 * 3));
                cut.Add("</Fiducial>");
                File.WriteAllLines(path, cut);

                // Reading the short group throws instead of returning a partial board.
                Assert.Throws<ArgumentOutOfRangeException>(() => FiducialMatrix.ReadFiducialsMatrix(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FailedSaveIsReportedAsWarningMessage()
        {
            var received = new List<EvJPGeneralMessageEventArg>();
            // The handler is global, so it is locked in case it runs on another thread, and only
            // messages naming this path are checked.
            CEventSetManager.Subscribe((CEventSetManager.EvJPGeneralMessageEventHandler)(e => { lock (received) received.Add(e); }));
            // The folder name is a fresh GUID, so the folder does not exist and the write there
            // fails.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "x.matx");

            // Both calls return false, yet exactly one message naming the path is expected across
            // the two.
            Assert.False(FiducialMatrix.SaveFiducialsMatrix(new List<FiducialMatrix>(), path));
            Assert.False(FiducialMatrix.SaveFiducialsMatrix(new List<FiducialMatrix> { Board(1, 0) }, path));

            lock (received)
            {
                var warning = Assert.Single(received, e => e.Message.Contains(path));
                Assert.Equal(MessageIndicator.Warning, warning.ErrorType);
            }
        }

        [Fact]
        public void FiducialBufferGivesValidPanelsByTheirOwnNumber()
        {
            // Four records of ten values are requested. The record whose six fiducial values are
            // all zero is left out, and the fourth record is cut short, so reading stops there.
            var points = new List<int>
            {
                1, 2, 3, 4, 5, 6, 0, 1, 5, -1,   // panel record 0: numbered 5
                0, 0, 0, 0, 0, 0, 0, 0, 6, -1,   // all fiducials at 0,0: left out
                7, 8, 9, 1, 2, 3, 1, 0, 9, -1,   // numbered 9
                4, 4, 4, 4, 4, 4, 0, 0,          // cut off: reading stops
            };

            Dictionary<int, FiducialPos> panels = FiducialMatrix.ConvertToFiducialPos(points, 4, 10);

            Assert.Equal(new[] { 5, 9 }, panels.Keys);
            // f2px comes from the third value of panel 5's record, and same_1_2 from the seventh
            // value of panel 9's.
            Assert.Equal(3, panels[5].f2px);
            Assert.Equal(1, panels[9].same_1_2);
        }
    }
}
