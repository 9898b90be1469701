/*
 * Checks the text forms of MZA lines. An h line carries a level, a p line carries a part number
 * and a level, and a component copy writes a d line ending in its height. Each parsed line must
 * format back to the same text.
 */
using EvtaRix.DataLayer;
using RalbeRex.Plz;
using Xunit;

namespace RalbeRex.Tests.Plz
{
    public class MzaLineTests
    {
        [Fact]
        public void LevelAndPartNumberLinesParseAndFormatBack_MalformedGiveEmptyDefaults()
        {
            var level = MZA_ZLevelViewModel.ParseToObject("h 1.5");
            Assert.Equal(1.5, level.Level);
            Assert.Equal("h 1.5", level.ParseToString());

            var part = MZA_ZPartNumViewModel.ParseToObject("p PN-100 2.25");
            Assert.Equal("PN-100", part.PartNumber);
            Assert.Equal(2.25, part.Level);
            Assert.Equal("p PN-100 2.25", part.ParseToString());

            // A line with the wrong leading letter, or with an extra field, parses to defaults:
            // level 0 and an empty part number.
            Assert.Equal(0, MZA_ZLevelViewModel.ParseToObject("p 1.5").Level);
            part = MZA_ZPartNumViewModel.ParseToObject("p PN 100 2.25");
            Assert.Equal(string.Empty, part.PartNumber);
            Assert.Equal(0, part.Level);
        }

        [Fact]
        public void ComponentCopyWritesAPlzComponentLineWithItsHeight()
        {
            var component = new Component
            {
                X = 50000, Y = 60000, ReferenceDesignatorRaw = "1:R1-mza1", DeviceType = "r0603", Orientation = 90,
                PartNumber = "RES-10K-MZA1", Machine = "M1", Parent = "1:R1-mza1", Shape = "R0603"
            };

            // The fields are written in this order: X, Y, raw refdes, device type, orientation,
            // part number, machine, parent, shape, and then the height 1.5.
            Assert.Equal("d 50000 60000 1:R1-mza1 r0603 90 RES-10K-MZA1 M1 1:R1-mza1 R0603 1.5",
                MZA_ComponentViewModel.ParseToObject(1.5, component).ParseToString());
        }
    }
}
