/*
 * Checks that reading an e-mpn file keeps part rows that have an MPN. Comment, MPN_ID, blank and
 * MPN-less lines are skipped, and a default part is appended last whose MPN is MPN_ followed by
 * its part number.
 */
using System;
using System.IO;
using System.Linq;
using RalbeRex.EMpn;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    public class EMpnFileParserTests
    {
        [Fact]
        public void ReadingKeepsLinkRowsAndAddsTheDefaultPart()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(path, new[]
                {
                    "//MPN_ID=<MPN_INDEX>",
                    "//PARTNUMBER\tMPN\tVendorName\tDescription",
                    "MPN_ID=MPN1",
                    "RES-10K\tMPN1\tVendorA\t10k 0603\textra",
                    "",
                    "CAP-100N\t\tVendorB",
                    "CAP-1U\tMPN2",
                });

                var links = new EMpnFileParser().ReadEmpnFile(path);

                Assert.Equal(3, links.Count);
                // Columns past the fourth are ignored.
                Assert.Equal(new[] { "RES-10K", "MPN1", "VendorA", "10k 0603" },
                    new[] { links[0].cpn, links[0].mpn, links[0].vendor_name, links[0].description });
                Assert.Equal("CAP-1U", links[1].cpn);
                // A row with only a part number and an MPN gets an empty vendor instead of null.
                Assert.Equal(string.Empty, links[1].vendor_name);
                Assert.Equal("MPN_" + links[2].cpn, links[2].mpn);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
