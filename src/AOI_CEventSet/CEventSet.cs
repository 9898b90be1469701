using AOInEngine;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using static System.Threading.Thread;

namespace RalbeRex.AOI_CEventSet
{
    /// <summary>
    /// Bridges engine callbacks to the static CEventSetManager. Only EvComponentFail and EvProgress
    /// are queued to the thread pool. Every other callback runs the manager's handler on the
    /// engine's calling thread, so the engine's call does not return until that handler finishes,
    /// and an exception thrown there propagates back into the engine's call.
    /// </summary>
    internal class CEventSet : IEventSet
    {
        public CEventSet()
        {
        }

        ~CEventSet()
        {
        }

        /// <summary>
        /// Method "EvComponentFail" is called when a defect is detected, and also if rescan sequence needs to be stopped.
        /// </summary>
        /// <param name="error">Holds codes and text, to describe the error</param>
        /// <param name="location">Component's designator</param>
        /// <param name="partNumber">Board's part number</param>
        /// <param name="imagePath">Image path of rescan image</param>
        /// <param name="is_alternate_dev">Set to nonzero, if defect occurred in alternate device</param>
        public void EvComponentFail(Errors error, string location, string partNumber, string imagePath, int is_alternate_dev)
        {
            // Queuing lets the engine's call return at once instead of waiting for the management
            // layer to record the defect. Each call becomes its own work item, so two defects
            // reported back to back may be handled in either order or at the same time, and the
            // handler must tolerate concurrent calls. An exception escaping the delegate is
            // unhandled on a pool thread, which terminates the process rather than reaching the
            // engine.
            ThreadPool.QueueUserWorkItem(delegate 
            {
                // Convert.ToBoolean maps 0 to false and any other value to true, so 1, -1 and 2
                // all mean an alternate device.
                CEventSetManager.ImplementEvComponentFail(error, location, partNumber, imagePath, Convert.ToBoolean(is_alternate_dev));
            });
        }

        /// <summary>
        /// Method "EvDigitalIOChange" is called when a change is made in any of the digital input-output physical ports.
        /// </summary>
        /// <param name="pinNumber">input-output port pin number</param>
        /// <param name="Value">TRUE if ON, FALSE if OFF</param>
        /// <param name="ioType">1 for input port, 2 for output port</param>
        public void EvDigitalIOChange(int pinNumber, int Value, int ioType)
        {
            // Value is forwarded as the raw integer and is not converted to bool here. The manager
            // receives exactly what the engine sent for all three arguments.
            CEventSetManager.ImplementEvDigitalIOChange(pinNumber, Value, ioType);
        }

        /// <summary>
        /// Method "EvStateChange" occurs when there has been a change in the system. 
        /// Examples of state changes are start up, paused, production run, development mode, error, etc..
        /// </summary>
        /// <param name="state"></param>
        /// <param name="cause"></param>
        public void EvStateChange(SystemState state, Alarm cause)
        {
            CEventSetManager.ImplementEvStateChange(state, cause);
        }

        /// <summary>
        /// Method "EvAsynchRequest" is called when an asynchronous request has been completed.
        /// Method is synchronized by the caller.
        /// </summary>
        /// <param name="requestId">Holds the code of the asynchronous request (0 - Prescan, 1 - scan module self-calibration, 2 - stage motion self-calibration etc...)</param>
        /// <param name="cause">1 if an asynchronous request has been completed successfully, else 0</param>
        public void EvAsynchRequest(int requestId, int cause)
        { 
            // Completion is handled inline on the engine's thread.
            CEventSetManager.ImplementEvAsynchRequest(requestId, cause);  
        }

        /// <summary>
        /// Method "EvProgress" is called by method "AsynchRequest".  Pertains mostly to long AsynchRequests such as Prescan.
        /// </summary>
        /// <param name="current">Progress proper</param>
        /// <param name="total">Range of Progress</param>
        public void EvProgress(int current, int total)
        {
            // Progress reports are queued independently, so they can reach the handler out of
            // order. For example, 6 of 10 may be processed before 5 of 10, and the handler should
            // not assume current only increases. The captured current and total are copied into
            // the closure at call time.
            ThreadPool.QueueUserWorkItem(delegate
            {
                CEventSetManager.ImplementEvProgress(current, total);
            });
        }

        /// <summary>
        /// Method is called by the calibration module to report self-calibration progress.
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="current"></param>
        /// <param name="total"></param>
        /// <param name="XStdDev"></param>
        /// <param name="YStdDev"></param>
        /// <param name="AStdDev"></param>
        /// <param name="viewsPerSecond"></param>
        /// <param name="time"></param>
        /// <param name="isLastIter"></param>
        public void EvRandRProgress(RandREvent eventType, int current, int total, double XStdDev, double YStdDev, double AStdDev, double viewsPerSecond, int time, int isLastIter)
        {
            // isLastIter stays an int here, unlike is_alternate_dev in EvComponentFail, so the
            // manager decides how to read it.
            CEventSetManager.ImplementEvRandRProgress(eventType, current, total, XStdDev, YStdDev, AStdDev, viewsPerSecond, time, isLastIter);
        }

