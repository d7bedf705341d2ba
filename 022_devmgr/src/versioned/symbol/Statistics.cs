/*
 * Declares the data carried by the array's statistics, clock and management-record calls: request
 * descriptors, the *Returned replies that pair a ReturnCode with a payload, and the payload
 * structures. A cumulative statistics bundle holds CounterGroup unions. Each union decodes its
 * CounterGroupType and then, through SYMbolUnion, the single counter class that value selects, so
 * a volume, drive, I/O or implementation group arrives as its own type. The counter classes build
 * on one another by inheritance: ReadWriteCounters, then cache hits, then segment and stripe
 * counts. Every reference field starts as a new empty object, a zero-length array or an empty
 * string, so a fresh instance gives no nulls until a setter stores one. A second namespace block
 * adds the codes for interface speed, predicted drive failure reason and drive type.
 */
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Performance counters the array keeps, and the records and time it reports.

    /// <summary>
    /// Which counters getCumulativeStatisticsBundle returns, and for which object.
    /// </summary>
    public class CumulativeStatisticsDescriptor : XDRStruct
    {
        /// <summary>
        /// Starts at XDREnum's default value. To ask for drive counters, store a CounterGroupType
        /// built from a constant, e.g. new
        /// CounterGroupType(CounterGroupType.COUNTER_GROUP_TYPE_DRIVE), which carries the value 2.
        /// </summary>
        private CounterGroupType groupType = new CounterGroupType();
        /// <summary>
        /// Names the object whose counters are wanted; a new descriptor holds an empty
        /// ObjectReference rather than null.
        /// </summary>
        private ObjectReference objectRef = new ObjectReference();

        public virtual CounterGroupType getGroupType() { return groupType; }
        public virtual void setGroupType(CounterGroupType value) { groupType = value; }
        public virtual ObjectReference getObjectRef() { return objectRef; }
        public virtual void setObjectRef(ObjectReference value) { objectRef = value; }
    }

    /// <summary>
    /// Reply pairing the call's ReturnCode with the bundle. A new instance holds an empty bundle,
    /// so reading it before a reply is decoded gives zero counter groups rather than a null
    /// dereference.
    /// </summary>
    public class CumulativeStatisticsBundleReturned : XDRStruct, ReturnCodeType
    {
        private ReturnCode returnCode = new ReturnCode();
        private CumulativeStatisticsBundle statBundle = new CumulativeStatisticsBundle();

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual void setReturnCode(ReturnCode value) { returnCode = value; }
        public virtual CumulativeStatisticsBundle getStatBundle() { return statBundle; }
        public virtual void setStatBundle(CumulativeStatisticsBundle value) { statBundle = value; }
    }

    /// <summary>
    /// The counters of one object, observed at one time (seconds since the Unix epoch).
    /// </summary>
    public class CumulativeStatisticsBundle : XDRStruct
    {
        private long observationTime;
        /// <summary>
        /// Zero-length until set or decoded. Each element is a CounterGroup union, and its group
        /// type decides which of its four typed getters returns a value.
        /// </summary>
        private CounterGroup[] counterGroup = new CounterGroup[0];

        public virtual long getObservationTime() { return observationTime; }
        public virtual void setObservationTime(long value) { observationTime = value; }
        public virtual CounterGroup[] getCounterGroup() { return counterGroup; }
        public virtual void setCounterGroup(CounterGroup[] value) { counterGroup = value; }
    }

    /// <summary>
    /// Discriminant of CounterGroup. The four constants run from 1 to 4; CounterGroup.armType maps
    /// any other value to no arm.
    /// </summary>
    public class CounterGroupType : XDREnum
    {
        public const int COUNTER_GROUP_TYPE_IMPLEMENTATION = 1;
        public const int COUNTER_GROUP_TYPE_DRIVE = 2;
        public const int COUNTER_GROUP_TYPE_VOLUME = 3;
        public const int COUNTER_GROUP_TYPE_IO = 4;
        /// <summary>
        /// Alias of COUNTER_GROUP_TYPE_IO with the same value, 4.
        /// </summary>
        public const int _COUNTER_GROUP_TYPE_IO = COUNTER_GROUP_TYPE_IO;

        public CounterGroupType()
        {
        }

        /// <summary>
        /// Stores the given code through XDREnum's constructor. This constructor makes no range
        /// check, and a value outside 1 to 4, such as 0 or 9, would select no counter arm in
        /// CounterGroup.
        /// </summary>
        public CounterGroupType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Names for the same four codes; casting a member to int gives the code, e.g.
    /// (int)CounterGroupTypeEnum.drvCtrlPlane is 2, the value of COUNTER_GROUP_TYPE_DRIVE. The
    /// declaration order (3, 2, 4, 1) is not the numeric order.
    /// </summary>
    public enum CounterGroupTypeEnum
    {
        vol = CounterGroupType.COUNTER_GROUP_TYPE_VOLUME,
        drvCtrlPlane = CounterGroupType.COUNTER_GROUP_TYPE_DRIVE,
        io = CounterGroupType.COUNTER_GROUP_TYPE_IO,
        impl = CounterGroupType.COUNTER_GROUP_TYPE_IMPLEMENTATION
    }

    /// <summary>
    /// The counters of one kind, by the group type.
    /// </summary>
    public class CounterGroup : SYMbolUnion
    {
        /// <summary>
        /// The discriminant object itself. discriminant() returns this field, so setGroupType
        /// replaces what encoding, decoding and the typed getters all consult.
        /// </summary>
        private CounterGroupType groupType = new CounterGroupType();

        protected override XDREnum discriminant() { return groupType; }

        /// <summary>
        /// Maps each group type to its arm class for SYMbolUnion. Any other value returns null,
        /// which SYMbolUnion treats as a void arm: decoding reads nothing after the discriminant
        /// and leaves the arm null, and encoding writes only the discriminant. For example, a
        /// decoded type of 2 makes xdrDecode read a DriveCounterGroup next.
        /// </summary>
        protected override System.Type armType(int value)
        {
            switch (value)
            {
                case CounterGroupType.COUNTER_GROUP_TYPE_VOLUME: return typeof(VolumeCounterGroup);
                case CounterGroupType.COUNTER_GROUP_TYPE_DRIVE: return typeof(DriveCounterGroup);
                case CounterGroupType.COUNTER_GROUP_TYPE_IO: return typeof(IoCounterGroup);
                case CounterGroupType.COUNTER_GROUP_TYPE_IMPLEMENTATION: return typeof(ImplementationCounterGroup);
                default: return null;
            }
        }

        public virtual CounterGroupType getGroupType() { return groupType; }
        public virtual void setGroupType(CounterGroupType value) { groupType = value; }
        /// <summary>
        /// Each typed getter passes a single constant to armFor. With group type 3 this returns the
        /// volume arm, first creating an empty VolumeCounterGroup if none was decoded or set, while
        /// the other three getters return null. Changing the group type does not clear the stored
        /// arm; a getter then returns it only if it is an instance of that getter's class, and null
        /// otherwise.
        /// </summary>
        public virtual VolumeCounterGroup getVolCounterGroup() { return armFor<VolumeCounterGroup>(CounterGroupType.COUNTER_GROUP_TYPE_VOLUME); }
        public virtual DriveCounterGroup getDrvCounterGroup() { return armFor<DriveCounterGroup>(CounterGroupType.COUNTER_GROUP_TYPE_DRIVE); }
        public virtual IoCounterGroup getIoCounterGroup() { return armFor<IoCounterGroup>(CounterGroupType.COUNTER_GROUP_TYPE_IO); }
        public virtual ImplementationCounterGroup getImplCounterGroup() { return armFor<ImplementationCounterGroup>(CounterGroupType.COUNTER_GROUP_TYPE_IMPLEMENTATION); }
    }

    /// <summary>
    /// Counters of reads, writes and other operations since the base time: operations, bytes,
    /// and total and longest times in microseconds.
    /// </summary>
    public class ReadWriteCounters : XDRStruct
    {
        /// <summary>
        /// The counts below run from this time, so the difference between two samples measures the
        /// activity between them only when both samples carry the same base time.
        /// </summary>
        private long baseTime;
        private long idleTime;
        /// <summary>
        /// Operation counts per kind. Paired with the time totals they give averages, e.g. a
        /// readTimeTotal of 4,000 over 8 readOps is 500 microseconds per read.
        /// </summary>
        private long readOps, writeOps, otherOps;
        /// <summary>
        /// Bytes moved, counted for reads and writes only; there is no byte count for other
        /// operations.
        /// </summary>
        private long readBytes, writeBytes;
        private long readTimeTotal, writeTimeTotal, otherTimeTotal;
        /// <summary>
        /// Longest single operation of each kind. Unlike the totals, these are maxima, so dividing
        /// them by an operation count gives no meaningful average.
        /// </summary>
        private long readTimeMax, writeTimeMax, otherTimeMax;

        public virtual long getBaseTime() { return baseTime; }
        public virtual void setBaseTime(long value) { baseTime = value; }
        public virtual long getIdleTime() { return idleTime; }
        public virtual void setIdleTime(long value) { idleTime = value; }
        public virtual long getReadOps() { return readOps; }
        public virtual void setReadOps(long value) { readOps = value; }
        public virtual long getWriteOps() { return writeOps; }
        public virtual void setWriteOps(long value) { writeOps = value; }
        public virtual long getOtherOps() { return otherOps; }
        public virtual void setOtherOps(long value) { otherOps = value; }
        public virtual long getReadBytes() { return readBytes; }
        public virtual void setReadBytes(long value) { readBytes = value; }
        public virtual long getWriteBytes() { return writeBytes; }
        public virtual void setWriteBytes(long value) { writeBytes = value; }
        public virtual long getReadTimeTotal() { return readTimeTotal; }
        public virtual void setReadTimeTotal(long value) { readTimeTotal = value; }
        public virtual long getWriteTimeTotal() { return writeTimeTotal; }
        public virtual void setWriteTimeTotal(long value) { writeTimeTotal = value; }
        public virtual long getOtherTimeTotal() { return otherTimeTotal; }
        public virtual void setOtherTimeTotal(long value) { otherTimeTotal = value; }
        public virtual long getReadTimeMax() { return readTimeMax; }
        public virtual void setReadTimeMax(long value) { readTimeMax = value; }
        public virtual long getWriteTimeMax() { return writeTimeMax; }
        public virtual void setWriteTimeMax(long value) { writeTimeMax = value; }
        public virtual long getOtherTimeMax() { return otherTimeMax; }
        public virtual void setOtherTimeMax(long value) { otherTimeMax = value; }
    }

    /// <summary>
    /// Cache hits among the reads and writes.
    /// </summary>
    public class CacheCounters : ReadWriteCounters
    {
        /// <summary>
        /// Hits are a subset of the inherited operations, so the read hit ratio is readHitOps over
        /// readOps: 90 hits among 120 reads is 75 percent.
        /// </summary>
        private long readHitOps, writeHitOps;
        private long readHitBytes, writeHitBytes;
        /// <summary>
        /// Times for hits alone, in the same unit as the inherited times. Subtracting
        /// readHitTimeTotal from readTimeTotal therefore leaves the time spent on reads that missed
        /// the cache.
        /// </summary>
        private long readHitTimeTotal, writeHitTimeTotal;
        private long readHitTimeMax, writeHitTimeMax;

        public virtual long getReadHitOps() { return readHitOps; }
        public virtual void setReadHitOps(long value) { readHitOps = value; }
        public virtual long getWriteHitOps() { return writeHitOps; }
        public virtual void setWriteHitOps(long value) { writeHitOps = value; }
        public virtual long getReadHitBytes() { return readHitBytes; }
        public virtual void setReadHitBytes(long value) { readHitBytes = value; }
        public virtual long getWriteHitBytes() { return writeHitBytes; }
        public virtual void setWriteHitBytes(long value) { writeHitBytes = value; }
        public virtual long getReadHitTimeTotal() { return readHitTimeTotal; }
        public virtual void setReadHitTimeTotal(long value) { readHitTimeTotal = value; }
        public virtual long getWriteHitTimeTotal() { return writeHitTimeTotal; }
        public virtual void setWriteHitTimeTotal(long value) { writeHitTimeTotal = value; }
        public virtual long getReadHitTimeMax() { return readHitTimeMax; }
        public virtual void setReadHitTimeMax(long value) { readHitTimeMax = value; }
        public virtual long getWriteHitTimeMax() { return writeHitTimeMax; }
        public virtual void setWriteHitTimeMax(long value) { writeHitTimeMax = value; }
    }

    /// <summary>
    /// Adds no fields: a volume arm carries exactly the inherited read, write and cache-hit
    /// counters.
    /// </summary>
    public class VolumeCounterGroup : CacheCounters { }

    /// <summary>
    /// Per-controller counters of a volume, with the segment and stripe counts.
    /// </summary>
    public class ImplementationCounterGroup : CacheCounters
    {
        /// <summary>
        /// Segment and stripe counts for reads and writes, on top of the counters inherited through
        /// CacheCounters.
        /// </summary>
        private long readSegments, writeSegments, readStripes, writeStripes;
        /// <summary>
        /// Hit counterparts of the segment and stripe counts, in the way CacheCounters pairs
        /// readHitOps with readOps.
        /// </summary>
        private long readHitSegments, writeHitSegments, readHitStripes, writeHitStripes;

        public virtual long getReadSegments() { return readSegments; }
        public virtual void setReadSegments(long value) { readSegments = value; }
        public virtual long getWriteSegments() { return writeSegments; }
        public virtual void setWriteSegments(long value) { writeSegments = value; }
        public virtual long getReadStripes() { return readStripes; }
        public virtual void setReadStripes(long value) { readStripes = value; }
        public virtual long getWriteStripes() { return writeStripes; }
        public virtual void setWriteStripes(long value) { writeStripes = value; }
        public virtual long getReadHitSegments() { return readHitSegments; }
        public virtual void setReadHitSegments(long value) { readHitSegments = value; }
        public virtual long getWriteHitSegments() { return writeHitSegments; }
        public virtual void setWriteHitSegments(long value) { writeHitSegments = value; }
        public virtual long getReadHitStripes() { return readHitStripes; }
        public virtual void setReadHitStripes(long value) { readHitStripes = value; }
        public virtual long getWriteHitStripes() { return writeHitStripes; }
        public virtual void setWriteHitStripes(long value) { writeHitStripes = value; }
    }

    /// <summary>
    /// A drive's counters, with its error counts.
    /// </summary>
    public class DriveCounterGroup : ReadWriteCounters
    {
        /// <summary>
        /// Error, retry and timeout counts. The class derives from ReadWriteCounters directly
        /// rather than CacheCounters, so a drive arm has no cache-hit fields.
        /// </summary>
        private long recoveredErrors, unrecoveredErrors, retriedIos, timeouts;

        public virtual long getRecoveredErrors() { return recoveredErrors; }
        public virtual void setRecoveredErrors(long value) { recoveredErrors = value; }
        public virtual long getUnrecoveredErrors() { return unrecoveredErrors; }
        public virtual void setUnrecoveredErrors(long value) { unrecoveredErrors = value; }
        public virtual long getRetriedIos() { return retriedIos; }
        public virtual void setRetriedIos(long value) { retriedIos = value; }
        public virtual long getTimeouts() { return timeouts; }
        public virtual void setTimeouts(long value) { timeouts = value; }
    }

    /// <summary>
    /// An I/O interface's traffic since the base time.
    /// </summary>
    public class IoCounterGroup : XDRStruct
    {
        /// <summary>
        /// Declares its own baseTime and idleTime instead of inheriting ReadWriteCounters, so an
        /// I/O arm has no operation counts or operation times; its traffic is only bytesIn and
        /// bytesOut.
        /// </summary>
        private long baseTime, idleTime, bytesIn, bytesOut;

        public virtual long getBaseTime() { return baseTime; }
        public virtual void setBaseTime(long value) { baseTime = value; }
        public virtual long getIdleTime() { return idleTime; }
        public virtual void setIdleTime(long value) { idleTime = value; }
        public virtual long getBytesIn() { return bytesIn; }
        public virtual void setBytesIn(long value) { bytesIn = value; }
        public virtual long getBytesOut() { return bytesOut; }
        public virtual void setBytesOut(long value) { bytesOut = value; }
    }

    /// <summary>
    /// Asks for samples of one kind of value about one object, for a time in seconds.
    /// </summary>
    public class DiscreteTimeSeriesDescriptor : XDRStruct
    {
        /// <summary>
        /// Selects the kind of samples. StatStreamType declares neither constants nor an int
        /// constructor, so the code is set through XDREnum itself.
        /// </summary>
        private StatStreamType streamType = new StatStreamType();
        private ObjectReference objectRef = new ObjectReference();
        /// <summary>
        /// Length of the requested sampling period, held as a signed int.
        /// </summary>
        private int duration;

        public virtual StatStreamType getStreamType() { return streamType; }
        public virtual void setStreamType(StatStreamType value) { streamType = value; }
        public virtual ObjectReference getObjectRef() { return objectRef; }
        public virtual void setObjectRef(ObjectReference value) { objectRef = value; }
        public virtual int getDuration() { return duration; }
        public virtual void setDuration(int value) { duration = value; }
    }

    /// <summary>
    /// Has only the implicit parameterless constructor, unlike CounterGroupType, which also takes
    /// the code as a constructor argument.
    /// </summary>
    public class StatStreamType : XDREnum
    {
    }

    /// <summary>
    /// A plain C# enum, declared apart from StatStreamType. Its single member is the code 1.
    /// </summary>
    public enum StatTimeSeriesType
    {
        HOST_CPU_UTILIZATION_STAT_TIME_SERIES = 1
    }

    /// <summary>
    /// Wraps the int that identifies a statistics stream, as carried back in StatStreamIdReturned.
    /// </summary>
    public class StatStreamId : XDRStruct
    {
        private int value;

        public virtual int getValue() { return value; }
        public virtual void setValue(int value) { this.value = value; }
    }

    /// <summary>
    /// Reply carrying a stream id beside the call's return code. The id starts as an empty
    /// StatStreamId whose value is 0 until a reply is decoded.
    /// </summary>
    public class StatStreamIdReturned : XDRStruct, ReturnCodeType
    {
        private ReturnCode returnCode = new ReturnCode();
        private StatStreamId streamId = new StatStreamId();

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual void setReturnCode(ReturnCode value) { returnCode = value; }
        public virtual StatStreamId getStreamId() { return streamId; }
        public virtual void setStreamId(StatStreamId value) { streamId = value; }
    }

    /// <summary>
    /// Reply to a time-series request: the return code plus the bundle of series, which starts
    /// empty.
    /// </summary>
    public class DiscreteTimeSeriesBundleReturned : XDRStruct, ReturnCodeType
    {
        private ReturnCode returnCode = new ReturnCode();
        private DiscreteTimeSeriesBundle dtsBundle = new DiscreteTimeSeriesBundle();

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual void setReturnCode(ReturnCode value) { returnCode = value; }
        public virtual DiscreteTimeSeriesBundle getDtsBundle() { return dtsBundle; }
        public virtual void setDtsBundle(DiscreteTimeSeriesBundle value) { dtsBundle = value; }
    }

    public class DiscreteTimeSeriesBundle : XDRStruct
    {
        /// <summary>
        /// One entry per series; zero-length on a new instance.
        /// </summary>
        private DiscreteTimeSeries[] dts = new DiscreteTimeSeries[0];

        public virtual DiscreteTimeSeries[] getDts() { return dts; }
        public virtual void setDts(DiscreteTimeSeries[] value) { dts = value; }
    }

    /// <summary>
    /// One series of samples, in percent for CPU utilization.
    /// </summary>
    public class DiscreteTimeSeries : XDRStruct
    {
        /// <summary>
        /// Samples in sequence. For CPU utilization each element is a percentage, e.g. 37 means 37
        /// percent busy. The array's length comes from the decoded reply.
        /// </summary>
        private long[] series = new long[0];

        public virtual long[] getSeries() { return series; }
        public virtual void setSeries(long[] value) { series = value; }
    }

    /// <summary>
    /// Thin volumes given by reference; the list starts empty.
    /// </summary>
    public class ThinVolumeRefList : XDRStruct
    {
        private ThinVolumeRef[] thinRef = new ThinVolumeRef[0];

        public virtual ThinVolumeRef[] getThinRef() { return thinRef; }
        public virtual void setThinRef(ThinVolumeRef[] value) { thinRef = value; }
    }

    /// <summary>
    /// Reply holding a ThinVolumeConsumedCapacity array beside the return code; the array is
    /// zero-length until decoded.
    /// </summary>
    public class ThinVolumeConsumedCapacityReturned : XDRStruct, ReturnCodeType
    {
        private ReturnCode returnCode = new ReturnCode();
        private ThinVolumeConsumedCapacity[] capacity = new ThinVolumeConsumedCapacity[0];

        public virtual ReturnCode getReturnCode() { return returnCode; }
        public virtual void setReturnCode(ReturnCode value) { returnCode = value; }
        public virtual ThinVolumeConsumedCapacity[] getCapacity() { return capacity; }
        public virtual void setCapacity(ThinVolumeConsumedCapacity[] value) { capacity = value; }
    }

    public class ThinVolumeConsumedCapacity : XDRStruct
    {
        /// <summary>
        /// Consumed and provisioned repository capacity as two longs. Their ratio gives the fill
        /// level, e.g. 30 consumed of 120 provisioned is 25 percent.
        /// </summary>
        private long repositoryConsumedCapacity, repositoryProvisionedCapacity;

        public virtual long getRepositoryConsumedCapacity() { return repositoryConsumedCapacity; }
        public virtual void setRepositoryConsumedCapacity(long value) { repositoryConsumedCapacity = value; }
        public virtual long getRepositoryProvisionedCapacity() { return repositoryProvisionedCapacity; }
        public virtual void setRepositoryProvisionedCapacity(long value) { repositoryProvisionedCapacity = value; }
    }

    /// <summary>
    /// The controllers' clock, in seconds since the Unix epoch.
    /// </summary>
    public class ControllerTime : XDRStruct
    {
        /// <summary>
        /// One clock value per controller, so the two can be compared: controllerBTime of 1,000,010
        /// against controllerATime of 1,000,000 puts B 10 seconds ahead.
        /// </summary>
        private long controllerATime, controllerBTime;

        public virtual long getControllerATime() { return controllerATime; }
        public virtual void setControllerATime(long value) { controllerATime = value; }
        public virtual long getControllerBTime() { return controllerBTime; }
        public virtual void setControllerBTime(long value) { controllerBTime = value; }
    }

    /// <summary>
    /// The group a management client record belongs to.
    /// </summary>
    public class MCR_GROUP_ID : XDREnum
    {
        public MCR_GROUP_ID()
        {
        }

        /// <summary>
        /// Passes the group code straight to XDREnum; MCR_GROUP_ID names no codes of its own.
        /// </summary>
        public MCR_GROUP_ID(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A record's id is the pair of group and number, and both parts are needed to name a record.
    /// </summary>
    public class MgmtClientRecordId : XDRStruct
    {
        private MCR_GROUP_ID groupId = new MCR_GROUP_ID();
        private int recordNum;

        public virtual MCR_GROUP_ID getGroupId() { return groupId; }
        public virtual void setGroupId(MCR_GROUP_ID value) { groupId = value; }
        public virtual int getRecordNum() { return recordNum; }
        public virtual void setRecordNum(int value) { recordNum = value; }
    }

    /// <summary>
    /// A record that a management client keeps on the array.
    /// </summary>
    public class MgmtClientRecord : XDRStruct
    {
        private MgmtClientRecordId id = new MgmtClientRecordId();
        /// <summary>
        /// The record's payload as raw bytes. Nothing in this class interprets it, and it starts
        /// zero-length.
        /// </summary>
        private byte[] content = new byte[0];

        public virtual MgmtClientRecordId getId() { return id; }
        public virtual void setId(MgmtClientRecordId value) { id = value; }
        public virtual byte[] getContent() { return content; }
        public virtual void setContent(byte[] value) { content = value; }
    }

    public class MgmtClientRecordWriteDescriptor : XDRStruct
    {
        /// <summary>
        /// Records to write in one call. Each record carries its own id, so one descriptor can hold
        /// records from several groups.
        /// </summary>
        private MgmtClientRecord[] records = new MgmtClientRecord[0];

        public virtual MgmtClientRecord[] getRecords() { return records; }
        public virtual void setRecords(MgmtClientRecord[] value) { records = value; }
    }

    /// <summary>
    /// Asks for the records from one id to another, both included.
    /// </summary>
    public class MgmtClientRecordReadDescriptor : XDRStruct
    {
        /// <summary>
        /// Both ends start as default ids. Setting only rangeBegin leaves rangeEnd at record number
        /// 0 in the default group.
        /// </summary>
        private MgmtClientRecordId rangeBegin = new MgmtClientRecordId();
        private MgmtClientRecordId rangeEnd = new MgmtClientRecordId();

        public virtual MgmtClientRecordId getRangeBegin() { return rangeBegin; }
        public virtual void setRangeBegin(MgmtClientRecordId value) { rangeBegin = value; }
        public virtual MgmtClientRecordId getRangeEnd() { return rangeEnd; }
        public virtual void setRangeEnd(MgmtClientRecordId value) { rangeEnd = value; }
    }

    public class MgmtClientRecordReadResult : XDRStruct
    {
        /// <summary>
        /// Return code of the read. Unlike the *Returned replies in this file, this class does not
        /// implement ReturnCodeType, and it names its getter getRetCode.
        /// </summary>
        private ReturnCode retCode = new ReturnCode();
        /// <summary>
        /// The records the read returned; zero-length on a new instance.
        /// </summary>
        private MgmtClientRecord[] records = new MgmtClientRecord[0];

        public virtual ReturnCode getRetCode() { return retCode; }
        public virtual void setRetCode(ReturnCode value) { retCode = value; }
        public virtual MgmtClientRecord[] getRecords() { return records; }
        public virtual void setRecords(MgmtClientRecord[] value) { records = value; }
    }
}

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// The speed of a drive's or a host's interface.
    /// </summary>
    public class InterfaceSpeed : XDREnum
    {
        /// <summary>
        /// Each constant is a code, not a rate: SPEED_2GBPS is 5 and SPEED_10GBPS is 12. The codes
        /// rise with the speed they name, from 0 for unknown to 15, so comparing two known codes
        /// orders their speeds.
        /// </summary>
        public const int SPEED_UNKNOWN = 0;
        public const int SPEED_10MBPS = 1;
        public const int SPEED_100MBPS = 2;
        public const int SPEED_1GBPS = 3;
        public const int SPEED_1_5GBPS = 4;
        public const int SPEED_2GBPS = 5;
        public const int SPEED_2_5GBPS = 6;
        public const int SPEED_3GBPS = 7;
        public const int SPEED_4GBPS = 8;
        public const int SPEED_5GBPS = 9;
        public const int SPEED_6GBPS = 10;
        public const int SPEED_8GBPS = 11;
        public const int SPEED_10GBPS = 12;
        public const int SPEED_20GBPS = 13;
        public const int SPEED_30GBPS = 14;
        public const int SPEED_60GBPS = 15;
    }

    /// <summary>
    /// Why a drive's failure is predicted.
    /// </summary>
    public class DrivePfaReason : XDREnum
    {
    }

    /// <summary>
    /// Codes 0 to 2 under the names shown, as a plain C# enum declared apart from the
    /// DrivePfaReason XDREnum, which names no codes of its own.
    /// </summary>
    public enum DrivePfaReasonEnum
    {
        unknown = 0,
        impendingFailheDrive = 1,
        impendingFailheController = 2
    }

    /// <summary>
    /// The interface a drive has to the controller.
    /// </summary>
    public class DriveType : XDREnum
    {
    }

    /// <summary>
    /// Codes 0 to 3 as a plain C# enum; the DriveType XDREnum above declares neither constants nor
    /// constructors.
    /// </summary>
    public enum DriveTypeEnum
    {
        DRIVE_TYPE_UNKNOWN = 0,
        DRIVE_TYPE_SCSI = 1,
        DRIVE_TYPE_FIBRE = 2,
        DRIVE_TYPE_SAS = 3
    }
}
