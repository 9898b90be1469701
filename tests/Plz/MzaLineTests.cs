using RalbeRex.Plz;
using Xunit;

namespace RalbeRex.Tests.Plz
{
    public class MzaLineTests
    {
        [Fact]
        public void LevelAndPartNumberLinesParseAndFormatBack()
        {
            var level = MZA_ZLevelViewModel.ParseToObject("h 1.5");
            Assert.Equal(1.5, level.Level);
            Assert.Equal("h 1.5", level.ParseToString());

            var part = MZA_ZPartNumViewModel.ParseToObject("p PN-100 2.25");
            Assert.Equal("PN-100", part.PartNumber);
            Assert.Equal(2.25, part.Level);
            Assert.Equal("p PN-100 2.25", part.ParseToString());
        }

        [Fact]
        public void MalformedLinesGiveEmptyDefaults()
        {
            Assert.Equal(0, MZA_ZLevelViewModel.ParseToObject("p 1.5").Level);
            var part = MZA_ZPartNumViewModel.ParseToObject("p PN 100 2.25");
            Assert.Equal(string.Empty, part.PartNumber);
            Assert.Equal(0, part.Level);
        }
    }
}
