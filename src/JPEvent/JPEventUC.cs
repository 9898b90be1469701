/*
 * Gives an owner one event manager to subscribe handlers to and to attach named child managers
 * under.
 */
namespace RalbeRex.JPEvent
{
    public class JPEventUC
    {
        JPEventManager _jpEventManager = new JPEventManager();

        public void Subscribe(string eventName, JPEventHandler eventhandler )
        {
            _jpEventManager.SubscribeEventObject(eventName, eventhandler);
        }

        public JPEventManager JPEventManager
        {
            get 
            {
                return _jpEventManager;
            }
        }

        public void AddChildren(string objectName, JPEventManager eventManager)
        {
            // The child's Parent becomes this object's manager, and a name already in use throws.
            _jpEventManager.AddChildrenEventManager(objectName, eventManager);
        }
    }
}
