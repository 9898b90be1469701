/*
 * Checks how an image file name yields a rep string and a refdes. The test swaps in a layout
 * holding the single component J1-A and restores the previous layout in finally, even when an
 * assertion fails.
 */
using System.IO;
using RalbeRex.Plx;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    // The refdes is checked against the current layout in GlobalPlxFileManager.
    [Collection("GlobalPlxFileManager")]
    public class PlxImageNameTests
    {
        [Fact]
        public void ImageNamesGiveTheRepFileAndRefdes_ADashIsABoardSeparatorUnlessTheLayoutHasTheRawName()
        {
            PlxFileParser previous = GlobalPlxFileManager.GetCurrentPlxFile();
            var plx = PlxComponentTests.Parser(1);
            var dashed = PlxComponentTests.Comp(1, "J1-A", "PN-J", "J", "j");
            dashed.ReferenceDesignatorRaw = "J1-A";
            plx.AddComponent(1, dashed);
            string rep, refdes;
            try
            {
                GlobalPlxFileManager.SetCurrentPlxFile(plx);

                // In E_003_2-R15.jpg the second field is the rep, and the dash in 2-R15 becomes
                // the board separator, giving 2:R15.
                Assert.True(PlxFileParser.GetRefdesFromImagePath("img/E_003_2-R15.jpg", out rep, out refdes));
                Assert.Equal(new[] { "003", "2:R15" }, new[] { rep, refdes });
                // J1-A keeps its dash because the current layout holds a component with that raw
                // name, and the trailing _SSM field is dropped.
                Assert.True(PlxFileParser.GetRefdesFromImagePath("img/E_004_J1-A_SSM.jpg", out rep, out refdes));
                Assert.Equal(new[] { "004", "J1-A" }, new[] { rep, refdes });
                // A D_ name puts the device type first and the rep last, so D_r0402_2-R15_007
                // gives rep 007 and refdes 2:R15.
                string imagePath = Path.Combine("root", "r0402", "good", "D_r0402_2-R15_007.jpg");
                Assert.True(PlxFileParser.GetRefdesFromImagePath(imagePath, out rep, out refdes));
                Assert.Equal(new[] { "007", "2:R15" }, new[] { rep, refdes });
                // X_1.jpg fits neither name pattern, so the call returns false.
                Assert.False(PlxFileParser.GetRefdesFromImagePath("img/X_1.jpg", out rep, out refdes));
            }
            finally
            {
                GlobalPlxFileManager.SetCurrentPlxFile(previous);
            }
        }
    }
}