        /// <summary>
        /// Method "EvSystemError" is called when a system error has occurred.
        /// </summary>
        /// <param name="error">Houses all the types of system errors that can occur</param>
        public void EvSystemError(SystemError error)
        {
            CEventSetManager.ImplementEvSystemError(error);
        }

        /// <summary>
        /// This method is called when there's a message from Inspection Engine to the Management Layer.
        /// </summary>
        /// <param name="Type">Type of message</param>
        /// <param name="category">message category - Pop up (0) or banner (1)</param>
        /// <param name="asynchronous">Session 15 always gets false for this parameter.</param>
        /// <param name="displayTime">Meaning of parameter may vary. Usually - (-1) = forever (0) = close on next event (n) = close after n seconds</param>
        /// <param name="messageString">Message string</param>
        /// <param name="iconResourceId">000 - none, 001 - info, 011 - infoMark, 021 - blackMark, 022/041 - warn, 042 - error, 082 - stop</param>
        /// <param name="information">Usually additional information regarding the error (will be stored in database)</param>
        public void EvGeneralMessage(MessageType Type, MessageStyle category, bool asynchronous, int displayTime, string messageString, int iconResourceId, string information)
        {
            CEventSetManager.ImplementEvGeneralMessage(Type, category, asynchronous, displayTime, messageString, iconResourceId, information);
        }

        /// <summary>
        /// Method is called when an asynchronous event occurs on the PLC (use when an error occurs from the PLC).
        /// ** In this case the Iengine message is only for development purposes, real error messages will be of PLC (V810Com) **
        /// </summary>
        /// <param name="nEvent"> 
        /// Event parameter is useful only for getting the v810 messages 
        /// if set to 0, the engine will call this method on machine idle
        /// else, engine will call right away				  
        /// </param>
        /// <param name="nError"> Error code</param>
        public void EvPlcEvent(int nEvent, int nError)
        {
            CEventSetManager.ImplementEvPlcEvent(nEvent, nError);
        }

        /// <summary>
        /// Method is used for controlling the maintanence state of the PLC
        /// </summary>
        /// <param name="nCode"></param>
        public void EvPlcMaintanence(int nCode)
        {
            CEventSetManager.ImplementEvPlcMaintanence(nCode);
        }

        /// <summary>
        /// Method is called when inspection engine is closing down due to some unrecoverable
        /// error or system fatal which prevents the engine to function properly.
        /// </summary>
        public void EvKill()
        { 
            // The manager's handler runs to completion before this call returns to the closing
            // engine. Work done there delays the engine's own shutdown path.
            CEventSetManager.ImplementEvKill();
        }
       
        /// <summary>
        /// Method is called when there's an emergency stop event. This event occurs when the machine's emergency stop button is pressed all pressure is released from the UUT table.
        /// After the event occurs, the operator will need to enter a key to reset the machine.
        /// </summary>
        /// <param name="cause">Alarm types we use here are SystemError and operational ones </param>
        public void EvEmergencyStopEvent(Alarm cause)
        {
            // This runs inline, so the engine's stop handling waits for the manager's handler to
            // return.
            CEventSetManager.ImplementEvEmergencyStopEvent(cause);
        }

        /// <summary>
        /// Method is called when there's a crucial stop event.
        /// </summary>
        /// <param name="cause">Alarm types we use here are SystemError and operational ones </param>
        public void EvCriticalStopEvent(Alarm cause)
        {
            CEventSetManager.ImplementEvCriticalStopEvent(cause);
        }

        /// <summary>
        /// Method is called when there's a height sensor critical error.
        /// </summary>
        /// <param name="cause">Alarm types we use here are SystemError and operational ones </param>
        public void EvZHeightCriticalStopEvent(Alarm cause)
        {
            CEventSetManager.ImplementEvZHeightCriticalStopEvent(cause);
        }

        /// <summary>
        /// This method is used for "extensibility" mentioned in above. Encode event type, event code, and all additional data into one string,
        /// and then parse it in the Management Layer. 
        /// If any response is needed, encode that too.
        /// </summary>
        /// <param name="eventDetails"></param>
        /// <returns>Implementer can respond to the Inspection Engine by encoding response code and data.</returns>
        public string EvGeneralEvent(string eventDetails)
        {
            // This must stay synchronous because the returned string is the response the engine
            // receives. Whatever the manager returns, including null, is passed straight back.
            return (CEventSetManager.ImplementEvGeneralEvent(eventDetails));
        }

        /// <summary>
        /// Method is called after a production run from the engine to report Inspection summary and cycle time
        /// </summary>
        public void EvDisplayCycleTime()
        {
            CEventSetManager.ImplementEvDisplayCycleTime();
        }
        
