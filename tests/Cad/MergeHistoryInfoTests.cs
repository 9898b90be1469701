/*
 * Checks two outputs of MergeHistoryInfo: the full-path keys built from its merged BOM list, and
 * the skip file it writes beside a program. The first test needs no disk. The second writes into a
 * fresh temporary folder and removes that folder afterwards.
 */
using System.Collections.Generic;
using System.IO;
using RalbeRex.Plx;
using RalbeRex.Program;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    public class MergeHistoryInfoTests
    {
        [Fact]
        public void MergedBomKeysFollowTheBomsInOrder()
        {
            var info = new MergeHistoryInfo
            {
                merged_bom = new List<BOMHistoryInfo>
                {
                    new BOMHistoryInfo { bom_filename = "Lot1.csv" },
                    new BOMHistoryInfo { bom_filename = "lot2.xlsx" },
                }
            };

            Assert.Equal(new List<string> { @"D:\Boms\Lot1.csv", @"D:\Boms\lot2.xlsx" }, info.GetMergedBOMFullPathKeys(@"D:\Boms", false, false));
            // With the third argument true, the whole key is lower-cased, folder included, so
            // D:\Boms plus Lot1.csv gives d:\boms\lot1.csv. With both flags false, the original
            // case is kept.
            Assert.Equal(new List<string> { @"d:\boms\lot1.csv", @"d:\boms\lot2.xlsx" }, info.GetMergedBOMFullPathKeys(@"D:\Boms", false, true));
        }

        [Fact]
        public void SkipFileHoldsOneSkipLinePerComponentBesideTheProgram()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                var r1 = PlxComponentTests.Comp(2, "R1", "PN-R", "R0603", "r0603", 90, 10, -20);
                var barcode = PlxComponentTests.Comp(1, "barcode1", "BC", "BC", "b1", 0, 5, 6);
                barcode.ReferenceDesignatorRaw = "Barcode1";

                // The skip file takes the program's path with the extension changed, so board.plx
                // gives board.skip in the same folder.
                new MergeHistoryInfo().SaveSkipFile(Path.Combine(dir, "board.plx"), new List<PlxComponentViewModel> { r1, barcode });

                // Each line is s, then the refdes left-aligned in an eleven-character field, then
                // 0 X, then the component's d line in angle brackets. The barcode line uses the
                // raw refdes Barcode1 set above, not barcode1.
                Assert.Equal(new[]
                {
                    "s 2:R1       0 X <d 10 -20 2:R1 r0603 90 PN-R m1 2:R1 R0603 >",
                    "s Barcode1   0 X <d 5 6 Barcode1 b1 0 BC m1 Barcode1 BC >",
                }, File.ReadAllLines(Path.Combine(dir, "board.skip")));
            }
            finally
            {
                // The recursive delete also removes the skip file, and it runs even when an
                // assertion has failed.
                Directory.Delete(dir, true);
            }
        }
    }
}
