/*
 * Declares data objects for point-in-time images and their scheduling, each a subclass of
 * XDRStruct or XDREnum from devmgr.versioned.jrpc. The structs link to one another through typed
 * ref tokens rather than object references: a PIT carries a PITGroupRef, a PITView holds a PITRef
 * in basePIT, and a PITGroup names its consistency group by PITConsistencyGroupRef. A
 * ScheduleInstance holds its Schedule inline, which nests a time zone, a calendar with weekly and
 * monthly parts that each own a DailySchedule, and a recurrence. Every field is private behind a
 * virtual getter and setter pair, and each setter is a bare assignment with no checks.
 */
using System.Runtime.Serialization;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Point-in-time images (groups, images, views, consistency groups) and the schedules that take them.

    /// <summary>
    /// A point-in-time group: the images of one base volume.
    /// </summary>
    public class PITGroup : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor that passes info and context to the base and reads nothing
        /// from them in this body. C# runs the field initializers below before the base call, so
        /// even a deserialized PITGroup starts with a fresh empty object in every reference field
        /// and 0 or false in the scalars.
        /// </summary>
        protected PITGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Every reference field starts as a new empty object, so on any instance each getter
        /// returns non-null until a caller passes null to a setter. The ref fields hold tokens that
        /// identify objects, not the objects themselves.
        /// </summary>
        private PITGroupRef pitGroupRef = new PITGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private PITGroupStatus status = new PITGroupStatus();
        /// <summary>
        /// Declared as AbstractVolRef, so a VolumeRef, ThinVolumeRef, SnapshotRef or PITViewRef can
        /// be stored here, since each derives from it.
        /// </summary>
        private AbstractVolRef baseVolume = new AbstractVolRef();
        private ConcatVolumeRef repositoryVolume = new ConcatVolumeRef();
        /// <summary>
        /// This flag and consistencyGroupRef below are separate fields; neither setter touches the
        /// other, so they agree only when a caller sets both.
        /// </summary>
        private bool consistencyGroup;
        private PITConsistencyGroupRef consistencyGroupRef = new PITConsistencyGroupRef();
        /// <summary>
        /// Starts at 0 and the setter stores any int unchanged, negatives included.
        /// </summary>
        private int fullWarnThreshold;
        /// <summary>
        /// action, rollbackStatus and rollbackPriority each start as a new enum wrapper whose
        /// constructor sets no value, and their setters replace the whole object.
        /// </summary>
        private PITGroupAction action = new PITGroupAction();
        private PITGroupRollbackStatus rollbackStatus = new PITGroupRollbackStatus();
        private RollbackPriority rollbackPriority = new RollbackPriority();

        /// <summary>
        /// Leaves every field at its initializer value: empty refs, labels and enums, and 0 or
        /// false for the int and bool.
        /// </summary>
        public PITGroup()
        {
        }

        public PITGroup(PITGroup other) : base(other)
        {
        }

        /// <summary>
        /// Getters hand back the stored object itself, not a copy, so changes made through a
        /// returned ref, label or enum show up in this group; setters keep the caller's object the
        /// same way, null included.
        /// </summary>
        public virtual PITGroupRef getPitGroupRef() { return pitGroupRef; }
        public virtual void setPitGroupRef(PITGroupRef value) { pitGroupRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual PITGroupStatus getStatus() { return status; }
        public virtual void setStatus(PITGroupStatus value) { status = value; }
        public virtual AbstractVolRef getBaseVolume() { return baseVolume; }
        public virtual void setBaseVolume(AbstractVolRef value) { baseVolume = value; }
        public virtual ConcatVolumeRef getRepositoryVolume() { return repositoryVolume; }
        public virtual void setRepositoryVolume(ConcatVolumeRef value) { repositoryVolume = value; }
        public virtual bool getConsistencyGroup() { return consistencyGroup; }
        public virtual void setConsistencyGroup(bool value) { consistencyGroup = value; }
        public virtual PITConsistencyGroupRef getConsistencyGroupRef() { return consistencyGroupRef; }
        public virtual void setConsistencyGroupRef(PITConsistencyGroupRef value) { consistencyGroupRef = value; }
        public virtual int getFullWarnThreshold() { return fullWarnThreshold; }
        public virtual void setFullWarnThreshold(int value) { fullWarnThreshold = value; }
        public virtual PITGroupAction getAction() { return action; }
        public virtual void setAction(PITGroupAction value) { action = value; }
        public virtual PITGroupRollbackStatus getRollbackStatus() { return rollbackStatus; }
        public virtual void setRollbackStatus(PITGroupRollbackStatus value) { rollbackStatus = value; }
        public virtual RollbackPriority getRollbackPriority() { return rollbackPriority; }
        public virtual void setRollbackPriority(RollbackPriority value) { rollbackPriority = value; }
    }

    /// <summary>
    /// The state of a point-in-time group.
    /// </summary>
    public class PITGroupStatus : XDREnum
    {

        /// <summary>
        /// Sets no value in this body, leaving it to the XDREnum parameterless constructor.
        /// </summary>
        public PITGroupStatus()
        {
        }

        /// <summary>
        /// Passes the int straight to the base; nothing here limits it to a known status, so any
        /// int is accepted.
        /// </summary>
        public PITGroupStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What a point-in-time group is busy with.
    /// </summary>
    public class PITGroupAction : XDREnum
    {

        public PITGroupAction()
        {
        }

        public PITGroupAction(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The state of a rollback.
    /// </summary>
    public class PITGroupRollbackStatus : XDREnum
    {

        public PITGroupRollbackStatus()
        {
        }

        public PITGroupRollbackStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The priority of a rollback.
    /// </summary>
    public class RollbackPriority : XDREnum
    {

        public RollbackPriority()
        {
        }

        public RollbackPriority(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A point-in-time image.
    /// </summary>
    public class PIT : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor; as with PITGroup, the initializers run first, so pitRef,
        /// pitGroupRef, status and creationMethod are non-null empty objects afterwards, and this
        /// body reads nothing from info.
        /// </summary>
        protected PIT(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private PITRef pitRef = new PITRef();
        /// <summary>
        /// Timestamp as a raw long, 0 until set; no unit or epoch conversion happens in this class.
        /// </summary>
        private long pitTimestamp;
        /// <summary>
        /// The only link from an image to its group is this token; PIT holds no PITGroup object.
        /// </summary>
        private PITGroupRef pitGroupRef = new PITGroupRef();
        private PITStatus status = new PITStatus();
        /// <summary>
        /// A long counter, 0 by default; the class itself never assigns, increments or checks it.
        /// </summary>
        private long pitSequenceNumber;
        private PITCreationMethod creationMethod = new PITCreationMethod();
        private bool isRollbackSource;

        /// <summary>
        /// Leaves every field at its initializer: empty refs and enums, 0 for the timestamp and
        /// sequence number, false for isRollbackSource.
        /// </summary>
        public PIT()
        {
        }

        public PIT(PIT other) : base(other)
        {
        }

        /// <summary>
        /// Accessor pairs for the fields above; each getter returns the live field and each setter
        /// overwrites it with no validation.
        /// </summary>
        public virtual PITRef getPitRef() { return pitRef; }
        public virtual void setPitRef(PITRef value) { pitRef = value; }
        public virtual long getPitTimestamp() { return pitTimestamp; }
        public virtual void setPitTimestamp(long value) { pitTimestamp = value; }
        public virtual PITGroupRef getPitGroupRef() { return pitGroupRef; }
        public virtual void setPitGroupRef(PITGroupRef value) { pitGroupRef = value; }
        public virtual PITStatus getStatus() { return status; }
        public virtual void setStatus(PITStatus value) { status = value; }
        public virtual long getPitSequenceNumber() { return pitSequenceNumber; }
        public virtual void setPitSequenceNumber(long value) { pitSequenceNumber = value; }
        public virtual PITCreationMethod getCreationMethod() { return creationMethod; }
        public virtual void setCreationMethod(PITCreationMethod value) { creationMethod = value; }
        public virtual bool getIsRollbackSource() { return isRollbackSource; }
        public virtual void setIsRollbackSource(bool value) { isRollbackSource = value; }
    }

    /// <summary>
    /// The state of a point-in-time image.
    /// </summary>
    public class PITStatus : XDREnum
    {

        public PITStatus()
        {
        }

        public PITStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// How a point-in-time image was made.
    /// </summary>
    public class PITCreationMethod : XDREnum
    {

        public PITCreationMethod()
        {
        }

        public PITCreationMethod(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A view of a point-in-time image: a volume hosts can read.
    /// </summary>
    public class PITView : XDRStruct
    {
        /// <summary>
        /// PITView, unlike PITGroup and PIT, declares no SerializationInfo constructor. Its
        /// reference fields start as new empty objects, so the getters return non-null until a
        /// setter is given null.
        /// </summary>
        private PITViewRef viewRef = new PITViewRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private PITViewStatus status = new PITViewStatus();
        /// <summary>
        /// basePIT and baseVol are independent fields; nothing here checks that the image in
        /// basePIT belongs to the volume in baseVol.
        /// </summary>
        private PITRef basePIT = new PITRef();
        private AbstractVolRef baseVol = new AbstractVolRef();
        private ConcatVolumeRef repositoryVolume = new ConcatVolumeRef();
        /// <summary>
        /// Same token type as PITConsistencyGroupView.cgViewRef.
        /// </summary>
        private PITConsistencyGroupViewRef consistencyGroupViewRef = new PITConsistencyGroupViewRef();
        private int fullWarnThreshold;
        private bool offline;
        /// <summary>
        /// Capacity as a long, 0 by default; the setter accepts any value.
        /// </summary>
        private long capacity;
        /// <summary>
        /// Starts as a zero-length array rather than null.
        /// </summary>
        private byte[] worldWideName = new byte[0];

        public PITView()
        {
        }

        public PITView(PITView other) : base(other)
        {
        }

        public virtual PITViewRef getViewRef() { return viewRef; }
        public virtual void setViewRef(PITViewRef value) { viewRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual PITViewStatus getStatus() { return status; }
        public virtual void setStatus(PITViewStatus value) { status = value; }
        public virtual PITRef getBasePIT() { return basePIT; }
        public virtual void setBasePIT(PITRef value) { basePIT = value; }
        public virtual AbstractVolRef getBaseVol() { return baseVol; }
        public virtual void setBaseVol(AbstractVolRef value) { baseVol = value; }
        public virtual ConcatVolumeRef getRepositoryVolume() { return repositoryVolume; }
        public virtual void setRepositoryVolume(ConcatVolumeRef value) { repositoryVolume = value; }
        public virtual PITConsistencyGroupViewRef getConsistencyGroupViewRef() { return consistencyGroupViewRef; }
        public virtual void setConsistencyGroupViewRef(PITConsistencyGroupViewRef value) { consistencyGroupViewRef = value; }
        public virtual int getFullWarnThreshold() { return fullWarnThreshold; }
        public virtual void setFullWarnThreshold(int value) { fullWarnThreshold = value; }
        public virtual bool getOffline() { return offline; }
        public virtual void setOffline(bool value) { offline = value; }
        public virtual long getCapacity() { return capacity; }
        public virtual void setCapacity(long value) { capacity = value; }
        /// <summary>
        /// Returns the array itself, so writing into it changes this view's stored bytes; the
        /// setter keeps the caller's array, not a copy.
        /// </summary>
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
    }

    /// <summary>
    /// The state of a point-in-time view.
    /// </summary>
    public class PITViewStatus : XDREnum
    {

        public PITViewStatus()
        {
        }

        public PITViewStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A group of point-in-time groups whose images are taken together.
    /// </summary>
    public class PITConsistencyGroup : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor; field initializers run before the base call, so cgRef,
        /// label and repFullPolicy are empty objects afterwards and autoDeleteLimit is 0.
        /// </summary>
        protected PITConsistencyGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Shares its type with PITGroup.consistencyGroupRef and PITConsistencyGroupView.groupRef,
        /// so a token read from here can be stored in either.
        /// </summary>
        private PITConsistencyGroupRef cgRef = new PITConsistencyGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        /// <summary>
        /// Stored as given; 0 by default and not range-checked.
        /// </summary>
        private int autoDeleteLimit;
        private PITRepositoryFullPolicy repFullPolicy = new PITRepositoryFullPolicy();

        public PITConsistencyGroup()
        {
        }

        public PITConsistencyGroup(PITConsistencyGroup other) : base(other)
        {
        }

        public virtual PITConsistencyGroupRef getCgRef() { return cgRef; }
        public virtual void setCgRef(PITConsistencyGroupRef value) { cgRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual int getAutoDeleteLimit() { return autoDeleteLimit; }
        public virtual void setAutoDeleteLimit(int value) { autoDeleteLimit = value; }
        public virtual PITRepositoryFullPolicy getRepFullPolicy() { return repFullPolicy; }
        public virtual void setRepFullPolicy(PITRepositoryFullPolicy value) { repFullPolicy = value; }
    }

    /// <summary>
    /// What happens when a point-in-time repository is full.
    /// </summary>
    public class PITRepositoryFullPolicy : XDREnum
    {

        public PITRepositoryFullPolicy()
        {
        }

        /// <summary>
        /// Any int passes to the base; nothing here maps it to a named policy.
        /// </summary>
        public PITRepositoryFullPolicy(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The views of one consistency group's images.
    /// </summary>
    public class PITConsistencyGroupView : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor; initializers run first, so all three reference fields are
        /// non-null and viewTime is 0 afterwards.
        /// </summary>
        protected PITConsistencyGroupView(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private PITConsistencyGroupViewRef cgViewRef = new PITConsistencyGroupViewRef();
        /// <summary>
        /// A raw long time, 0 until set.
        /// </summary>
        private long viewTime;
        /// <summary>
        /// Same type as PITConsistencyGroup.cgRef.
        /// </summary>
        private PITConsistencyGroupRef groupRef = new PITConsistencyGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();

        public PITConsistencyGroupView()
        {
        }

        public PITConsistencyGroupView(PITConsistencyGroupView other) : base(other)
        {
        }

        public virtual PITConsistencyGroupViewRef getCgViewRef() { return cgViewRef; }
        public virtual void setCgViewRef(PITConsistencyGroupViewRef value) { cgViewRef = value; }
        public virtual long getViewTime() { return viewTime; }
        public virtual void setViewTime(long value) { viewTime = value; }
        public virtual PITConsistencyGroupRef getGroupRef() { return groupRef; }
        public virtual void setGroupRef(PITConsistencyGroupRef value) { groupRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
    }

    /// <summary>
    /// The array's defaults for new objects.
    /// </summary>
    public class SystemAttributeDefaults : XDRStruct
    {
        /// <summary>
        /// The only field; SystemAttributeDefaults has no copy or deserialization constructor, just
        /// the parameterless one.
        /// </summary>
        private PITGroupsDefaultAttributes pitGroupsDefaultAttributes = new PITGroupsDefaultAttributes();

        public SystemAttributeDefaults()
        {
        }

        public virtual PITGroupsDefaultAttributes getPitGroupsDefaultAttributes() { return pitGroupsDefaultAttributes; }
        public virtual void setPitGroupsDefaultAttributes(PITGroupsDefaultAttributes value) { pitGroupsDefaultAttributes = value; }
    }

    /// <summary>
    /// The array's defaults for point-in-time groups and their repositories.
    /// </summary>
    public class PITGroupsDefaultAttributes : XDRStruct
    {
        /// <summary>
        /// All six start at 0; the percent fields and counts are ints, the two capacity fields are
        /// longs, and no setter checks a range or compares one field with another.
        /// </summary>
        private int maxPITGroupRepositoryCapacityAsPercentOfBaseCapacity;
        private int maxPITViewRepositoryCapacityAsPercentOfBaseCapacity;
        private long minimumRepositoryCapacityInBytes;
        private long minimumConcatVolumeCapacityExpansion;
        private int maxViewsPerPIT;
        private int defaultRepositoryUtilizationWarningThreshold;

        public PITGroupsDefaultAttributes()
        {
        }

        public virtual int getMaxPITGroupRepositoryCapacityAsPercentOfBaseCapacity() { return maxPITGroupRepositoryCapacityAsPercentOfBaseCapacity; }
        public virtual void setMaxPITGroupRepositoryCapacityAsPercentOfBaseCapacity(int value) { maxPITGroupRepositoryCapacityAsPercentOfBaseCapacity = value; }
        public virtual int getMaxPITViewRepositoryCapacityAsPercentOfBaseCapacity() { return maxPITViewRepositoryCapacityAsPercentOfBaseCapacity; }
        public virtual void setMaxPITViewRepositoryCapacityAsPercentOfBaseCapacity(int value) { maxPITViewRepositoryCapacityAsPercentOfBaseCapacity = value; }
        public virtual long getMinimumRepositoryCapacityInBytes() { return minimumRepositoryCapacityInBytes; }
        public virtual void setMinimumRepositoryCapacityInBytes(long value) { minimumRepositoryCapacityInBytes = value; }
        public virtual long getMinimumConcatVolumeCapacityExpansion() { return minimumConcatVolumeCapacityExpansion; }
        public virtual void setMinimumConcatVolumeCapacityExpansion(long value) { minimumConcatVolumeCapacityExpansion = value; }
        public virtual int getMaxViewsPerPIT() { return maxViewsPerPIT; }
        public virtual void setMaxViewsPerPIT(int value) { maxViewsPerPIT = value; }
        public virtual int getDefaultRepositoryUtilizationWarningThreshold() { return defaultRepositoryUtilizationWarningThreshold; }
        public virtual void setDefaultRepositoryUtilizationWarningThreshold(int value) { defaultRepositoryUtilizationWarningThreshold = value; }
    }

    /// <summary>
    /// A scheduled job, such as taking point-in-time images.
    /// </summary>
    public class ScheduleInstance : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor; field initializers run before the base call, so the four
        /// reference fields are fresh empty objects and the four times are 0 afterwards.
        /// </summary>
        protected ScheduleInstance(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ScheduleRef schedRef = new ScheduleRef();
        /// <summary>
        /// Declared as the base SYMbolRef, so any typed ref, such as a PITGroupRef or
        /// PITConsistencyGroupRef, can be stored as the job's target.
        /// </summary>
        private SYMbolRef targetObject = new SYMbolRef();
        /// <summary>
        /// Holds the Schedule object inline rather than a token, so the timing tree travels with
        /// the instance; the getter returns that same object, so edits to it change this instance.
        /// </summary>
        private Schedule schedule = new Schedule();
        private ScheduleStatus scheduleStatus = new ScheduleStatus();
        /// <summary>
        /// Four raw long times, each 0 until set; the class never derives nextRunTime from
        /// lastRunTime or the schedule.
        /// </summary>
        private long creationTime;
        private long lastRunTime;
        private long nextRunTime;
        private long stopTime;

        public ScheduleInstance()
        {
        }

        public ScheduleInstance(ScheduleInstance other) : base(other)
        {
        }

        public virtual ScheduleRef getSchedRef() { return schedRef; }
        public virtual void setSchedRef(ScheduleRef value) { schedRef = value; }
        public virtual SYMbolRef getTargetObject() { return targetObject; }
        public virtual void setTargetObject(SYMbolRef value) { targetObject = value; }
        public virtual Schedule getSchedule() { return schedule; }
        public virtual void setSchedule(Schedule value) { schedule = value; }
        public virtual ScheduleStatus getScheduleStatus() { return scheduleStatus; }
        public virtual void setScheduleStatus(ScheduleStatus value) { scheduleStatus = value; }
        public virtual long getCreationTime() { return creationTime; }
        public virtual void setCreationTime(long value) { creationTime = value; }
        public virtual long getLastRunTime() { return lastRunTime; }
        public virtual void setLastRunTime(long value) { lastRunTime = value; }
        public virtual long getNextRunTime() { return nextRunTime; }
        public virtual void setNextRunTime(long value) { nextRunTime = value; }
        public virtual long getStopTime() { return stopTime; }
        public virtual void setStopTime(long value) { stopTime = value; }
    }

    /// <summary>
    /// The state of a schedule.
    /// </summary>
    public class ScheduleStatus : XDREnum
    {

        public ScheduleStatus()
        {
        }

        /// <summary>
        /// Stores the given int through the base with no range check.
        /// </summary>
        public ScheduleStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// When a scheduled job runs.
    /// </summary>
    public class Schedule : XDRStruct
    {
        /// <summary>
        /// startDate is a raw long, 0 by default; the time zone, calendar and recurrence are
        /// separate objects, each created empty with the Schedule.
        /// </summary>
        private long startDate;
        private TimeZoneDescription timezone = new TimeZoneDescription();
        private ScheduleCalendar calendar = new ScheduleCalendar();
        private ScheduleRecurrence recurrence = new ScheduleRecurrence();

        public Schedule()
        {
        }

        public virtual long getStartDate() { return startDate; }
        public virtual void setStartDate(long value) { startDate = value; }
        public virtual TimeZoneDescription getTimezone() { return timezone; }
        public virtual void setTimezone(TimeZoneDescription value) { timezone = value; }
        public virtual ScheduleCalendar getCalendar() { return calendar; }
        public virtual void setCalendar(ScheduleCalendar value) { calendar = value; }
        public virtual ScheduleRecurrence getRecurrence() { return recurrence; }
        public virtual void setRecurrence(ScheduleRecurrence value) { recurrence = value; }
    }

    /// <summary>
    /// A time zone, as its offset from UTC.
    /// </summary>
    public class TimeZoneDescription : XDRStruct
    {
        /// <summary>
        /// Offset as an int, 0 by default; the setter stores negative values unchanged, and the
        /// class does no conversion.
        /// </summary>
        private int tzOffset;

        public TimeZoneDescription()
        {
        }

        public virtual int getTzOffset() { return tzOffset; }
        public virtual void setTzOffset(int value) { tzOffset = value; }
    }

    /// <summary>
    /// The days a scheduled job runs on.
    /// </summary>
    public class ScheduleCalendar : XDRStruct
    {
        /// <summary>
        /// Both the weekly and monthly parts always exist as objects; setting scheduleMethod leaves
        /// weekly and monthlyByDate untouched.
        /// </summary>
        private ScheduleMethod scheduleMethod = new ScheduleMethod();
        private WeeklySchedule weekly = new WeeklySchedule();
        private MonthlyByDateSchedule monthlyByDate = new MonthlyByDateSchedule();

        public ScheduleCalendar()
        {
        }

        public virtual ScheduleMethod getScheduleMethod() { return scheduleMethod; }
        public virtual void setScheduleMethod(ScheduleMethod value) { scheduleMethod = value; }
        public virtual WeeklySchedule getWeekly() { return weekly; }
        public virtual void setWeekly(WeeklySchedule value) { weekly = value; }
        public virtual MonthlyByDateSchedule getMonthlyByDate() { return monthlyByDate; }
        public virtual void setMonthlyByDate(MonthlyByDateSchedule value) { monthlyByDate = value; }
    }

    /// <summary>
    /// Whether a job runs daily, weekly or monthly.
    /// </summary>
    public class ScheduleMethod : XDREnum
    {

        public ScheduleMethod()
        {
        }

        /// <summary>
        /// Accepts any int; this class does not tie it to the weekly or monthly part of
        /// ScheduleCalendar.
        /// </summary>
        public ScheduleMethod(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The days of the week a job runs on (bit 0 is Sunday), and the times of day.
    /// </summary>
    public class WeeklySchedule : XDRStruct
    {
        /// <summary>
        /// Plain int, 0 by default, stored as given; the class applies no mask.
        /// </summary>
        private int daysOfWeek;
        /// <summary>
        /// WeeklySchedule and MonthlyByDateSchedule each create their own DailySchedule, so
        /// changing one leaves the other as it was.
        /// </summary>
        private DailySchedule dailySchedule = new DailySchedule();

        public WeeklySchedule()
        {
        }

        public virtual int getDaysOfWeek() { return daysOfWeek; }
        public virtual void setDaysOfWeek(int value) { daysOfWeek = value; }
        public virtual DailySchedule getDailySchedule() { return dailySchedule; }
        public virtual void setDailySchedule(DailySchedule value) { dailySchedule = value; }
    }

    /// <summary>
    /// The times of day a job runs on the days of the month it runs.
    /// </summary>
    public class MonthlyByDateSchedule : XDRStruct
    {
        /// <summary>
        /// The only field: this class stores the times of day but has no field for which dates.
        /// </summary>
        private DailySchedule dailySchedule = new DailySchedule();

        public MonthlyByDateSchedule()
        {
        }

        public virtual DailySchedule getDailySchedule() { return dailySchedule; }
        public virtual void setDailySchedule(DailySchedule value) { dailySchedule = value; }
    }

    /// <summary>
    /// The times of day a job runs: from a start time, a number of times, some minutes apart.
    /// </summary>
    public class DailySchedule : XDRStruct
    {
        /// <summary>
        /// Three ints, each 0 by default and stored without checks; the class computes no run times
        /// from them.
        /// </summary>
        private int timeOfDay;
        private int everyNMinutes;
        private int timesPerDay;

        public DailySchedule()
        {
        }

        public virtual int getTimeOfDay() { return timeOfDay; }
        public virtual void setTimeOfDay(int value) { timeOfDay = value; }
        public virtual int getEveryNMinutes() { return everyNMinutes; }
        public virtual void setEveryNMinutes(int value) { everyNMinutes = value; }
        public virtual int getTimesPerDay() { return timesPerDay; }
        public virtual void setTimesPerDay(int value) { timesPerDay = value; }
    }

    /// <summary>
    /// How long a schedule repeats.
    /// </summary>
    public class ScheduleRecurrence : XDRStruct
    {
        /// <summary>
        /// recurrenceEndDate is kept whatever recurrenceType holds; 0 until set.
        /// </summary>
        private RecurrenceType recurrenceType = new RecurrenceType();
        private long recurrenceEndDate;

        public ScheduleRecurrence()
        {
        }

        public virtual RecurrenceType getRecurrenceType() { return recurrenceType; }
        public virtual void setRecurrenceType(RecurrenceType value) { recurrenceType = value; }
        public virtual long getRecurrenceEndDate() { return recurrenceEndDate; }
        public virtual void setRecurrenceEndDate(long value) { recurrenceEndDate = value; }
    }

    /// <summary>
    /// Whether a schedule repeats forever or until a date.
    /// </summary>
    public class RecurrenceType : XDREnum
    {

        public RecurrenceType()
        {
        }

        /// <summary>
        /// Passes any int to the base unchecked, like the other enum wrappers here.
        /// </summary>
        public RecurrenceType(int value) : base(value)
        {
        }
    }
}
