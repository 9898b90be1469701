using RalbeRex.Application;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class V510DatabaseTests
    {
        [Fact]
        public void FoldersFollowTheRoot_OcvModelsSitBesideTheDatFolder()
        {
            var database = new V510Database();
            database.Reset(@"c:\cpi");
            Assert.Equal(@"c:\cpi\cad", database.CadFolder);
            Assert.Equal(@"c:\cpi\data\OCV\Models", database.OcvModelFolder);
            Assert.Equal(@"c:\cpi\data\database_map.txt", database.DatabaseMapFilePath);

            // A dat file two levels down: its model folder is named after it, under the parent root.
            Assert.Equal(@"/db\data\OCV\Models\board1", V510Database.GetOcvModelPathFromDatFilePath("/db/cad/board1.dat"));
        }
    }
}
