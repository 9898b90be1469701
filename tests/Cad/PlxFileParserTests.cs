/*
 * Round-trips EPlx rows. EPlxManager.Deserialize turns the text lines into the parser's refdes
 * map, the parser writes that map to a temporary file, and the file must match the input line for
 * line, header included.
 */
using System.IO;
using RalbeRex.CadManager;
using RalbeRex.Plx;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    /// <summary>
    /// Tests sharing this collection name are run one at a time by xUnit.
    /// </summary>
    [Collection("EPlxManager")]
    public class PlxFileParserTests
    {
        [Fact]
        public void EPlxRowsAreWrittenBackUnderOneHeader()
        {
            string[] lines =
            {
                "//REFDES\tPACKAGE\tCAD_X\tCAD_Y",
                "1:R1\tR0603\t50000\t60000",
                "1:C1\tC0402\t80000\t60000",
            };
            var parser = new PlxFileParser { EPlxRefdesMap = EPlxManager.Deserialize(lines) };
            string path = Path.GetTempFileName();
            try
            {
                Assert.True(parser.SaveToEPlxFile(path));
                Assert.Equal(lines, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
