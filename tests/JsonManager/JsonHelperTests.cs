using RalbeRex.JsonManager;
using Xunit;

namespace RalbeRex.Tests.JsonManager
{
    public class JsonHelperTests
    {
        [Fact]
        public void ServerVersionFrom3_30_3IsCompatible_UnreadableVersionsToo()
        {
            var reply = JsonSerializer<RestAPIVersionJson>.DeserializeObject("{\"status\":\"ok\",\"versioning\":{\"version\":\"3.30.3\"}}");
            Assert.True(reply.IsVersionCompatible());
            reply.versioning.version = "3.29.12";
            Assert.False(reply.IsVersionCompatible());
            reply.versioning.version = "latest";
            Assert.True(reply.IsVersionCompatible());
        }

        [Fact]
        public void EnvelopeKeepsHeaderAndBody_DeletedPackageKeepsItsFields()
        {
            string json = "{\"package_info\":{\"header\":{\"json_metadata_type\":\"rest_program_library_package\"},\"body\":{\"package_uuid\":\"p1\",\"revision_id\":4}},\"mode\":\"deleted\"}";
            var trashed = JsonSerializer<TrashedPackageJson>.DeserializeObject(json);
            Assert.Equal("rest_program_library_package", trashed.package_info.header.json_metadata_type);
            Assert.Equal("p1", (string)trashed.package_info.body.fields["package_uuid"]);
            Assert.Contains("\"revision_id\":4", JsonSerializer<TrashedPackageJson>.SerializeObject(trashed));
        }
    }
}
