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
            Assert.True(V510EventManager.EventSetLogVram());
            Assert.False(EventWaitHandle.OpenExisting("LoadImageDone").WaitOne(0));
            Assert.False(EventWaitHandle.OpenExisting("LogAlgoVramDone").WaitOne(0));
        }
    }
}
