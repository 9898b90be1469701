/*
 * Checks family handling on the server and master. A DAT gets a default family that it finds
 * through its linkage. Families are added once and can be removed. Each library ends up linked to
 * a single family, and the auto-assign setting reads back. Both tests share the fixture's server,
 * so the assertions filter or check for containment wherever other entries may exist.
 */
using System.Collections.Generic;
using System.Linq;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    public class FamilyLibraryTests : IClassFixture<VLibraryServerFixture>
    {
        [Fact]
        public void DefaultFamilyIsCreatedAndALibraryFindsItThroughItsLinkage()
        {
            // After this call the server's family list is expected to hold exactly the default
            // family, linked to this DAT.
            Assert.True(FamilyManager.CreateDefaultUser("Boards/abc.dat", true));

            List<FamilyTransactionModel> families;
            Assert.True(FamilyManager.GetFamilyServer(out families));
            Assert.Equal(new[] { FamilyManager.DEFAULT_FAMILY }, families.ConvertAll(x => x.model_name));

            FamilyTransactionModel family;
            Assert.True(FamilyManager.GetAssignedFamilyBasedOnDAT("Boards/abc.dat", out family));
            Assert.Equal(FamilyManager.DEFAULT_FAMILY, family.model_name);
            // A DAT with no linkage still returns true but gives a null family.
            Assert.True(FamilyManager.GetAssignedFamilyBasedOnDAT("Boards/other.dat", out family));
            Assert.Null(family);
        }

        [Fact]
        public void FamiliesAreAddedOnceAndRemovedAndLibrariesAreLinkedToThem()
        {
            FamilyManager.AddFamilyMasterIfNotExists(new List<string> { "CAPS", "RES" });
            // "caps" is treated as a duplicate of "CAPS" and the empty name is skipped, so only
            // IND is added. Removing RES then leaves CAPS and IND in that order.
            FamilyManager.AddFamilyMasterIfNotExists(new List<string> { "caps", "", "IND" });
            Assert.True(FamilyManager.RemoveFamilyMaster(new FamilyTransactionModel("RES", false)));
            List<FamilyTransactionModel> families;
            Assert.True(FamilyManager.GetFamilyMaster(out families));
            Assert.Equal(new[] { "CAPS", "IND" }, families.ConvertAll(x => x.model_name));

            FamilyManager.AddFamilyServerIfNotExists(new List<string> { "DIODES" });
            Assert.True(FamilyManager.GetFamilyServer(out families));
            Assert.Contains("DIODES", families.ConvertAll(x => x.model_name));
            Assert.True(FamilyManager.RemoveFamilyServer(new FamilyTransactionModel("DIODES", false)));
            Assert.True(FamilyManager.GetFamilyServer(out families));
            Assert.DoesNotContain("DIODES", families.ConvertAll(x => x.model_name));

            Assert.True(FamilyManager.UpdateFamilyLibraryLinkage(new List<FamilyLibraryLinkageTransactionModel> {
                new FamilyLibraryLinkageTransactionModel("CAPS", "Lines/a.dat"), new FamilyLibraryLinkageTransactionModel("CAPS", "Lines/b.dat") }));
            // Linking b.dat to IND replaces its CAPS link rather than adding a second one, so each
            // library keeps one family.
            Assert.True(FamilyManager.UpdateFamilyLibraryLinkage(new FamilyLibraryLinkageTransactionModel("IND", "Lines/b.dat")));
            List<FamilyLibraryLinkageTransactionModel> linkages;
            Assert.True(FamilyManager.GetFamilyLibraryLinkage(out linkages));
            // The "Lines/" filter keeps out linkages from other tests on the same server, such as
            // the DAT linked to the default family.
            Assert.Equal(new[] { "Lines/a.dat:CAPS", "Lines/b.dat:IND" },
                linkages.Where(x => x.library_name.StartsWith("Lines/")).Select(x => x.library_name + ":" + x.model_name));

            bool is_enabled;
            Assert.True(FamilyManager.UpdateAutoAssignFamilySettings(true));
            Assert.True(FamilyManager.GetAutoAssignFamilySetting(out is_enabled));
            Assert.True(is_enabled);
        }
    }
}
