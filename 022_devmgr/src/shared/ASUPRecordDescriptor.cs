/*
 * Describes the slot layout of the ASUP records. There are 25 slots: slot 0 for this descriptor, 1
 * for the ASUP sequence, 2 for the MEL sequence and 3 for basic, followed by 10 event, 7 daily and
 * 4 weekly slots. getInstance lazily builds one shared instance from the constants. The setters
 * change that shared instance in place, so every holder sees the change. The protected copy
 * constructor builds an independent instance from any descriptor's getters.
 */
using IKVM.Attributes;
using devmgr;

namespace devmgr.shared {
  public class ASUPRecordDescriptor : ASUPRecord {
    
    public const int ASUP_RECORD_DESCRIPTOR_SLOT = 0;
    
    private const int CURRENT_VERSION = 1;
    
    private const int NUMBER_OF_RECORDS = 25;
    
    private const int ASUP_SEQUENCE_RECORD_SLOT = 1;
    
    private const int MEL_SEQUENCE_RECORD_SLOT = 2;
    
    private const int BASIC_RECORD_SLOT = 3;
    
    /// <summary>
    /// Example: event slots run 4 to 13 (4 + 10 = 14), daily 14 to 20 (14 + 7 = 21) and weekly 21
    /// to 24 (21 + 4 = 25), which fills exactly NUMBER_OF_RECORDS slots.
    /// </summary>
    private const int EVENT_RECORD_START_SLOT = 4;
    
    private const int DAILY_RECORD_START_SLOT = 14;
    
    private const int WEEKLY_RECORD_START_SLOT = 21;
    
    private const int NUMBER_OF_EVENT_RECORDS = 10;
    
    private const int NUMBER_OF_DAILY_RECORDS = 7;
    
    private const int NUMBER_OF_WEEKLY_RECORDS = 4;
    
    /// <summary>
    /// Per-instance layout, filled from the constants by getInstance or from another descriptor by
    /// the copy constructor; the setters store values as given.
    /// </summary>
    private int m_NumberOfRecords;
    
    private int m_NumberOfEventRecords;
    
    private int m_NumberOfDailyRecords;
    
    private int m_NumberOfWeeklyRecords;
    
    private int m_EventRecordStartSlot;
    
    private int m_DailyRecordStartSlot;
    
    private int m_WeeklyRecordStartSlot;
    
    private int m_BasicRecordSlot;
    
    private int m_MELSequenceRecordSlot;
    
    private int m_ASUPSequenceRecordSlot;
    
    /// <summary>
    /// Shared instance returned by getInstance; it stays null until the first call.
    /// </summary>
    private static ASUPRecordDescriptor m_AsupRecordDescriptor;
    
    public virtual int getASUPSequenceRecordSlot() {
      return m_ASUPSequenceRecordSlot;
    }
    
    public virtual int getMELSequenceRecordSlot() {
      return m_MELSequenceRecordSlot;
    }
    
    public virtual int getNumberOfRecords() {
      return m_NumberOfRecords;
    }
    
    public virtual int getNumberOfEventRecords() {
      return m_NumberOfEventRecords;
    }
    
    public virtual int getNumberOfDailyRecords() {
      return m_NumberOfDailyRecords;
    }
    
    public virtual int getNumberOfWeeklyRecords() {
      return m_NumberOfWeeklyRecords;
    }
    
    public virtual int getEventRecordStartSlot() {
      return m_EventRecordStartSlot;
    }
    
    public virtual int getDailyRecordStartSlot() {
      return m_DailyRecordStartSlot;
    }
    
    public virtual int getWeeklyRecordStartSlot() {
      return m_WeeklyRecordStartSlot;
    }
    
    public virtual int getBasicRecordSlot() {
      return m_BasicRecordSlot;
    }
    
    /// <summary>
    /// Version is fixed at 1, the value of CURRENT_VERSION; every other field comes from the
    /// arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private ASUPRecordDescriptor(int slotNumber, ASUPClientRecordType asupcrt, int numberOfRecords, int numberOfEventRecords, int numberOfDailyRecords, int numberOfWeeklyRecords, int eventRecordStartSlot, int dailyRecordStartSlot, int weeklyRecordStartSlot, int basicRecordSlot, int melSequenceRecordSlot, int asupSequenceRecordSlot) {
      this.m_Version = 1;
      this.m_SlotNumber = slotNumber;
      this.m_RecordType = asupcrt;
      this.m_NumberOfRecords = numberOfRecords;
      this.m_NumberOfEventRecords = numberOfEventRecords;
      this.m_NumberOfDailyRecords = numberOfDailyRecords;
      this.m_NumberOfWeeklyRecords = numberOfWeeklyRecords;
      this.m_EventRecordStartSlot = eventRecordStartSlot;
      this.m_DailyRecordStartSlot = dailyRecordStartSlot;
      this.m_WeeklyRecordStartSlot = weeklyRecordStartSlot;
      this.m_BasicRecordSlot = basicRecordSlot;
      this.m_MELSequenceRecordSlot = melSequenceRecordSlot;
      this.m_ASUPSequenceRecordSlot = asupSequenceRecordSlot;
    }
    
