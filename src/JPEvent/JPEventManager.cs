/*
 * Routes named events to subscribed handlers and links managers into a tree. Subscribing creates
 * the named EventObject on first use, ImplementEventObject fires it, and one mutex serializes
 * subscribe, fire, add and remove across threads. Child managers are stored by name and get this
 * manager as their Parent.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace RalbeRex.JPEvent
{
    public class JPEventManager
    {
        /// <summary>
        /// A Mutex is owned by the thread that acquires it and can be acquired again by that
        /// thread, which lets SubscribeEventObject call AddEventObject while already holding it;
        /// each WaitOne needs a matching ReleaseMutex.
        /// </summary>
        Mutex mutexEventManager = new Mutex(false);
        private Dictionary<string, EventObject> _dictionaryEventObject = new Dictionary<string, EventObject>();
        private Dictionary<string, JPEventManager> _children = new Dictionary<string, JPEventManager>();
        public JPEventManager Parent { get; set; }

        /// <summary>
        /// Dictionary.Add throws for a name already in use, and GetChildrenEventManager throws
        /// KeyNotFoundException for an unknown name.
        /// </summary>
        public void AddChildrenEventManager(string objectName, JPEventManager childJPEventManager)
        {
            _children.Add(objectName, childJPEventManager);
            childJPEventManager.Parent = this;
        }
        public JPEventManager GetChildrenEventManager(string objectName)
        {
            return _children[objectName];
        }

        public int SubscribeEventObject(string eventName, JPEventHandler function)
        {
            mutexEventManager.WaitOne();
            if (IsEventObjectExist(eventName) == false)
            {
                AddEventObject(eventName);
            }

            // The check above ensures the key is present; handlers for the same name accumulate,
            // duplicates included.
            _dictionaryEventObject[eventName].Subscribe(function);

            mutexEventManager.ReleaseMutex();

            return 0;
        }

        public int ImplementEventObject(string eventName, EventArgs e)
        {
            mutexEventManager.WaitOne();
            try
            {
                if (IsEventObjectExist(eventName) == true)
                {
                    // Handlers run while the mutex is held. The mutex is released even when a
                    // handler throws.
                    int functionResult = _dictionaryEventObject[eventName].OnImplement(e);
                    return functionResult;
                }
            }
            finally
            {
                mutexEventManager.ReleaseMutex();
            }

            // -1 means no event of that name exists; an existing event with an empty handler list
            // also yields -1, from OnImplement.
            return -1;
        }

        public void RemoveEventObject(string eventName)
        {
            mutexEventManager.WaitOne();
            _dictionaryEventObject.Remove(eventName);
            mutexEventManager.ReleaseMutex();
        }



        public bool IsEventObjectExist(string eventName)
        {
            if (_dictionaryEventObject.ContainsKey(eventName) == true)
            {
                return true;
            }

            return false;
        }

        public int AddEventObject(string eventName)
        {

            mutexEventManager.WaitOne();
            if (IsEventObjectExist(eventName) == false)
            {
                EventObject jpe = new EventObject(eventName);
                _dictionaryEventObject.Add(eventName, jpe);
                mutexEventManager.ReleaseMutex();
                return 0;
            }

            mutexEventManager.ReleaseMutex();

            // -1 means the name was already registered; the existing EventObject and its handlers
            // are kept.
            return -1;
        }


    }
}
