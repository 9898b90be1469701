/*
 * Checks that the static CEventSetManager hands engine callbacks to subscribers as typed event
 * arguments, and that a failed engine registration surfaces as a general message instead of an
 * exception. Both tests subscribe through casts to the manager's handler delegate types, call the
 * manager's entry points directly, and then inspect what the handlers captured.
 */
using System.Collections.Generic;
using RalbeRex.AOI_CEventSet;
using RalbeRex.Application.Enum;
using Xunit;

namespace RalbeRex.Tests.AOI_CEventSet
{
    public class CEventSetManagerTests
    {
        [Fact]
        public void EngineCallbacksReachSubscribersAsTypedArguments()
        {
            EvFiducialSnapEventArg snap = null;
            EvRotationEventArg rotation = null;
            // The casts choose the Subscribe overload for each handler type. The asserts run right
            // after the calls, so the test expects the handlers to have run by then.
            CEventSetManager.Subscribe((CEventSetManager.EvFiducialSnapEventHandler)(e => snap = e));
            CEventSetManager.Subscribe((CEventSetManager.EvRotationEventHandler)(e => rotation = e));

            CEventSetManager.ImplementEvFiducialSnapEvent(2, 1500, -300);
            CEventSetManager.ImplementEvRotationEvent("U7", 1, 90, 0);

            Assert.Equal(2, snap.FidNumber);
            Assert.Equal(1500, snap.PhyLocationX);
            Assert.Equal(-300, snap.PhyLocationY);
            Assert.Equal("U7", rotation.TargetComp);
            Assert.Equal(90, rotation.RotateAngle);
        }

        [Fact]
        public void FailedEngineRegistrationIsReportedAsGeneralMessage()
        {
            var messages = new List<EvJPGeneralMessageEventArg>();
            CEventSetManager.Subscribe((CEventSetManager.EvJPGeneralMessageEventHandler)(e => { lock (messages) messages.Add(e); }));

            // The test expects registration to fail here, with the failure reported as a logged
            // warning whose text contains "Exception".
            CEventSetManager.RegisterAOInEngineEvent();

            // other test classes raise general messages at the same time
            lock (messages)
            {
                Assert.Contains(messages, m => m.MessageTitle == "" && m.ErrorType == MessageIndicator.Warning
                    && m.IsLog && m.Message.Contains("Exception"));
            }
        }
    }
}
