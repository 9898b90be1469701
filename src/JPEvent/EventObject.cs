/*
 * Wraps one named multicast handler list: Subscribe adds handlers, and OnImplement invokes all of
 * them with this object as sender and reports whether any were subscribed.
 */
using System;

namespace RalbeRex.JPEvent
{
    public class EventObject
    {
        public string EventName { get; set; }
        public event JPEventHandler _jpEventHandler;

        public EventObject(string eventName)
        {
            this.EventName = eventName;
        }

        public void Subscribe( JPEventHandler function)
        {
            _jpEventHandler += function;
        }

        /// <summary>
        /// Returns 0 after invoking the handlers and -1 when none are subscribed; an exception from
        /// a handler propagates and stops the handlers after it.
        /// </summary>
        public int OnImplement(EventArgs e)
        {
            if (_jpEventHandler != null)
            {
                _jpEventHandler(this, e);
                return 0;
            }
            return -1;
        }


        public bool IsSubscribe()
        {
            if (_jpEventHandler == null)
                return false;
            return true;
        }

    }
}
