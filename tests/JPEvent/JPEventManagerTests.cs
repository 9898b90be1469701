/*
 * Exercises JPEventManager's named events. Handlers are subscribed and raised by name, child
 * managers are registered under a key, and a handler that throws must not leave the manager
 * blocked for other threads.
 */
using System;
using System.Threading.Tasks;
using RalbeRex.JPEvent;
using Xunit;

namespace RalbeRex.Tests.JPEvent
{
    public class JPEventManagerTests
    {
        [Fact]
        public void SubscribedHandlerRunsByName_UnknownOrUnhandledEventReturnsMinusOne_ChildPointsBackToParent()
        {
            var manager = new JPEventManager();
            EventArgs received = null;
            manager.SubscribeEventObject("ImageReady", (sender, e) => received = e);

            var args = new EventArgs();
            // Raising a subscribed event returns 0 and hands the very same EventArgs instance to
            // the handler.
            Assert.Equal(0, manager.ImplementEventObject("ImageReady", args));
            Assert.Same(args, received);
            Assert.Equal(-1, manager.ImplementEventObject("NoSuchEvent", args));

            var child = new JPEventManager();
            manager.AddChildrenEventManager("Camera", child);
            Assert.Same(manager, manager.GetChildrenEventManager("Camera").Parent);
            // AddEventObject returns 0 the first time and -1 for a name already added. Raising an
            // added event that has no subscriber also returns -1.
            Assert.Equal(0, child.AddEventObject("Grab"));
            Assert.Equal(-1, child.AddEventObject("Grab"));
            Assert.Equal(-1, child.ImplementEventObject("Grab", EventArgs.Empty));
        }

        [Fact]
        public async Task HandlerThatThrowsLeavesTheManagerFreeForOtherThreads()
        {
            var manager = new JPEventManager();
            manager.SubscribeEventObject("Fault", (sender, e) => { throw new InvalidOperationException(); });
            Assert.Throws<InvalidOperationException>(() => manager.ImplementEventObject("Fault", EventArgs.Empty));

            // If the failed raise had left a lock held, this call from another thread would block.
            // The five-second delay turns that into a failed assertion rather than a hung test
            // run.
            var other = Task.Run(() => manager.AddEventObject("Other"));
            Assert.Same(other, await Task.WhenAny(other, Task.Delay(TimeSpan.FromSeconds(5))));
        }
    }
}
