namespace devmgr.shared
{
    /// <summary>
    /// A record that keeps a sequence number in its slot: of the messages sent, or of the major
    /// event log entries reported.
    /// </summary>
    public class ASUPSequenceNumberRecord : ASUPRecord
    {
        private const int CURRENT_VERSION = 1;
        protected internal long m_SequenceNumber;

        public ASUPSequenceNumberRecord()
        {
            m_Version = CURRENT_VERSION;
        }

        public ASUPSequenceNumberRecord(int slotNumber, ASUPClientRecordType asupcrt, long sequenceNumber)
        {
            m_Version = CURRENT_VERSION;
            m_SlotNumber = slotNumber;
            m_RecordType = asupcrt;
            m_SequenceNumber = sequenceNumber;
        }

        public ASUPSequenceNumberRecord(ASUPSequenceNumberRecord asupsnr)
            : this(asupsnr.getSlotNumber(), asupsnr.getRecordType(), asupsnr.getSequenceNumber())
        {
            m_Version = asupsnr.getVersion();
        }

        public virtual long getSequenceNumber()
        {
            return m_SequenceNumber;
        }
    }
}
