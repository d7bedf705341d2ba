/*
 * Abstract base for ASUP records that holds the version, record type and slot number; subclasses
 * assign these protected fields, and the getters here only read them.
 */
using System;
using devmgr;

namespace devmgr.shared {
  public abstract class ASUPRecord : java.lang.Object {
    
    protected internal int m_Version;
    
    protected internal ASUPClientRecordType m_RecordType;
    
    protected internal int m_SlotNumber;
    
    public virtual ASUPClientRecordType getRecordType() {
      return m_RecordType;
    }
    
    public virtual int getSlotNumber() {
      return m_SlotNumber;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ASUPRecord() {
    }
    
    public virtual int getVersion() {
      return m_Version;
    }
  }
}
