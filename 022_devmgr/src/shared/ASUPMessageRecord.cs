/*
 * Holds one message record: the slot number, record type and version kept in ASUPRecord fields,
 * plus a task phase, a generated-on timestamp string, a numeric timestamp, an operation state and
 * a host name. A record is built empty, from field values (stamped with version 1), or by copying
 * another record through its getters. Setters then change any field in place.
 */
namespace devmgr.shared
{
    public class ASUPMessageRecord : ASUPRecord
    {
        /// <summary>
        /// LOADING and COMPLETE reuse 0 and 1, the same numbers as IN_PROGRESS and SUCCESS, so a
        /// stored int alone does not show which of the two sets it came from.
        /// </summary>
        public const int LOADING = 0;
        public const int COMPLETE = 1;
        public const int IN_PROGRESS = 0;
        public const int SUCCESS = 1;
        public const int FAILED = 2;
        /// <summary>
        /// Written into m_Version only by the field-wise constructor; the copy constructor keeps
        /// the source's version, and setVersion can overwrite it later.
        /// </summary>
        private const int CURRENT_VERSION = 1;
        private int m_TaskPhase;
        private string m_GeneratedOnTimeStamp;
        private long m_TimeStamp;
        private int m_OperationState;
        private string m_HostName;

        public virtual int getTaskPhase()
        {
            return m_TaskPhase;
        }

        public virtual string getGeneratedOnTimeStamp()
        {
            return m_GeneratedOnTimeStamp;
        }

        public virtual long getTimeStamp()
        {
            return m_TimeStamp;
        }

        public virtual int getOperationState()
        {
            return m_OperationState;
        }

        public virtual string getHostName()
        {
            return m_HostName;
        }

        /// <summary>
        /// Leaves every field at its default: numbers 0, strings and record type null.
        /// </summary>
        public ASUPMessageRecord()
        {
        }

        /// <summary>
        /// Arguments in order: slot number, record type, task phase, generated-on string, numeric
        /// timestamp, operation state, host name.
        /// </summary>
        public ASUPMessageRecord(int i1, ASUPClientRecordType asupcrt, int i2,
                                 string str1, long l, int i3, string str2)
        {
            m_Version = CURRENT_VERSION;
            m_SlotNumber = i1;
            m_RecordType = asupcrt;
            m_TaskPhase = i2;
            m_GeneratedOnTimeStamp = str1;
            m_TimeStamp = l;
            m_OperationState = i3;
            m_HostName = str2;
        }

        /// <summary>
        /// Copies field by field through the source's getters, so a null source throws
        /// NullReferenceException; the string and record-type references are shared, not cloned.
        /// </summary>
        public ASUPMessageRecord(ASUPMessageRecord asupmr)
        {
            m_Version = asupmr.getVersion();
            m_SlotNumber = asupmr.getSlotNumber();
            m_RecordType = asupmr.getRecordType();
            m_TaskPhase = asupmr.getTaskPhase();
            m_GeneratedOnTimeStamp = asupmr.getGeneratedOnTimeStamp();
            m_TimeStamp = asupmr.getTimeStamp();
            m_OperationState = asupmr.getOperationState();
            m_HostName = asupmr.getHostName();
        }

        public virtual void setVersion(int i)
        {
            m_Version = i;
        }

        public virtual void setRecordType(ASUPClientRecordType asupcrt)
        {
            m_RecordType = asupcrt;
        }

        public virtual void setTaskPhase(int i)
        {
            m_TaskPhase = i;
        }

        public virtual void setGeneratedOnTimeStamp(string str)
        {
            m_GeneratedOnTimeStamp = str;
        }

        public virtual void setTimeStamp(long l)
        {
            m_TimeStamp = l;
        }

        public virtual void setOperationState(int i)
        {
            m_OperationState = i;
        }

        public virtual void setHostName(string str)
        {
            m_HostName = str;
        }

        public virtual void setSlotNumber(int i)
        {
            m_SlotNumber = i;
        }
    }
}
