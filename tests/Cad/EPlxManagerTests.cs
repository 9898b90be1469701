/*
 * Checks EPlxManager parsing of tab-separated e-plx rows into a dictionary keyed by board-prefixed
 * refdes, and the operations on that dictionary. These cover rotating rows about a point, removing
 * a board and renumbering later boards, and storing board 1 rows under the plain refdes. They also
 * cover finding, moving and cloning rows for layout components.
 */
using System.Collections.Generic;
using RalbeRex.CadManager;
using RalbeRex.Plx;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    // EPlxManager keeps the last parsed header in static fields.
    [Collection("EPlxManager")]
    public class EPlxManagerTests
    {
        private const string Header = "//REFDES\tPACKAGE\tCAD_ANGLE(CCW)\tCOMP_OX\tCOMP_OY\tCAD_X\tCAD_Y\tCOMP_ROT";

        /// <summary>
        /// Maps a short column name to the matching getter and ignores the getter's success flag;
        /// any name not listed reads the component rotation.
        /// </summary>
        private static int Read(EPlxComponent row, string column)
        {
            int value;
            switch (column)
            {
                case "angle": row.GetCadAngle(out value); break;
                case "ox": row.GetOffsetX(out value); break;
                case "oy": row.GetOffsetY(out value); break;
                case "x": row.GetCadX(out value); break;
                case "y": row.GetCadY(out value); break;
                default: row.GetCompAngle(out value); break;
            }
            return value;
        }

        [Fact]
        public void ParsedRowsRotateAngleOffsetPositionAndComponentRotation()
        {
            var rows = EPlxManager.Deserialize(new[]
            {
                "// exported e-plx",
                Header,
                "",
                "1:r1\tR0603\t90\t100\t0\t1000\t0\t90",
                "1:R2\tR0603\t0",
            });

            // The refdes is upper-cased to 1:R1, the row with only three columns is dropped, and
            // blank lines are skipped.
            Assert.Equal(new[] { "1:R1" }, rows.Keys);
            Assert.Equal("R0603", rows["1:R1"].Package);
            // The header is taken from the line that lists the columns, not from the first comment
            // line.
            Assert.Equal("REFDES", EPlxManager.EPlxHeader[0]);
            // The extended info keeps every column after the refdes as text.
            Assert.Equal(new List<string> { "R0603", "90", "100", "0", "1000", "0", "90" }, EPlxManager.EPlxExtendInfoList["1:R1"]);

            // a quarter turn clockwise about the origin
            EPlxManager.RotateEplxData(rows, 90, 0, 0);
            var row = rows["1:R1"];
            // Angle 90 and rotation 90 both become 0, offset (100,0) becomes (0,-100), and
            // position (1000,0) becomes (0,-1000).
            Assert.Equal(0, Read(row, "angle"));
            Assert.Equal(0, Read(row, "rot"));
            Assert.Equal(0, Read(row, "ox"));
            Assert.Equal(-100, Read(row, "oy"));
            Assert.Equal(0, Read(row, "x"));
            Assert.Equal(-1000, Read(row, "y"));
        }

        [Fact]
        public void RemovingABoardDropsItsRowsAndRenumbersTheBoardsAfterIt()
        {
            var rows = EPlxManager.Deserialize(new[]
            {
                Header,
                "1:R1\tR0603\t0\t0\t0\t10\t10\t0",
                "2:c2\tC0402\t0\t0\t0\t20\t20\t0",
                "3:R3\tR0603\t0\t0\t0\t30\t30\t0",
            });

            EPlxManager.RemoveBoard(ref rows, 2);
            // Board 2's row goes, and 3:R3 is renumbered to 2:R3.
            Assert.Equal(new[] { "1:R1", "2:R3" }, rows.Keys);

            EPlxManager.RemoveBoard(ref rows, 1);
            Assert.Equal(new[] { "1:R3" }, rows.Keys);
            Assert.Equal("1:R3", rows["1:R3"].Refdes);
            // Renumbering also updates the stored refdes and board id, not only the key.
            Assert.Equal(1, rows["1:R3"].GetBoardId());
        }

        [Fact]
        public void BoardRotationAndBoardOneRowsKeepToTheirRules()
        {
            var rows = EPlxManager.Deserialize(new[]
            {
                Header,
                "R1\tR0603\t0\t0\t0\t10\t0\t0",
                "2:R1\tR0603\t0\t0\t0\t10\t0\t0",
            });

            // Rotating board 2 by 180 moves only 2:R1, from x 10 to -10 with angle 180; the plain
            // R1 stays at x 10.
            EPlxManager.RotateEplxData(2, rows, 180, 0, 0);
            Assert.Equal(10, Read(rows["R1"], "x"));
            Assert.Equal(-10, Read(rows["2:R1"], "x"));
            Assert.Equal(180, Read(rows["2:R1"], "angle"));

            // a board-1 row replaces the plain row of the same refdes instead of adding a second one
            var boardOne = rows["2:R1"].Clone();
            boardOne.Refdes = "1:R1";
            // The row added as 1:R1 ends up under the key R1, so the key list stays R1 and 2:R1.
            Assert.True(EPlxManager.AddIntoEPlxDictionary(ref rows, boardOne));
            Assert.Equal(new[] { "R1", "2:R1" }, rows.Keys);
            Assert.Same(boardOne, rows["R1"]);
        }

        [Fact]
        public void ComponentRowsAreFoundMovedAndClonedToOtherBoards()
        {
            var rows = EPlxManager.Deserialize(new[]
            {
                Header,
                "R5\tR0603\t0\t0\t0\t10\t10\t0",
                "2:C1\tC0402\t90\t0\t0\t20\t20\t0",
            });
            var r5 = PlxComponentTests.Comp(1, "R5", "PN-R", "R0603", "r0603");
            var c1 = PlxComponentTests.Comp(2, "C1", "PN-C", "C0402", "c0402", 0, 300, 400);

            // A board 1 component is found under its plain refdes key.
            Assert.Same(rows["R5"], EPlxManager.GetEPlxComponent(rows, r5));
            // A component with no row gives null.
            Assert.Null(EPlxManager.GetEPlxComponent(rows, 1, PlxComponentTests.Comp(1, "U9", "PN-U", "QFP", "u")));
            // Moving copies the component's position into board 2's row, so x becomes 300.
            EPlxManager.MoveEplxComponent(ref rows, c1);
            Assert.Equal(300, Read(rows["2:C1"], "x"));

            // Cloning from board 1 to board 3 renames the plain row's refdes to 1:R5 under the
            // same key. The new 3:R5 row takes the target's position (700,800), and angle 270 from
            // a source angle of 0 with 90 passed.
            EPlxManager.CloneToBoard(ref rows, 1, 3, PlxComponentTests.Comp(3, "R5", "PN-R", "R0603", "r0603", 0, 700, 800), 90);
            Assert.Equal("1:R5", rows["R5"].Refdes);
            Assert.Equal(new[] { 270, 700, 800 }, new[] { Read(rows["3:R5"], "angle"), Read(rows["3:R5"], "x"), Read(rows["3:R5"], "y") });

            var target = PlxComponentTests.Comp(4, "C1", "PN-C", "C0402", "c0402", 90, 9, 9);
            target.ReferenceDesignatorRaw = "C1";
            // Copying 2:C1 to board 4 gives angle 180, from a source angle of 90 and a target
            // angle of 90, and x 9 from the target; the source row keeps angle 90.
            EPlxManager.CloneToAnotherBoard(ref rows, c1, target);
            Assert.Equal("4:C1", rows["4:C1"].Refdes);
            Assert.Equal(new[] { 180, 9 }, new[] { Read(rows["4:C1"], "angle"), Read(rows["4:C1"], "x") });
            Assert.Equal(90, Read(rows["2:C1"], "angle"));
        }
    }
}
