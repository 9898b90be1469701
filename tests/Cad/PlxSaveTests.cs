/*
 * Saves a parser to a temporary PLX file, then reads it back as text and through FileReader. The
 * parser holds panel and board fiducials, a block skip mark, three components and a stored unread
 * row. Lines are split on spaces and rejoined, so the comparison ignores column padding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalbeRex.Plx;
using RalbeRex.Utilities;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    // SaveToFile asks GlobalPlxFileManager for the current MZA copies.
    [Collection("GlobalPlxFileManager")]
    public class PlxSaveTests
    {
        [Fact]
        public void SavedPlxListsRowsFiducialsMarksAndComponentsUnderTheirBoard()
        {
            var plx = PlxComponentTests.Parser(0, 1);
            plx.BoardWidth = 5000;
            plx.Panel.Fiducials = new List<PlxFiducialViewModel> { PlxComponentTests.Fiducial(0, 100, 200) };
            plx.Panel.Boards[1].Fiducials.AddRange(new[] { PlxComponentTests.Fiducial(1, 1000, 2000), PlxComponentTests.Fiducial(1, 3000, 4000) });
            plx.BlockSkipMarks.Add(new PlxBlockSkipMark { BlockSkipXMark = 7, BlockSkipYMark = 8, BlockSkipName = "blk1" });
            var imported = PlxComponentTests.Comp(1, "R1", "PN-R", "R0603", "r0603", 90, 10, 20);
            // The raw designator is set to plain R1. The default save still writes the
            // board-prefixed 1:R1; only the second save, with true, writes R1.
            imported.ReferenceDesignatorRaw = "R1";
            plx.AddComponent(1, imported);
            plx.AddComponent(1, PlxComponentTests.Comp(1, "C1", "PN-C", "C0402", "n0000", 0, 30, 40));
            var barcode = PlxComponentTests.Comp(1, "barcode1", "PN-J", "J", "j1", 0, 50, 60);
            barcode.ReferenceDesignatorRaw = "barcode1";
            plx.AddComponent(1, barcode);
            // Rows that the parser kept as read are written unchanged after the component rows.
            plx.UnprocessedRow.Add("x kept as read");
            string path = Path.GetTempFileName();
            try
            {
                Assert.True(plx.SaveToFile(path));

                string[][] rows = File.ReadAllLines(path).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
                Assert.Equal(new[]
                {
                    "P 1", "W 5000", "f 100 200", "l 1000 2000 1", "l 3000 4000 1", "l 3000 4000 1", "l 1000 2000 1", "B 7 8 blk1",
                    "d 10 20 1:R1 r0603 90 PN-R m1 1:R1 R0603",
                    "d 30 40 1:C1 n0000 0 PN-C m1 1:C1 C0402",
                    "d 50 60 barcode1 j1 0 PN-J m1 barcode1 J",
                    "x kept as read",
                }, rows.Select(r => string.Join(" ", r)));

                int total = 0, omitted = 0;
                // The reader counts three components in the file and reports one of them as
                // omitted.
                Assert.True(FileReader.PlxFileReader_GetTotalComponents(path, ref total, ref omitted));
                Assert.Equal(new[] { 3, 1 }, new[] { total, omitted });

                plx.SaveToFile(path, true);
                Assert.Contains("d 10 20 R1 r0603 90 PN-R m1 R1 R0603", File.ReadAllLines(path).Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))));
            }
            finally
            {
                // Runs even when an assertion fails, so the temporary file is deleted either way.
                File.Delete(path);
            }
        }
    }
}
