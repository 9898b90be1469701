// Stand-in for the COM interop of the inspection engine's event source (AOInEngine): the GS1
// coclass, the IEventSet sink interface and the enums and struct its callbacks pass.
// Declarations only: there is no COM here. The CLSID is the one CEventSetManager creates; the
// IEventSet IID is a placeholder, the engine's type library gives the real one.
using System.Runtime.InteropServices;

namespace AOInEngine
{
    /// <summary>The engine object; its connection point container hands out the IEventSet point.</summary>
    [ComImport]
    [Guid("1F87A205-978C-4B86-9403-E0FD88A60FD1")]
    public class GS1
    {
    }

    /// <summary>Callbacks the engine raises on an advised sink (CEventSet).</summary>
    [ComImport]
    [Guid("67594FC6-30DE-462D-B9AE-2CE9E1158970")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEventSet
    {
        [DispId(1)] void EvComponentFail(Errors error, string location, string partNumber, string imagePath, int is_alternate_dev);
        [DispId(2)] void EvDigitalIOChange(int pinNumber, int Value, int ioType);
        [DispId(3)] void EvStateChange(SystemState state, Alarm cause);
        [DispId(4)] void EvAsynchRequest(int requestId, int cause);
        [DispId(5)] void EvProgress(int current, int total);
        [DispId(6)] void EvRandRProgress(RandREvent eventType, int current, int total, double XStdDev, double YStdDev, double AStdDev, double viewsPerSecond, int time, int isLastIter);
        [DispId(7)] void EvSystemError(SystemError error);
        [DispId(8)] void EvGeneralMessage(MessageType Type, MessageStyle category, bool asynchronous, int displayTime, string messageString, int iconResourceId, string information);
        [DispId(9)] void EvPlcEvent(int nEvent, int nError);
        [DispId(10)] void EvPlcMaintanence(int nCode);
        [DispId(11)] void EvKill();
        [DispId(12)] void EvEmergencyStopEvent(Alarm cause);
        [DispId(13)] void EvCriticalStopEvent(Alarm cause);
        [DispId(14)] void EvZHeightCriticalStopEvent(Alarm cause);
        [DispId(15)] string EvGeneralEvent(string eventDetails);
        [DispId(16)] void EvDisplayCycleTime();
        [DispId(17)] void EvEditDevice(string devType);
        [DispId(18)] void EvRemake();
        [DispId(19)] void EvUpdateBoard(string boardName);
        [DispId(20)] void EvCreateUniversalContainer(string devType);
        [DispId(21)] void EvUIEvent(int eventCode);
        [DispId(22)] void EvStartOperatorMode();
        [DispId(23)] void EvStartEngineerMode();
        [DispId(24)] void EvVisitAllResult(ref object results);
        [DispId(25)] void EvRotationEvent(string rsTarget, int designator, int rotateAngle, int inverse);
        [DispId(26)] void EvProgressEvent(ProgressEventType eventType, int value, int total, int phyX, int phyY);
        [DispId(27)] void EvFiducialSnapEvent(int fidNumber, int phyLocationX, int phyLocationY);
        [DispId(28)] void EvInspectionSummary(ref object results);
        [DispId(29)] void EvRestLockMachine(string lockRemark, string lockType);
        [DispId(30)] void EvGeneralUIEvent(string eventCode, ref object sParams);
        [DispId(31)] void EvDoorOpenEvent(Alarm cause);
        [DispId(32)] void EvRestSetupBoard(string boardname);
        [DispId(33)] void EvAccessPermission(string userName, int accessLevel);
    }

    /// <summary>Codes and text describing a component defect.</summary>
    public struct Errors
    {
    }

    public enum SystemState
    {
    }

    public enum Alarm
    {
    }

    public enum RandREvent
    {
    }

    public enum SystemError
    {
    }

    public enum MessageType
    {
    }

    public enum MessageStyle
    {
    }

    public enum ProgressEventType
    {
    }
}
