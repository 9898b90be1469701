using System.Collections.Generic;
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
            Assert.True(FamilyManager.CreateDefaultUser("Boards/abc.dat", true));

            List<FamilyTransactionModel> families;
            Assert.True(FamilyManager.GetFamilyServer(out families));
            Assert.Equal(new[] { FamilyManager.DEFAULT_FAMILY }, families.ConvertAll(x => x.model_name));

            FamilyTransactionModel family;
            Assert.True(FamilyManager.GetAssignedFamilyBasedOnDAT("Boards/abc.dat", out family));
            Assert.Equal(FamilyManager.DEFAULT_FAMILY, family.model_name);
            Assert.True(FamilyManager.GetAssignedFamilyBasedOnDAT("Boards/other.dat", out family));
            Assert.Null(family);
        }
    }
}
