using System.Collections.Generic;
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
            Assert.Equal(new List<string> { @"d:\boms\lot1.csv", @"d:\boms\lot2.xlsx" }, info.GetMergedBOMFullPathKeys(@"D:\Boms", false, true));
        }
    }
}