        /// <summary>
        /// 사용자에 의해 편집모드로 들어간(장치의 설계값을 변경을 시도하는)장치의 유형
        /// </summary>
        /// <param name="devType">"JUCS", "PMTL"과 같은 장치유형문자열</param>
        public void EvEditDevice(string devType)
        {
            CEventSetManager.ImplementEvEditDevice(devType);
        }
        public void EvRemake()
        {
            CEventSetManager.ImplementEvRemake();
        }
        public void EvUpdateBoard(string boardName)
        {
        }
        public void EvCreateUniversalContainer(string devType)
        {
        }
        public void EvUIEvent(int eventCode)
        {
        }
        public void EvStartOperatorMode()
        {
            CEventSetManager.ImplementEvStartOperatorMode();
        }
        public void EvStartEngineerMode()
        {
            CEventSetManager.ImplementEvStartEngineerMode();
        }

        /// <summary>
        /// Method is called when an event related to visit-all occurs.
        /// </summary>
        /// <param name="results"></param>
        public void EvVisitAllResult(ref object results)
        {
            // results is handed to the manager by value, so the manager can change the object it
            // refers to but cannot replace it. A new object assigned inside the manager would
            // never reach the engine's ref argument.
            CEventSetManager.ImplementEvVisitAllResult(results);
        }

        /// <summary>
        /// Method is called when the system is about to rotate and triggers an event
        /// </summary>
        /// <param name="rsTarget"></param>
        /// <param name="designator"></param>
        /// <param name="rotateAngle">0, 90, 180, or -90</param>
        /// <param name="inverse"></param>
        public void EvRotationEvent(string rsTarget, int designator, int rotateAngle, int inverse)
        {
            CEventSetManager.ImplementEvRotationEvent(rsTarget, designator, rotateAngle, inverse);
        }
        /// <summary>
        /// Method is called to notify progress on the inspection engine
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="value"></param>
        /// <param name="total"></param>
        /// <param name="phyX"></param>
        /// <param name="phyY"></param>
        public void EvProgressEvent(ProgressEventType eventType, int value, int total, int phyX, int phyY)
        {
            CEventSetManager.ImplementEvProgressEvent(eventType, value, total, phyX, phyY);
        }
        /// <summary>
        /// Method is called after each fiducial snap that triggers an event.
        /// </summary>
        /// <param name="fidNumber"></param>
        /// <param name="phyLocationX"></param>
        /// <param name="phyLocationY"></param>
        public void EvFiducialSnapEvent(int fidNumber, int phyLocationX, int phyLocationY)
        {
            CEventSetManager.ImplementEvFiducialSnapEvent(fidNumber, phyLocationX, phyLocationY);
        }
        /// <summary>
        /// Method is called at the end of inspection. It is called after each production cycle that triggers an event.
        /// </summary>
        /// <param name="results"></param>
        public void EvInspectionSummary(ref object results)
        {
            // As with EvVisitAllResult, only the referenced object is shared. Reassigning the
            // parameter in the manager does not change what the engine sees.
            CEventSetManager.ImplementEvInspectionSummaryEvent(results);
        }
        /// <summary>
        /// Method is called when there's a request to lock the machine from an outsider application (when using MachineStatus)
        /// </summary>
        /// <param name="lockRemark"></param>
        /// <param name="lockType"></param>
        public void EvRestLockMachine(string lockRemark, string lockType)
        {
            CEventSetManager.ImplementEvRestLockMachineEvent(lockRemark, lockType);
        }
        public void EvGeneralUIEvent(string eventCode, ref object sParams)
        {
            // sParams is forwarded by value, so a replacement object created by the manager is not
            // returned through the ref argument.
            CEventSetManager.ImplementEvGeneralUIEvent(eventCode, sParams);
        }
        public void EvDoorOpenEvent(Alarm cause)
        {

        }

        /// <summary>
        /// Method is called when the setup board event occurs.
        /// </summary>
        /// <param name="boardname"></param>
        public void EvRestSetupBoard(string boardname)
        {
            CEventSetManager.ImplementRestSetupBoardEvent(boardname);
        }

        /// <summary>
        /// Method is called by the engine to implement access level control.
        /// Engine has 5 levels of access: operator, setup operator, engineer, supervisor, and super user, which is respectively 0, 1, 2, 3, and 4 in the enumeration of [ccAccessLevel].  This method is called when login is successful.
        /// </summary>
        /// <param name="userName">Optional parameter, as we didn't implement a user list.</param>
        /// <param name="accessLevel">Access levels are defined beforehand in the engine CAccessController holding the name of the access operation or method as well as the maximum access level required to perform each of these operations. 0 - Operator, 1 - Setup Operator, 2 - Engineer</param>
        public void EvAccessPermission(string userName, int accessLevel)
        {
        }

        public void EvRestLockMachine(string name)
        {
        }
    }
}
