/*
 * Holds the request and reply shapes exchanged with a controller. Each struct keeps its fields
 * behind virtual get/set pairs and derives from XDRStruct, and each small enum class wraps an int
 * through XDREnum. Discovery returns a list of controllers, and change polling sends a last-known
 * ChangeState to get a newer one back. Debug information and raw data are pulled in chunks: a
 * start or first request comes first, then further requests carry what earlier replies returned.
 * RawDataRetrieveStartDetails is the only union, and it picks its payload type from a
 * RawDataTransferType. Reference fields start as empty arrays or fresh instances, so an untouched
 * object holds no nulls.
 */
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // The types of the procedures that discovery, the support data collection and its replay call,
    // with the fields those callers read or set (see XDRStruct for the wire form).

    /// <summary>
    /// The controllers an address gives access to, each with the array it belongs to.
    /// </summary>
    public class DiscoveryResponse : XDRStruct
    {
        /// <summary>
        /// Starts as a zero-length array rather than null, so an unfilled reply can be looped over
        /// without a null check. setControllers stores whatever it is given, null included.
        /// </summary>
        private AccessibleController[] controllers = new AccessibleController[0];

        public virtual AccessibleController[] getControllers() { return controllers; }
        public virtual void setControllers(AccessibleController[] value) { controllers = value; }
    }

    public class AccessibleController : XDRStruct
    {
        /// <summary>
        /// Together with saId below, one entry ties a controller to its array, so entries with
        /// matching saId values name controllers of the same array.
        /// </summary>
        private ControllerRef thisController = new ControllerRef();
        private SAIdentifier saId = new SAIdentifier();

        public virtual ControllerRef getThisController() { return thisController; }
        public virtual void setThisController(ControllerRef value) { thisController = value; }
        public virtual SAIdentifier getSaId() { return saId; }
        public virtual void setSaId(SAIdentifier value) { saId = value; }
    }

    /// <summary>
    /// How far the array's configuration and its critical events have come.
    /// </summary>
    public class ChangeState : XDRStruct
    {
        /// <summary>
        /// Both counters are 64-bit. A ChangeState sent inside a ChangeQueryDescriptor is the copy
        /// a newer state is measured against, and a change in either counter makes the two differ.
        /// </summary>
        private long configGeneration;
        private long lastCriticalMelSeqNumber;

        public virtual long getConfigGeneration() { return configGeneration; }
        public virtual void setConfigGeneration(long value) { configGeneration = value; }
        public virtual long getLastCriticalMelSeqNumber() { return lastCriticalMelSeqNumber; }
        public virtual void setLastCriticalMelSeqNumber(long value) { lastCriticalMelSeqNumber = value; }
    }

    /// <summary>
    /// Asks for the change state once it differs from the last known one, waiting at most maxWait
    /// seconds.
    /// </summary>
    public class ChangeQueryDescriptor : XDRStruct
    {
        /// <summary>
        /// Starts as a zeroed ChangeState, so a query whose last-known state was never set carries
        /// zero for both counters.
        /// </summary>
        private ChangeState lastKnown = new ChangeState();
        /// <summary>
        /// A plain int count of seconds, which is 0 until setMaxWait is called.
        /// </summary>
        private int maxWait;

        public virtual ChangeState getLastKnown() { return lastKnown; }
        public virtual void setLastKnown(ChangeState value) { lastKnown = value; }
        public virtual int getMaxWait() { return maxWait; }
        public virtual void setMaxWait(int value) { maxWait = value; }
    }

    /// <summary>
    /// The reply to reserving support data: a return code plus a lock key and the lock's remaining
    /// time, both plain ints that stay 0 until set.
    /// </summary>
    public class ReserveSupportDataReturned : XDRStruct
    {
        private ReturnCode returnCode = new ReturnCode();
        private int supportDataLockKey;
        private int supportDataLockTimeRemaining;

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual void setReturnCode(ReturnCode value) { returnCode = value; }
        public virtual void setSupportDataLockKey(int value) { supportDataLockKey = value; }
        public virtual void setSupportDataLockTimeRemaining(int value) { supportDataLockTimeRemaining = value; }
    }

    /// <summary>
    /// This list type and the four below each wrap one array of references that starts with zero
    /// length. Each setter stores the given array as is, so later changes to that array show
    /// through.
    /// </summary>
    public class SnapshotRefList : XDRStruct
    {
        private SnapshotRef[] snapshotRef = new SnapshotRef[0];

        public virtual void setSnapshotRef(SnapshotRef[] value) { snapshotRef = value; }
    }

    public class PITGroupRefList : XDRStruct
    {
        private PITGroupRef[] pitGroupRef = new PITGroupRef[0];

        public virtual void setPitGroupRef(PITGroupRef[] value) { pitGroupRef = value; }
    }

    public class PITViewRefList : XDRStruct
    {
        private PITViewRef[] pitViewRef = new PITViewRef[0];

        public virtual void setPitViewRef(PITViewRef[] value) { pitViewRef = value; }
    }

    public class AsyncMirrorGroupMemberRefList : XDRStruct
    {
        private AsyncMirrorGroupMemberRef[] mirrorRef = new AsyncMirrorGroupMemberRef[0];

        public virtual void setMirrorRef(AsyncMirrorGroupMemberRef[] value) { mirrorRef = value; }
    }

    public class AbstractVolRefList : XDRStruct
    {
        private AbstractVolRef[] abstractVolRef = new AbstractVolRef[0];

        public virtual void setAbstractVolRef(AbstractVolRef[] value) { abstractVolRef = value; }
    }

    public class CumulativeStatisticsListDescriptor : XDRStruct
    {
        /// <summary>
        /// The counter group and the objects in objectRef together say which cumulative statistics
        /// are asked for. Both start empty rather than null.
        /// </summary>
        private CounterGroupType groupType = new CounterGroupType();
        private ObjectReference[] objectRef = new ObjectReference[0];

        public virtual void setGroupType(CounterGroupType value) { groupType = value; }
        public virtual void setObjectRef(ObjectReference[] value) { objectRef = value; }
    }

    /// <summary>
    /// A controller's debug information is read in chunks under a handle the first chunk gives.
    /// </summary>
    public class DebugInfoExtent : XDRStruct
    {
        /// <summary>
        /// The handle starts as an empty DebugInfoHandle. getHandle and setHandle let a caller put
        /// in the handle that a DebugInfo reply carried.
        /// </summary>
        private ControllerRef controller = new ControllerRef();
        private DebugInfoHandle handle = new DebugInfoHandle();
        /// <summary>
        /// An int, like DebugInfo.getNextChunkToRetrieve, so the next chunk number a reply reports
        /// can be passed straight to setChunkNumber.
        /// </summary>
        private int chunkNumber;

        public virtual void setController(ControllerRef value) { controller = value; }
        public virtual DebugInfoHandle getHandle() { return handle; }
        public virtual void setHandle(DebugInfoHandle value) { handle = value; }
        public virtual void setChunkNumber(int value) { chunkNumber = value; }
    }

    public class DebugInfoHandle : XDRStruct
    {
        /// <summary>
        /// Opaque handle bytes, empty until set. setValue stores the array reference itself, so
        /// changing the caller's array afterwards changes the handle too.
        /// </summary>
        private byte[] value = new byte[0];

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    public class DebugInfoReturned : XDRStruct
    {
        /// <summary>
        /// debugInfo starts as an empty DebugInfo, so getDebugInfo returns an object rather than
        /// null until decoding replaces it, whatever the return code says.
        /// </summary>
        private ReturnCode returnCode = new ReturnCode();
        private DebugInfo debugInfo = new DebugInfo();

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual DebugInfo getDebugInfo() { return debugInfo; }
    }

    public class DebugInfo : XDRStruct
    {
        /// <summary>
        /// The handle, the chunk count and the next chunk number have getters, so a caller can fill
        /// the next DebugInfoExtent from them through setHandle and setChunkNumber.
        /// </summary>
        private DebugInfoHandle handle = new DebugInfoHandle();
        private int numberOfChunks;
        private int nextChunkToRetrieve;
        private byte[] data = new byte[0];

        public virtual DebugInfoHandle getHandle() { return handle; }
        public virtual int getNumberOfChunks() { return numberOfChunks; }
        public virtual int getNextChunkToRetrieve() { return nextChunkToRetrieve; }
    }

    public class CoWRepositoryAnalysisRequest : XDRStruct
    {
        private CoWRepositoryAnalysisAction action = new CoWRepositoryAnalysisAction();

        public virtual void setAction(CoWRepositoryAnalysisAction value) { action = value; }
    }

    public class CoWRepositoryAnalysisAction : XDREnum
    {
        /// <summary>
        /// Every enum class here has the same two constructors: a default one, and one that passes
        /// an int value to XDREnum.
        /// </summary>
        public CoWRepositoryAnalysisAction() { }
        public CoWRepositoryAnalysisAction(int value) : base(value) { }
    }

    /// <summary>
    /// A range of major event log entries, by sequence number.
    /// </summary>
    public class MelExtent : XDRStruct
    {
        /// <summary>
        /// Both ends are 64-bit sequence numbers, the same width as ChangeState's last critical MEL
        /// number, so that value fits either bound without conversion.
        /// </summary>
        private long startingSeqNum;
        private long endingSeqNum;

        public virtual long getStartingSeqNum() { return startingSeqNum; }
        public virtual void setStartingSeqNum(long value) { startingSeqNum = value; }
        public virtual long getEndingSeqNum() { return endingSeqNum; }
        public virtual void setEndingSeqNum(long value) { endingSeqNum = value; }
    }

    public class NVSRAMRegionId : XDREnum
    {
        public NVSRAMRegionId() { }
        public NVSRAMRegionId(int value) : base(value) { }
    }

    public class RLSCommandDescriptor : XDRStruct
    {
        private RLSCommand command = new RLSCommand();

        public virtual void setCommand(RLSCommand value) { command = value; }
    }

    public class RLSCommand : XDREnum
    {
        public RLSCommand() { }
        public RLSCommand(int value) : base(value) { }
    }

    /// <summary>
    /// Pairs the command with the controller it names as local. Both start as fresh default
    /// instances.
    /// </summary>
    public class SocCommandDescriptor : XDRStruct
    {
        private SocCommand command = new SocCommand();
        private ControllerRef localController = new ControllerRef();

        public virtual void setCommand(SocCommand value) { command = value; }
        public virtual void setLocalController(ControllerRef value) { localController = value; }
    }

    public class SocCommand : XDREnum
    {
        public SocCommand() { }
        public SocCommand(int value) : base(value) { }
    }

    public class IscsiStatisticsReportType : XDREnum
    {
        public IscsiStatisticsReportType() { }
        public IscsiStatisticsReportType(int value) : base(value) { }
    }

    public class GetIscsiSessionsFilter : XDRStruct
    {
        /// <summary>
        /// The type says how sessions are filtered, and targetRef names a target node. targetRef
        /// starts as an empty ScsiNodeRef.
        /// </summary>
        private GetIscsiSessionsType type = new GetIscsiSessionsType();
        private ScsiNodeRef targetRef = new ScsiNodeRef();

        public virtual void setType(GetIscsiSessionsType value) { type = value; }
        public virtual void setTargetRef(ScsiNodeRef value) { targetRef = value; }
    }

    public class GetIscsiSessionsType : XDREnum
    {
        public GetIscsiSessionsType() { }
        public GetIscsiSessionsType(int value) : base(value) { }
    }

    public class EnvCardLogDataReturned : XDRStruct
    {
        private ReturnCode returnCode = new ReturnCode();

        public virtual ReturnCode getReturnCode() { return returnCode; }
    }

    public class IOCDumpInfoReturn : XDRStruct { }

    /// <summary>
    /// A return code with the bytes a procedure gives back, such as a shell command's output.
    /// </summary>
    public class ReturnCodeWithOpaqueData : XDRStruct
    {
        private ReturnCode returnCode = new ReturnCode();
        /// <summary>
        /// Kept apart from the return code. Because it starts as a zero-length array, a reply whose
        /// data is never filled yields an empty array, not null.
        /// </summary>
        private byte[] data = new byte[0];

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual byte[] getData() { return data; }
        public virtual void setData(byte[] value) { data = value; }
    }

    public class DplCoreDumpData : XDRStruct
    {
        private int dplCoreDumpTag;

        public virtual int getDplCoreDumpTag() { return dplCoreDumpTag; }
        public virtual void setDplCoreDumpTag(int value) { dplCoreDumpTag = value; }
    }

    /// <summary>
    /// The kind of raw data a controller streams: 1 DQ traces, 5 an enclosure's state capture,
    /// 7 I/O statistics, 8 the drive error monitor log, 9 drive performance history, 10 IOC dumps.
    /// </summary>
    public class RawDataTransferType : XDREnum
    {
        /// <summary>
        /// Only these six values are defined here. Values 2, 3, 4 and 6 have no constant and no arm
        /// in RawDataRetrieveStartDetails.
        /// </summary>
        public const int RAW_DATA_TRANSFER_DQ = 1;
        public const int RAW_DATA_TRANSFER_ENCLOSURE_STATE_CAPTURE = 5;
        public const int RAW_DATA_TRANSFER_IO_STATISTICS = 7;
        public const int RAW_DATA_TRANSFER_FDI_DEMS_LOG = 8;
        public const int RAW_DATA_TRANSFER_DRIVE_PERFORMANCE_HISTORY = 9;
        public const int RAW_DATA_TRANSFER_IOC_DUMP = 10;

        public RawDataTransferType() { }
        public RawDataTransferType(int value) : base(value) { }
    }

    /// <summary>
    /// Starts a raw data transfer from a controller.
    /// </summary>
    public class RawDataRetrieveStartDesc : XDRStruct
    {
        private ControllerRef controllerRef = new ControllerRef();
        /// <summary>
        /// A union whose discriminant picks what the controller streams. It starts as a new
        /// RawDataRetrieveStartDetails whose transfer type is a default RawDataTransferType.
        /// </summary>
        private RawDataRetrieveStartDetails details = new RawDataRetrieveStartDetails();

        public virtual void setControllerRef(ControllerRef value) { controllerRef = value; }
        public virtual RawDataRetrieveStartDetails getDetails() { return details; }
        public virtual void setDetails(RawDataRetrieveStartDetails value) { details = value; }
    }

    /// <summary>
    /// What to transfer, by its kind.
    /// </summary>
    public class RawDataRetrieveStartDetails : SYMbolUnion
    {
        /// <summary>
        /// The union's discriminant, changed only through setRawDataTransferType. It should hold
        /// the constant that matches whichever arm was last stored.
        /// </summary>
        private RawDataTransferType rawDataTransferType = new RawDataTransferType();

        /// <summary>
        /// Gives the base class the field above as the discriminant, so the base reads the current
        /// transfer type from this field.
        /// </summary>
        protected override XDREnum discriminant() { return rawDataTransferType; }

        /// <summary>
        /// Maps a discriminant value to the class of its arm. For example, 7
        /// (RAW_DATA_TRANSFER_IO_STATISTICS) gives IoStatisticsRetrieveStartDetails, and 9 gives
        /// DrivePerformanceHistoryRetrieveStartDetails, a type with no fields.
        /// </summary>
        protected override System.Type armType(int value)
        {
            switch (value)
            {
                case RawDataTransferType.RAW_DATA_TRANSFER_DQ: return typeof(DqRetrieveStartDetails);
                case RawDataTransferType.RAW_DATA_TRANSFER_ENCLOSURE_STATE_CAPTURE: return typeof(EnclosureStateCaptureRetrieveStartDetails);
                case RawDataTransferType.RAW_DATA_TRANSFER_IO_STATISTICS: return typeof(IoStatisticsRetrieveStartDetails);
                case RawDataTransferType.RAW_DATA_TRANSFER_FDI_DEMS_LOG: return typeof(FdiDemsLogRetrieveStartDetails);
                case RawDataTransferType.RAW_DATA_TRANSFER_DRIVE_PERFORMANCE_HISTORY: return typeof(DrivePerformanceHistoryRetrieveStartDetails);
                case RawDataTransferType.RAW_DATA_TRANSFER_IOC_DUMP: return typeof(IocDumpRetrieveStartDetails);
                // Any value not listed, such as 2, 3, 4 or 6, maps to null, meaning there is no
                // arm type for it.
                default: return null;
            }
        }

        public virtual RawDataTransferType getRawDataTransferType() { return rawDataTransferType; }
        public virtual void setRawDataTransferType(RawDataTransferType value) { rawDataTransferType = value; }
        /// <summary>
        /// Each arm setter passes only the value to setArm and leaves rawDataTransferType as it is.
        /// A caller therefore also sets the matching constant; for setDq that is
        /// RAW_DATA_TRANSFER_DQ (1).
        /// </summary>
        public virtual void setDq(DqRetrieveStartDetails value) { setArm(value); }
        /// <summary>
        /// Each arm getter names the constant of its own kind to armFor. getEnclosureStateCapture
        /// passes 5, getIoStatistics 7, getFdiDemsLog 8 and getIocDump 10.
        /// </summary>
        public virtual EnclosureStateCaptureRetrieveStartDetails getEnclosureStateCapture() { return armFor<EnclosureStateCaptureRetrieveStartDetails>(RawDataTransferType.RAW_DATA_TRANSFER_ENCLOSURE_STATE_CAPTURE); }
        public virtual void setEnclosureStateCapture(EnclosureStateCaptureRetrieveStartDetails value) { setArm(value); }
        public virtual IoStatisticsRetrieveStartDetails getIoStatistics() { return armFor<IoStatisticsRetrieveStartDetails>(RawDataTransferType.RAW_DATA_TRANSFER_IO_STATISTICS); }
        public virtual FdiDemsLogRetrieveStartDetails getFdiDemsLog() { return armFor<FdiDemsLogRetrieveStartDetails>(RawDataTransferType.RAW_DATA_TRANSFER_FDI_DEMS_LOG); }
        public virtual void setDrivePerformanceHistory(DrivePerformanceHistoryRetrieveStartDetails value) { setArm(value); }
        public virtual IocDumpRetrieveStartDetails getIocDump() { return armFor<IocDumpRetrieveStartDetails>(RawDataTransferType.RAW_DATA_TRANSFER_IOC_DUMP); }
    }

    public class DqRetrieveStartDetails : XDRStruct
    {
        /// <summary>
        /// Three settings for a DQ trace transfer: two flags that default to false, and a traceID
        /// that starts as a default DqTraceID.
        /// </summary>
        private bool compress;
        private DqTraceID traceID = new DqTraceID();
        private bool flushCurrent;

        public virtual void setCompress(bool value) { compress = value; }
        public virtual void setTraceID(DqTraceID value) { traceID = value; }
        public virtual void setFlushCurrent(bool value) { flushCurrent = value; }
    }

    public class DqTraceID : XDREnum
    {
        public DqTraceID() { }
        public DqTraceID(int value) : base(value) { }
    }

    public class EnclosureStateCaptureRetrieveStartDetails : XDRStruct
    {
        /// <summary>
        /// Starts as an empty TrayRef. The getter lets a caller read back the tray it set.
        /// </summary>
        private TrayRef trayRef = new TrayRef();

        public virtual TrayRef getTrayRef() { return trayRef; }
        public virtual void setTrayRef(TrayRef value) { trayRef = value; }
    }

    public class IoStatisticsRetrieveStartDetails : XDRStruct
    {
        private bool clear;

        public virtual void setClear(bool value) { clear = value; }
    }

    public class FdiDemsLogRetrieveStartDetails : XDRStruct
    {
        /// <summary>
        /// Two independent flags, both false until set.
        /// </summary>
        private bool allLogEntries;
        private bool allDrives;

        public virtual void setAllLogEntries(bool value) { allLogEntries = value; }
        public virtual void setAllDrives(bool value) { allDrives = value; }
    }

    public class DrivePerformanceHistoryRetrieveStartDetails : XDRStruct { }

    public class IocDumpRetrieveStartDetails : XDRStruct
    {
        private int iocDumpTag;

        public virtual void setIocDumpTag(int value) { iocDumpTag = value; }
    }

    public class RawDataRetrieveStartResult : XDRStruct
    {
        private ReturnCode returnCode = new ReturnCode();

        public virtual ReturnCode getReturnCode() { return returnCode; }
    }

    /// <summary>
    /// Asks for the next chunk of a raw data transfer.
    /// </summary>
    public class RawDataRetrieveContinueDesc : XDRStruct
    {
        private ControllerRef controllerRef = new ControllerRef();
        /// <summary>
        /// An int sequence number. The transfer type is repeated in this struct because it has no
        /// union of its own, unlike the start descriptor.
        /// </summary>
        private int sequenceNumber;
        private RawDataTransferType type = new RawDataTransferType();

        public virtual void setControllerRef(ControllerRef value) { controllerRef = value; }
        public virtual void setSequenceNumber(int value) { sequenceNumber = value; }
        public virtual RawDataTransferType getType() { return type; }
        public virtual void setType(RawDataTransferType value) { type = value; }
    }

    public class RawDataRetrieveResult : XDRStruct
    {
        private ReturnCode returnCode = new ReturnCode();
        /// <summary>
        /// info starts as an empty RawDataInfo, so getInfo returns an object even before a reply
        /// fills it.
        /// </summary>
        private RawDataInfo info = new RawDataInfo();

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual RawDataInfo getInfo() { return info; }
    }

    public class RawDataInfo : XDRStruct
    {
        /// <summary>
        /// getLastChunk is the value a reader of RawDataRetrieveResult has for telling whether more
        /// chunks follow. It is false until decoding sets it.
        /// </summary>
        private bool lastChunk;
        private byte[] data = new byte[0];

        public virtual bool getLastChunk() { return lastChunk; }
    }
}
