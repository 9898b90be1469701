/*
 * Parses a server version reply and checks the compatibility rule. 3.30.3 passes and 3.29.12
 * fails, because the parts compare as numbers. A version that is not numeric, such as latest, is
 * accepted.
 */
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
    }
}
