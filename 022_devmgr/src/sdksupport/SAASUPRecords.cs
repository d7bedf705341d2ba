/*
 * Gives two shared record types their XDR form, for exchange with an array. Each class is built
 * from its base record and writes or reads its fields as big XDR integers and a long in one fixed
 * order. The stream carries no field names, so decode must read in exactly the order encode
 * writes. The descriptor also keeps one lazily built default instance, guarded by a lock on its
 * type.
 */
using devmgr.shared;
using devmgr.versioned.jrpc;

namespace devmgr.sdksupport
{
    /// <summary>
    /// The record descriptor as an array's management client record holds it: its version,
    /// slot, then the counts and slots it describes.
    /// </summary>
    public class SAASUPRecordDescriptor : ASUPRecordDescriptor, XDRType
    {
        /// <summary>
        /// Built on the first getInstance call and then kept, so every caller shares the same
        /// object.
        /// </summary>
        private static SAASUPRecordDescriptor m_Instance;

        public SAASUPRecordDescriptor(ASUPRecordDescriptor asuprd) : base(asuprd)
        {
        }

        /// <summary>
        /// The default descriptor, in the form that goes to the array.
        /// </summary>
        public static new SAASUPRecordDescriptor getInstance()
        {
            // Locking on the type makes the null check and the creation one step, so two threads
            // cannot each build an instance.
            lock (typeof(SAASUPRecordDescriptor))
            {
                return m_Instance ?? (m_Instance = new SAASUPRecordDescriptor(ASUPRecordDescriptor.getInstance()));
            }
        }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            // Twelve ints of four bytes each, 48 bytes in all. This order is the wire layout and
            // must match xdrDecode step for step; the record type is not written.
            foreach (int value in new[] { getVersion(), getSlotNumber(), getNumberOfRecords(), getNumberOfEventRecords(),
                getNumberOfDailyRecords(), getNumberOfWeeklyRecords(), getEventRecordStartSlot(), getDailyRecordStartSlot(),
                getWeeklyRecordStartSlot(), getBasicRecordSlot(), getMELSequenceRecordSlot(), getASUPSequenceRecordSlot() })
            {
                xdros.writeInt(value);
            }
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            // The record type is not on the wire, so it is set here to the descriptor kind before
            // the fields are read.
            setRecordType(ASUPClientRecordType.ASUP_RECORD_DESCRIPTOR);
            setVersion(xdris.readInt());
            setSlotNumber(xdris.readInt());
            setNumberOfRecords(xdris.readInt());
            setNumberOfEventRecords(xdris.readInt());
            setNumberOfDailyRecords(xdris.readInt());
            setNumberOfWeeklyRecords(xdris.readInt());
            setEventRecordStartSlot(xdris.readInt());
            setDailyRecordStartSlot(xdris.readInt());
            setWeeklyRecordStartSlot(xdris.readInt());
            setBasicRecordSlot(xdris.readInt());
            setMELSequenceRecordSlot(xdris.readInt());
            setASUPSequenceRecordSlot(xdris.readInt());
        }
    }

    /// <summary>
    /// A sequence number record as the array holds it: version, slot, sequence number.
    /// </summary>
    public class SAASUPSequenceNumberRecord : ASUPSequenceNumberRecord, XDRType
    {
        public SAASUPSequenceNumberRecord()
        {
        }

        public SAASUPSequenceNumberRecord(int slot, ASUPClientRecordType recordType, long sequenceNumber)
            : base(slot, recordType, sequenceNumber)
        {
        }

        /// <summary>
        /// Takes slot, type, sequence number and also the version of the given record, through the
        /// base copy constructor.
        /// </summary>
        public SAASUPSequenceNumberRecord(ASUPSequenceNumberRecord record) : base(record)
        {
        }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            // Version and slot as 4-byte ints, then the sequence number as an 8-byte long: 16
            // bytes. The record type is not encoded.
            xdros.writeInt(m_Version);
            xdros.writeInt(m_SlotNumber);
            xdros.writeLong(m_SequenceNumber);
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            // Reads in the order xdrEncode writes. The record type is not read and stays as the
            // constructor left it.
            m_Version = xdris.readInt();
            m_SlotNumber = xdris.readInt();
            m_SequenceNumber = xdris.readLong();
        }
    }
}