    /// <summary>
    /// Copies through the getters, so a subclass that overrides a getter changes what is copied;
    /// afterwards the copy changes independently of the source.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal ASUPRecordDescriptor(ASUPRecordDescriptor asuprd) {
      this.m_Version = asuprd.getVersion();
      this.m_SlotNumber = asuprd.getSlotNumber();
      this.m_RecordType = asuprd.getRecordType();
      this.m_NumberOfRecords = asuprd.getNumberOfRecords();
      this.m_NumberOfEventRecords = asuprd.getNumberOfEventRecords();
      this.m_NumberOfDailyRecords = asuprd.getNumberOfDailyRecords();
      this.m_NumberOfWeeklyRecords = asuprd.getNumberOfWeeklyRecords();
      this.m_EventRecordStartSlot = asuprd.getEventRecordStartSlot();
      this.m_DailyRecordStartSlot = asuprd.getDailyRecordStartSlot();
      this.m_WeeklyRecordStartSlot = asuprd.getWeeklyRecordStartSlot();
      this.m_BasicRecordSlot = asuprd.getBasicRecordSlot();
      this.m_MELSequenceRecordSlot = asuprd.getMELSequenceRecordSlot();
      this.m_ASUPSequenceRecordSlot = asuprd.getASUPSequenceRecordSlot();
    }
    
    /// <summary>
    /// Locks on the class object, the same lock a synchronized static method takes, so concurrent
    /// first calls create only one instance. Slot 0 and ASUP_RECORD_DESCRIPTOR describe the
    /// descriptor's own record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
    public static ASUPRecordDescriptor getInstance() {
      lock (ikvm.@internal.ClassLiteral<devmgr.shared.ASUPRecordDescriptor>.Value) {
        if (null == m_AsupRecordDescriptor) {
          m_AsupRecordDescriptor = new ASUPRecordDescriptor(0, ASUPClientRecordType.ASUP_RECORD_DESCRIPTOR, NUMBER_OF_RECORDS, NUMBER_OF_EVENT_RECORDS, NUMBER_OF_DAILY_RECORDS, NUMBER_OF_WEEKLY_RECORDS, EVENT_RECORD_START_SLOT, DAILY_RECORD_START_SLOT, WEEKLY_RECORD_START_SLOT, BASIC_RECORD_SLOT, MEL_SEQUENCE_RECORD_SLOT, ASUP_SEQUENCE_RECORD_SLOT);
        }
        return m_AsupRecordDescriptor;
      }
    }
    
    public virtual void setASUPSequenceRecordSlot(int value) {
      m_ASUPSequenceRecordSlot = value;
    }
    
    /// <summary>
    /// These setters change whatever instance they are called on; on the object from getInstance,
    /// the change applies to every caller.
    /// </summary>
    public virtual void setSlotNumber(int value) {
      m_SlotNumber = value;
    }
    
    public virtual void setRecordType(ASUPClientRecordType asupcrt) {
      m_RecordType = asupcrt;
    }
    
    public virtual void setVersion(int value) {
      m_Version = value;
    }
    
    public virtual void setNumberOfRecords(int value) {
      m_NumberOfRecords = value;
    }
    
    public virtual void setNumberOfEventRecords(int value) {
      m_NumberOfEventRecords = value;
    }
    
    public virtual void setNumberOfDailyRecords(int value) {
      m_NumberOfDailyRecords = value;
    }
    
    public virtual void setNumberOfWeeklyRecords(int value) {
      m_NumberOfWeeklyRecords = value;
    }
    
    public virtual void setEventRecordStartSlot(int value) {
      m_EventRecordStartSlot = value;
    }
    
    public virtual void setDailyRecordStartSlot(int value) {
      m_DailyRecordStartSlot = value;
    }
    
    public virtual void setWeeklyRecordStartSlot(int value) {
      m_WeeklyRecordStartSlot = value;
    }
    
    public virtual void setBasicRecordSlot(int value) {
      m_BasicRecordSlot = value;
    }
    
    public virtual void setMELSequenceRecordSlot(int value) {
      m_MELSequenceRecordSlot = value;
    }
  }
}
