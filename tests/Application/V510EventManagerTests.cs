/*
 * Checks that the load-image handshake reports success and leaves the named LoadImageDone event
 * unsignalled.
 */
using System.Threading;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class V510EventManagerTests
    {
        [Fact]
        public void HandshakeSignalsTheEngineAndLeavesTheEventClear()
        {
            Assert.True(V510EventManager.EventSetLoadImage());
            Assert.False(EventWaitHandle.OpenExisting("LoadImageDone").WaitOne(0));
        }
    }
}
