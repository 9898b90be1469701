/*
 * Connects the application to an AOInEngine COM object and re-exposes the engine's callbacks as
 * static .NET events. RegisterAOInEngineEvent creates the engine object by CLSID, finds its
 * connection point for the IEventSet interface and advises a new CEventSet sink. It keeps the
 * connection point and cookie in static fields so UnregisterAOInEngineEvent can detach the sink
 * later. Each Implement method builds an event-argument object where the event has a payload and
 * raises one static event synchronously on the calling thread. Listeners attach through the typed
 * Subscribe overloads or directly on the public events, and all of this state is shared by the
 * whole process.
 */
using System;
using System.Runtime.InteropServices;

using RalbeRex.Application.Enum;

namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Being static, the single engine connection and every subscriber list are shared
    /// process-wide, and there is nothing to dispose. Attached handlers and their targets stay
    /// reachable until they are removed with -= on the public event.
    /// </summary>
    public static class CEventSetManager
    {

        #region "Catch Event - Reference Form"

        /// <summary>
        /// Connection identifier returned by Advise, which Unadvise needs to detach the sink. Each
        /// call to RegisterAOInEngineEvent overwrites it, so only the most recent registration can
        /// be undone.
        /// </summary>
        private static int _eventSetCookie;
        /// <summary>
        /// Connection point for IEventSet found on the engine object. It stays null until a
        /// registration gets as far as FindConnectionPoint.
        /// </summary>
        private static System.Runtime.InteropServices.ComTypes.IConnectionPoint _icp;

        private static bool _isFromEvtaRix = false;
        public static bool IsFromEvtaRix 
        {
            get {  return _isFromEvtaRix; }
            set {  _isFromEvtaRix = value; }
        }

        /// <summary>
        /// The steps must run in this order: create the engine object, ask it for the IEventSet
        /// connection point, then advise the sink. An exception from any step lands in the catch,
        /// and the static fields keep whatever the steps before the failure stored.
        /// </summary>
        public static void RegisterAOInEngineEvent()
        {
            try {
                // Sink object handed to the engine. After Advise, the connection holds the
                // reference to it; this method keeps none of its own.
                CEventSet cEventSet = new CEventSet();
                // Looks up the COM class by its CLSID. If the class cannot be created, the failure
                // surfaces at CreateInstance as a COMException, which the catch below reports.
                Type gs = Marshal.GetTypeFromCLSID(new Guid("1F87A205-978C-4B86-9403-E0FD88A60FD1"));
                // The cast to the GS1 interop interface throws InvalidCastException if the created
                // object does not implement it.
                AOInEngine.GS1 GS1 = (AOInEngine.GS1)Activator.CreateInstance(gs);

                // Connection points are the standard COM event mechanism. The engine object must
                // implement IConnectionPointContainer, otherwise this cast throws and registration
                // stops here.
                System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc =
                    (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)GS1;

                // The interop IEventSet GUID is the interface ID the engine fires its callbacks
                // on, and FindConnectionPoint matches on it.
                Guid g = typeof(AOInEngine.IEventSet).GUID;
                // Throws a COMException when the container has no connection point for that
                // interface ID. On success, the point is stored in the static field for the later
                // Unadvise.
                icpc.FindConnectionPoint(ref g, out _icp);

                // Advise registers the sink and returns the cookie. The sink must implement the
                // IEventSet interface for the engine to be able to call it.
                _icp.Advise(cEventSet, out _eventSetCookie);
            }
            catch (Exception err)
            {
                // A failure here is not rethrown: the error text is raised as a RENBEFEN general
                // message with an empty title and logging on, and the caller continues without
                // engine events. Only handlers already subscribed to that message event will see
                // it, so subscribing before registering is the only way the failure reaches the
                // UI.
                ImplementEvJPGeneralMessageEvent(err.ToString(), "", MessageIndicator.Warning, true);
            }
        }

        /// <summary>
        /// Detaches the sink registered by the latest successful RegisterAOInEngineEvent, using the
        /// _icp and _eventSetCookie stored there. It does not clear those fields, and any exception
        /// from Unadvise propagates to the caller.
        /// </summary>
        public static void UnregisterAOInEngineEvent()
        {
            _icp.Unadvise(_eventSetCookie);
        }

        /// <summary>
        /// Each delegate and event pair below carries one kind of engine callback. Handlers run in
        /// subscription order, and an exception thrown by a handler propagates to the Implement
        /// caller, so later handlers on that event are skipped.
        /// </summary>
        public delegate void EvComponentFailEventHandler(EvComponentFailEventArg e);
        public static event EvComponentFailEventHandler OnEvComponentFailEventHandler;
        
        public delegate void EvDigitalIOChangeEventHandler(EvDigitalIOChangeEventArg e);
        public static event EvDigitalIOChangeEventHandler OnEvDigitalIOChangeEventHandler;

        public delegate void EvStateChangeEventHandler(EvStateChangeEventArg e);
        public static event EvStateChangeEventHandler OnEvStateChangeEventHandler;

        public delegate void EvAsynchRequestEventHandler(EvAsynchRequestEventArg e);
        public static event EvAsynchRequestEventHandler OnEvAsynchRequestEventHandler;

        public delegate void EvProgressEventHandler(EvProgressEventArg e);
        public static event EvProgressEventHandler OnEvProgressEventHandler;

        public delegate void EvRandRProgressEventHandler(EvRandRProgressEventArg e);
        public static event EvRandRProgressEventHandler OnEvRandRProgressEventHandler;

        public delegate void EvSystemErrorEventHandler(EvSystemErrorEventArg e);
        public static event EvSystemErrorEventHandler OnEvSystemErrorEventHandler;

        public delegate void EvGeneralMessageEventHandler(EvGeneralMessageEventArg e);
        public static event EvGeneralMessageEventHandler OnEvGeneralMessageEventHandler;

        public delegate void EvPlcEventEventHandler(EvPlcEventEventArg e);
        public static event EvPlcEventEventHandler OnEvPlcEventEventHandler;

        public delegate void EvPlcMaintanenceEventHandler(EvPlcMaintanenceEventArg e);
        public static event EvPlcMaintanenceEventHandler OnEvPlcMaintanenceEventHandler;

        /// <summary>
        /// The kill, display cycle time, remake, operator mode and engineer mode events carry no
        /// payload. Their Implement methods raise them without building an argument object.
        /// </summary>
        public delegate void EvKillEventHandler();
        public static event EvKillEventHandler OnEvKillEventHandler;

        public delegate void EvEmergencyStopEventEventHandler(EvEmergencyStopEventEventArg e);
        public static event EvEmergencyStopEventEventHandler OnEvEmergencyStopEventEventHandler;

        public delegate void EvCriticalStopEventEventEventHandler(EvCriticalStopEventEventArg e);
        public static event EvCriticalStopEventEventEventHandler OnEvCriticalStopEventEventHandler;

        public delegate void EvZHeightCriticalStopEventEventEventHandler(EvZHeightCriticalStopEventEventArg e);
        public static event EvZHeightCriticalStopEventEventEventHandler OnEvZHeightCriticalStopEventEventHandler;

        public delegate void EvGeneralEventEventHandler(EvGeneralEventEventArg e);
        public static event EvGeneralEventEventHandler OnEvGeneralEventEventHandler;

        public delegate void EvDisplayCycleTimeEventHandler();
        public static event EvDisplayCycleTimeEventHandler OnEvDisplayCycleTimeEventHandler;

        public delegate void EvEditDeviceEventHandler(EvEditDeviceEventArg e);
        public static event EvEditDeviceEventHandler OnEvEditDeviceEventHandler;

        public delegate void EvRemakeEventHandler();
        public static event EvRemakeEventHandler OnEvRemakeEventHandler;

        public delegate void EvStartOperatorModeEventHandler();
        public static event EvStartOperatorModeEventHandler OnEvStartOperatorModeEventHandler;

        public delegate void EvStartEngineerModeEventHandler();
        public static event EvStartEngineerModeEventHandler OnEvStartEngineerModeEventHandler;

        public delegate void EvVisitAllResultEventHandler(EvVisitAllResultEventArg e);
        public static event EvVisitAllResultEventHandler OnEvVisitAllResultEventHandler;

        public delegate void EvRotationEventHandler(EvRotationEventArg e);
        public static event EvRotationEventHandler OnEvRotationEventHandler;

        public delegate void EvProgressTypeEventHandler(EvProgressTypeEventArg e);
        public static event EvProgressTypeEventHandler OnEvProgressTypeEventHandler;

        /// <summary>
        /// Shares EvVisitAllResultEventArg with the visit-all-result event. The two delegate types
        /// therefore have identical signatures but remain distinct events, raised by different
        /// Implement methods.
        /// </summary>
        public delegate void EvInspectionSummaryEventHandler(EvVisitAllResultEventArg e);
        public static event EvInspectionSummaryEventHandler OnEvInspectionSummaryEventHandler;

        public delegate void EvFiducialSnapEventHandler(EvFiducialSnapEventArg e);
        public static event EvFiducialSnapEventHandler OnEvFiducialSnapEventHandlder;

        public delegate void EvRestLockMachineEventHandler(EvRestLockMachineEventArg e);
        public static event EvRestLockMachineEventHandler OnEvRestLockMachineEventHandler;

        public delegate void EvGeneralUIEventHandler(EvGeneralUIEventArg e);
        public static event EvGeneralUIEventHandler OnEvGeneralUIEventHandler;

        public delegate void EvRestSetupBoardEventHandler(EvUpdateBoardEventArg e);
        public static event EvRestSetupBoardEventHandler OnEvRestSetupBoardEventHandler;

        public delegate void EvJPGeneralMessageEventHandler(EvJPGeneralMessageEventArg e);
        public static event EvJPGeneralMessageEventHandler OnEvJPGeneralMessageEventHandler;
        public delegate void EvUpdateAlgoImageHandler(bool reloadFromVram);

        /// <summary>
        /// The overload is chosen by delegate type. Adding the same method twice makes it run twice
        /// per event, and there is no matching unsubscribe helper, so removal must use -= on the
        /// public event.
        /// </summary>
        public static void Subscribe(EvComponentFailEventHandler method) { OnEvComponentFailEventHandler += method; }
        public static void Subscribe(EvDigitalIOChangeEventHandler method) { OnEvDigitalIOChangeEventHandler += method; }
        public static void Subscribe(EvStateChangeEventHandler method) { OnEvStateChangeEventHandler += method; }
        public static void Subscribe(EvAsynchRequestEventHandler method) { OnEvAsynchRequestEventHandler += method; }
        public static void Subscribe(EvProgressEventHandler method) { OnEvProgressEventHandler += method; }
        public static void Subscribe(EvRandRProgressEventHandler method) { OnEvRandRProgressEventHandler += method; }
        public static void Subscribe(EvSystemErrorEventHandler method) { OnEvSystemErrorEventHandler += method; }
        public static void Subscribe(EvGeneralMessageEventHandler method) { OnEvGeneralMessageEventHandler += method; }
        public static void Subscribe(EvPlcEventEventHandler method) { OnEvPlcEventEventHandler += method; }
        public static void Subscribe(EvPlcMaintanenceEventHandler method) { OnEvPlcMaintanenceEventHandler += method; }
        /// <summary>
        /// A bare method group with no parameters is ambiguous among the five parameterless
        /// overloads: kill, display cycle time, remake, operator mode and engineer mode. Callers
        /// must name the delegate type explicitly, for example new EvKillEventHandler(OnKill).
        /// </summary>
        public static void Subscribe(EvKillEventHandler method) { OnEvKillEventHandler += method; }
        public static void Subscribe(EvEmergencyStopEventEventHandler method) { OnEvEmergencyStopEventEventHandler += method; }
        public static void Subscribe(EvCriticalStopEventEventEventHandler method) { OnEvCriticalStopEventEventHandler += method; }
        public static void Subscribe(EvZHeightCriticalStopEventEventEventHandler method) { OnEvZHeightCriticalStopEventEventHandler += method; }
        public static void Subscribe(EvGeneralEventEventHandler method) { OnEvGeneralEventEventHandler += method; }
        public static void Subscribe(EvDisplayCycleTimeEventHandler method) { OnEvDisplayCycleTimeEventHandler += method; }
        public static void Subscribe(EvEditDeviceEventHandler method) { OnEvEditDeviceEventHandler += method; }
        public static void Subscribe(EvRemakeEventHandler method) { OnEvRemakeEventHandler += method; }
        public static void Subscribe(EvStartOperatorModeEventHandler method) { OnEvStartOperatorModeEventHandler += method; }
        public static void Subscribe(EvStartEngineerModeEventHandler method) { OnEvStartEngineerModeEventHandler += method; }
        /// <summary>
        /// A method group taking EvVisitAllResultEventArg matches both this overload and the
        /// inspection summary overload, so it also needs an explicit delegate type to compile.
        /// </summary>
        public static void Subscribe(EvVisitAllResultEventHandler method) { OnEvVisitAllResultEventHandler += method; }
        public static void Subscribe(EvRotationEventHandler method) { OnEvRotationEventHandler += method; }
        public static void Subscribe(EvProgressTypeEventHandler method) { OnEvProgressTypeEventHandler += method; }
        public static void Subscribe(EvFiducialSnapEventHandler method) { OnEvFiducialSnapEventHandlder += method; }
        /// <summary>
        /// Registers on the inspection summary event, not the visit-all-result event, even though
        /// the handler signature is the same.
        /// </summary>
        public static void Subscribe(EvInspectionSummaryEventHandler method) { OnEvInspectionSummaryEventHandler += method; }
        public static void Subscribe(EvRestLockMachineEventHandler method) { OnEvRestLockMachineEventHandler += method; }
        public static void Subscribe(EvGeneralUIEventHandler method) { OnEvGeneralUIEventHandler += method; }
        public static void Subscribe(EvRestSetupBoardEventHandler method) { OnEvRestSetupBoardEventHandler += method; }
        public static void Subscribe(EvJPGeneralMessageEventHandler method) { OnEvJPGeneralMessageEventHandler += method; }

        /// <summary>
        /// Builds one argument object, so every handler on the event sees the same instance. With
        /// no subscribers the event is null and the call does nothing.
        /// </summary>
        public static void ImplementEvComponentFail(AOInEngine.Errors error, string location, string partNumber, string imagePath, bool is_alternative_dev)
        {
            EvComponentFailEventArg ee = 
                new EvComponentFailEventArg(error, location, partNumber, imagePath, is_alternative_dev);
            
            // Invoking a null event would throw NullReferenceException. This check is what makes
            // raising an event with no listeners harmless; the same pattern repeats in every
            // Implement method below.
            if (OnEvComponentFailEventHandler != null)
                OnEvComponentFailEventHandler(ee);
        }

        public static void ImplementEvDigitalIOChange(int pinNumber, int Value, int ioType)
        {
            EvDigitalIOChangeEventArg ee = new EvDigitalIOChangeEventArg(pinNumber, Value, ioType);
            
            if (OnEvDigitalIOChangeEventHandler != null)
                OnEvDigitalIOChangeEventHandler(ee);
        }

        public static void ImplementEvStateChange(AOInEngine.SystemState state, AOInEngine.Alarm cause)
        {
            EvStateChangeEventArg ee = new EvStateChangeEventArg(state, cause);

            if (OnEvStateChangeEventHandler != null)
                OnEvStateChangeEventHandler(ee);
        }

        public static void ImplementEvAsynchRequest(int requestId, int cause)
        {
            EvAsynchRequestEventArg ee = new EvAsynchRequestEventArg(requestId, cause);

            if (OnEvAsynchRequestEventHandler != null)
                OnEvAsynchRequestEventHandler(ee);
        }

        public static void ImplementEvProgress(int requestId, int cause)
        {
            EvProgressEventArg ee = new EvProgressEventArg(requestId, cause);

            if (OnEvProgressEventHandler != null)
                OnEvProgressEventHandler(ee);
        }

        public static void ImplementEvRandRProgress(AOInEngine.RandREvent eventType, int current, int total, 
            double XStdDev, double YStdDev, double AStdDev, double viewsPerSecond, int time, int isLastIter)
        {
            EvRandRProgressEventArg ee = new EvRandRProgressEventArg(eventType, current, total, XStdDev, YStdDev, 
                AStdDev, viewsPerSecond, time, isLastIter);

            if (OnEvRandRProgressEventHandler != null)
                OnEvRandRProgressEventHandler(ee);
        }

        public static void ImplementEvSystemError(AOInEngine.SystemError error)
        {
            EvSystemErrorEventArg ee = new EvSystemErrorEventArg(error);

            if (OnEvSystemErrorEventHandler != null)
                OnEvSystemErrorEventHandler(ee);
        }

        public static void ImplementEvGeneralMessage(AOInEngine.MessageType Type, AOInEngine.MessageStyle category,
            bool asynchronous, int displayTime, string messageString, int iconResourceId, string information)
        {
            EvGeneralMessageEventArg ee = new EvGeneralMessageEventArg(Type, category, asynchronous, displayTime,
                messageString, iconResourceId, information);

            if (OnEvGeneralMessageEventHandler != null)
                OnEvGeneralMessageEventHandler(ee);
        }

        public static void ImplementEvPlcEvent(int nEvent, int nError)
        {
            EvPlcEventEventArg ee = new EvPlcEventEventArg(nEvent, nError);

            if (OnEvPlcEventEventHandler != null)
                OnEvPlcEventEventHandler(ee);
        }

        public static void ImplementEvPlcMaintanence(int nCode)
        {
            EvPlcMaintanenceEventArg ee = new EvPlcMaintanenceEventArg(nCode);

            if (OnEvPlcMaintanenceEventHandler != null)
                OnEvPlcMaintanenceEventHandler(ee);
        }

        /// <summary>
        /// Raises the kill event with no argument. Handlers get no information about the cause,
        /// only the fact that it fired.
        /// </summary>
        public static void ImplementEvKill()
        {
            if (OnEvKillEventHandler != null)
                OnEvKillEventHandler();
        }

        public static void ImplementEvEmergencyStopEvent(AOInEngine.Alarm cause)
        {
            EvEmergencyStopEventEventArg ee = new EvEmergencyStopEventEventArg(cause);

            if (OnEvEmergencyStopEventEventHandler != null)
                OnEvEmergencyStopEventEventHandler(ee);
        }

        public static void ImplementEvCriticalStopEvent(AOInEngine.Alarm cause)
        {
            EvCriticalStopEventEventArg ee = new EvCriticalStopEventEventArg(cause);

            if (OnEvCriticalStopEventEventHandler != null)
                OnEvCriticalStopEventEventHandler(ee);
        }

        public static void ImplementEvZHeightCriticalStopEvent(AOInEngine.Alarm cause)
        {
            EvZHeightCriticalStopEventEventArg ee = new EvZHeightCriticalStopEventEventArg(cause);

            if (OnEvZHeightCriticalStopEventEventHandler != null)
                OnEvZHeightCriticalStopEventEventHandler(ee);
        }

        /// <summary>
        /// Unlike the other Implement methods, this one returns a string, but it always returns
        /// null after the handlers run. Nothing a handler produces is passed back to the caller.
        /// </summary>
        public static string ImplementEvGeneralEvent(string eventDetails)
        {
            EvGeneralEventEventArg ee = new EvGeneralEventEventArg(eventDetails);

            if (OnEvGeneralEventEventHandler != null)
                OnEvGeneralEventEventHandler(ee);

            return null;
        }

        public static void ImplementEvDisplayCycleTime()
        {
            if (OnEvDisplayCycleTimeEventHandler != null)
                OnEvDisplayCycleTimeEventHandler();
        }

        public static void ImplementEvEditDevice(string devType)
        {
            EvEditDeviceEventArg ee = new EvEditDeviceEventArg(devType);

            if (OnEvEditDeviceEventHandler != null)
                OnEvEditDeviceEventHandler(ee);
        }

        public static void ImplementEvRemake()
        {
            if (OnEvRemakeEventHandler != null)
                OnEvRemakeEventHandler();
        }
  
        public static void ImplementEvStartOperatorMode()
        {
            if (OnEvStartOperatorModeEventHandler != null)
                OnEvStartOperatorModeEventHandler();
        }

        public static void ImplementEvStartEngineerMode()
        {
            if (OnEvStartEngineerModeEventHandler != null)
                OnEvStartEngineerModeEventHandler();
        }

        /// <summary>
        /// results is typed object and passed on as is, with no type check here, so handlers must
        /// cast it to whatever they expect.
        /// </summary>
        public static void ImplementEvVisitAllResult(object results)
        {
            EvVisitAllResultEventArg ee = new EvVisitAllResultEventArg(results);

            if (OnEvVisitAllResultEventHandler != null)
                OnEvVisitAllResultEventHandler(ee);
        }

        public static void ImplementEvRotationEvent(string targetComp, int designator, int rotateAngle, int inverse)
        {
            EvRotationEventArg ee = new EvRotationEventArg(targetComp, designator, rotateAngle, inverse);

            if (OnEvRotationEventHandler != null)
                OnEvRotationEventHandler(ee);
        }

        /// <summary>
        /// Raises OnEvFiducialSnapEventHandlder, the event filled by the EvFiducialSnapEventHandler
        /// Subscribe overload.
        /// </summary>
        public static void ImplementEvFiducialSnapEvent(int fidNumber, int phylocationX, int phylocationY)
        {
            EvFiducialSnapEventArg ee = new EvFiducialSnapEventArg(fidNumber, phylocationX, phylocationY);

            if (OnEvFiducialSnapEventHandlder != null)
                OnEvFiducialSnapEventHandlder(ee);
        }

        /// <summary>
        /// Raises OnEvProgressTypeEventHandler, which is separate from the event raised by
        /// ImplementEvProgress. A handler attached to one does not see the other.
        /// </summary>
        public static void ImplementEvProgressEvent(AOInEngine.ProgressEventType eventType, 
            int value, int total, int phyX, int phyY)
        {
            EvProgressTypeEventArg ee = new EvProgressTypeEventArg(eventType, value, total, phyX, phyY);

            if (OnEvProgressTypeEventHandler != null)
                OnEvProgressTypeEventHandler(ee);
        }

        /// <summary>
        /// Builds the same argument type as ImplementEvVisitAllResult but raises only the
        /// inspection summary event.
        /// </summary>
        public static void ImplementEvInspectionSummaryEvent(object results)
        {
            EvVisitAllResultEventArg ee = new EvVisitAllResultEventArg(results);

            if (OnEvInspectionSummaryEventHandler != null)
                OnEvInspectionSummaryEventHandler(ee);
        }

        public static void ImplementEvRestLockMachineEvent(string lockRemark, string lockType)
        {
            EvRestLockMachineEventArg ee = new EvRestLockMachineEventArg(lockRemark, lockType);

            if (OnEvRestLockMachineEventHandler != null)
                OnEvRestLockMachineEventHandler(ee);
        }

        public static void ImplementEvGeneralUIEvent(string eventCode, object sParams)
        {
            EvGeneralUIEventArg ee = new EvGeneralUIEventArg(eventCode, sParams);

            if (OnEvGeneralUIEventHandler != null)
                OnEvGeneralUIEventHandler(ee);
        }

        /// <summary>
        /// Raises OnEvRestSetupBoardEventHandler with an EvUpdateBoardEventArg that holds only the
        /// board name.
        /// </summary>
        public static void ImplementRestSetupBoardEvent(string boardname)
        {
            EvUpdateBoardEventArg ee = new EvUpdateBoardEventArg(boardname);

            if (OnEvRestSetupBoardEventHandler != null)
                OnEvRestSetupBoardEventHandler(ee);
        }

        /// <summary>
        /// With the defaults, a call that passes only msg produces title WARNING,
        /// MessageIndicator.Warning and isLog true. Any of these can be overridden by name or
        /// position.
        /// </summary>
        public static void ImplementEvJPGeneralMessageEvent(string msg, string msgTitle = "WARNING", 
            MessageIndicator errorType = MessageIndicator.Warning, bool isLog = true)
        {
            EvJPGeneralMessageEventArg ee = new EvJPGeneralMessageEventArg(msg, msgTitle, errorType, isLog);

            // With no subscriber the message is dropped silently. Nothing here logs it, whatever
            // isLog says, because that flag only travels inside the argument object.
            if (OnEvJPGeneralMessageEventHandler != null)
                OnEvJPGeneralMessageEventHandler(ee);
        }

        #endregion
    }
}
