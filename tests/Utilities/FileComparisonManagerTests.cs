/*
 * Checks FileComparisonManager.CompareAlgorithm on parameter JSON given as strings and on device
 * models given as RawJsonDeviceModel. The tests cover the identical, modified, new and deleted
 * outcomes. The collection attribute keeps these tests from running at the same time as others
 * that touch process-wide state.
 */
using System.Linq;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;
using Xunit;

namespace RalbeRex.Tests.Utilities
{
    [Collection("process-wide state")]
    public class FileComparisonManagerTests
    {
        [Fact]
        public void ChangedAndOneSidedParametersAreListed_EqualModelsAreIdentical()
        {
            string local = "{\"parameters\":{\"m_MinMatchScore\":70,\"m_SampleRate\":2}}";
            string compared = "{\"parameters\":{\"m_MinMatchScore\":80,\"m_SampleRate\":2,\"m_CheckPolarity\":1}}";

            // MinMatchScore differs, 70 against 80, and CheckPolarity exists only in the compared
            // text, so two conflicts are counted. SampleRate is 2 on both sides and is not listed.
            var conflict = FileComparisonManager.CompareAlgorithm("R0402", local, compared);
            Assert.Equal(LibraryModificationMode.MODIFIED, conflict.Categories);
            Assert.Equal(2, conflict.NumOfConflictParameters);
            var score = conflict.ParameterConflict.Single(p => p.Parameter == "m_MinMatchScore");
            Assert.Equal(new[] { "70", "80" }, new[] { score.LocalContent, score.ComparedContent });
            var polarity = conflict.ParameterConflict.Single(p => p.Parameter == "m_CheckPolarity");
            // A parameter missing on one side shows as "-" on that side.
            Assert.Equal(new[] { "-", "1" }, new[] { polarity.LocalContent, polarity.ComparedContent });

            Assert.Equal(LibraryModificationMode.IDENTICAL, FileComparisonManager.CompareAlgorithm("R0402", local, local).Categories);
            // A null compared text makes the entry NEW. An empty local text with the flag set to
            // true makes it DELETED.
            Assert.Equal(LibraryModificationMode.NEW, FileComparisonManager.CompareAlgorithm("R0402", local, null).Categories);
            Assert.Equal(LibraryModificationMode.DELETED, FileComparisonManager.CompareAlgorithm("R0402", "", compared, true).Categories);
        }
        [Fact]
        public void DevicesDifferingOnlyInBookkeepingFieldsAreIdentical()
        {
            var local = new RawJsonDeviceModel("{\"device\":[{\"type\":1,\"created\":\"2024-01-01\",\"modified\":\"2024-01-02\",\"body\":[{\"body_len_x\":20}]}]}");
            var compared = new RawJsonDeviceModel("{\"device\":[{\"type\":1,\"created\":\"2024-02-01\",\"modified\":\"2024-03-02\",\"body\":[{\"body_len_x\":20}]}]}");
            // The two models differ only in created and modified, and these fields are ignored.
            Assert.Equal(LibraryModificationMode.IDENTICAL, FileComparisonManager.CompareAlgorithm("R0402", local, compared).Categories);
            var users = new RawJsonDeviceModel("{\"device\":[{\"type\":1,\"user\":[{\"id\":\"PN1\",\"type\":0}],\"modified\":{\"user\":\"a\",\"date\":\"01-Jan-2024\"}}]}");
            var otherUsers = new RawJsonDeviceModel("{\"device\":[{\"type\":1,\"user\":[{\"id\":\"PN1\",\"type\":1},{\"id\":\"PN2\",\"type\":0}],\"modified\":{\"user\":\"b\",\"date\":\"02-Jan-2024\"}}]}");
            // The user lists and a modified object holding user and date also differ, and still
            // the devices count as identical.
            Assert.Equal(LibraryModificationMode.IDENTICAL, FileComparisonManager.CompareAlgorithm("R0402", users, otherUsers).Categories);

            var changed = new RawJsonDeviceModel("{\"device\":[{\"type\":1,\"created\":\"2024-02-01\",\"body\":[{\"body_len_x\":24}]}]}");
            var conflict = FileComparisonManager.CompareAlgorithm("R0402", local, changed);
            Assert.Equal(LibraryModificationMode.MODIFIED, conflict.Categories);
            // changed has no modified field and a different created date. Even so, the only
            // conflict reported is body_len_x, 20 against 24, under its display name.
            Assert.Equal("Body Length X", Assert.Single(conflict.ParameterConflict).Parameter);
        }
    }
}
