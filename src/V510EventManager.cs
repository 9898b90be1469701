/*
 * Wraps named, manual-reset wait handles so that each operation signals its event, waits up to 30
 * seconds on that same handle, then resets it. A handle with a given name is shared with any other
 * process that opens that name. A per-event bool flag makes a call that starts while another call
 * is between Lock and Unlock return false at once. Unlike the other wrappers,
 * EventSetRemakeAndUpdateGui does not set its event itself; it calls the machine database and
 * waits for some other party to set it.
 */
namespace RalbeRex
{
    public static class V510EventManager
    {
        private static readonly string LogAlgoVramDone = "LogAlgoVramDone";
        private static readonly string LoadImageDone = "LoadImageDone";
        private static readonly string JogComponentDone = "JogComponentDone";
        private static readonly string TestAssignmentDone = "TestAssignmentDone";
        private static readonly string RemakeAndUpdateGUI = "RemakeUpdateEvent";

        /// <summary>
        /// Static initializers run in textual order, so the name strings above are assigned before
        /// these pairs are built; moving them below would pass null and give unnamed events.
        /// </summary>
        private static EventPair eventLogVram = new EventPair(LogAlgoVramDone, true);
        private static EventPair eventLoadImage = new EventPair(LoadImageDone, false);
        private static EventPair eventJogComponent = new EventPair(JogComponentDone, false);
        private static EventPair eventTestAssignment = new EventPair(TestAssignmentDone, false);
        private static EventPair eventRemakeAndUpdateGUI = new EventPair(RemakeAndUpdateGUI, false);

        /// <summary>
        /// Created unsignaled; setting and resetting it is left to other code.
        /// </summary>
        public static System.Threading.EventWaitHandle eventTileBoardComplete = new System.Threading.EventWaitHandle(false
        , System.Threading.EventResetMode.ManualReset
        , "EvStatusTileBoardComplete");

        private class EventPair
        {
            private System.Threading.EventWaitHandle eventhanlder;
            private bool isHold;
            public void Lock() { this.isHold = true; }
            public void Unlock() { this.isHold = false; }
            public bool IsLock() { return this.isHold; }
            /// <summary>
            /// The wait limit for WaitEventDone, 30000 ms, which is 30 seconds.
            /// </summary>
            private readonly int waitTime = 30000; // ms

            public EventPair(string eventName, bool initialState = false)
            {
                eventhanlder = new System.Threading.EventWaitHandle(initialState
                    , System.Threading.EventResetMode.ManualReset
                    , eventName);
            }

            public void Set()
            {
                eventhanlder.Set();
            }

            public bool WaitEventDone()
            {
                // WaitOne returns true as soon as the event is signaled, and false if 30 seconds
                // pass without that.
                return eventhanlder.WaitOne(waitTime);
            }

            public void Reset()
            {
                eventhanlder.Reset();
            }
        }
        #region WrapperEvent
        public static bool EventSetLogVram()
        {
            bool isHolding = eventLogVram.IsLock();
            if (isHolding == true) return false;

            eventLogVram.Lock();
            eventLogVram.Set();
            bool evdone = eventLogVram.WaitEventDone();
            // Reset runs whether or not the wait succeeded, so the next call starts with the event
            // unsignaled.
            eventLogVram.Reset();
            eventLogVram.Unlock();

            return evdone;
        }

        public static bool EventSetLoadImage()
        {
            bool isHolding = eventLoadImage.IsLock();
            if (isHolding == true) return false;

            eventLoadImage.Lock();
            eventLoadImage.Set();
            bool evdone = eventLoadImage.WaitEventDone();
            eventLoadImage.Reset();
            eventLoadImage.Unlock();

            return evdone;
        }

        public static bool EventSetJogComponent()
        {
            bool isHolding = eventJogComponent.IsLock();
            if (isHolding == true) return false;

            eventJogComponent.Lock();
            eventJogComponent.Set();
            bool evdone = eventJogComponent.WaitEventDone();
            eventJogComponent.Reset();
            eventJogComponent.Unlock();

            return evdone;
        }

        public static bool EventSetTestAssignment()
        {
            bool isHolding = eventTestAssignment.IsLock();
            if (isHolding == true) return false;

            eventTestAssignment.Lock();
            eventTestAssignment.Set();
            bool evdone = eventTestAssignment.WaitEventDone();
            eventTestAssignment.Reset();
            eventTestAssignment.Unlock();

            return evdone;
        }
        #endregion WrapperEvent

        public static bool EventSetRemakeAndUpdateGui()
        {
            bool isHolding = eventRemakeAndUpdateGUI.IsLock();
            if (isHolding == true) return false;

            eventRemakeAndUpdateGUI.Lock();
            // Nothing here sets the event; the result is true only if something sets
            // "RemakeUpdateEvent" within 30 seconds of this call.
            Application.V510Machine.Instance.V510ComWrapper.Database().RemakeAndUpdateGui();
            bool evdone = eventRemakeAndUpdateGUI.WaitEventDone();
            eventRemakeAndUpdateGUI.Reset();
            eventRemakeAndUpdateGUI.Unlock();

            return evdone;
        }
    }
}
