/*
 * Checks PlzFileParser's list of height copies, which is looked up by raw refdes, and the rules
 * that name a copy's parent.
 */
using EvtaRix.DataLayer;
using RalbeRex.Plz;
using Xunit;

namespace RalbeRex.Tests.Plz
{
    public class PlzFileParserTests
    {
        [Fact]
        public void HeightCopiesAreFoundByRawRefdesUntilReset()
        {
            var plz = new PlzFileParser();
            plz.AllMZACompList.Add(MZA_ComponentViewModel.ParseToObject(1.5, new Component { ReferenceDesignatorRaw = "1:R1-mza1" }));

            double height;
            Assert.True(plz.IsMZACompExists("1:R1-mza1"));
            Assert.True(plz.GetMZACompHeight("1:R1-mza1", out height));
            Assert.Equal(1.5, height);
            // Only the exact copy name matches, so the parent refdes 1:R1 is not found.
            Assert.False(plz.GetMZACompHeight("1:R1", out height));

            // Reset empties the copy list, so the earlier lookup now fails.
            plz.Reset();
            Assert.False(plz.IsMZACompExists("1:R1-mza1"));
        }

        [Fact]
        public void CopiesNameTheirParentUpToTheLastMarker()
        {
            // Only the last -MZA marker is cut from a part number. For a refdes the marker matches
            // only in lower case, so 1:R1-MZA1 is left unchanged.
            Assert.Equal("R100-MZA", PlzFileParser.GetParentPN("R100-MZA-MZA2"));
            Assert.Equal("1:R1", PlzFileParser.GetParentRefdes("1:R1-mza1"));
            Assert.Equal("1:R1-MZA1", PlzFileParser.GetParentRefdes("1:R1-MZA1"));
        }
    }
}
