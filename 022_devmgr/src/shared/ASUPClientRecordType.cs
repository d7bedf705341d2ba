/*
 * Defines the kinds of ASUP client records as a Java-style enum, each constant carrying a record
 * type number. The static initializer builds the constants in ordinal order and stores them in
 * m_Values for values(). It then fills m_IntToRecordTypeMap from values(), so a record type number
 * maps back to its constant. Record numbers equal the ordinals 0 to 6, except ASUP_UNKNOWN, which
 * has ordinal 7 and number -1.
 */
using System;
using IKVM.Attributes;
using devmgr;

namespace devmgr.shared {
  [System.Serializable]
  [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
  [IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Ldevmgr/shared/ASUPClientRecordType;>;")]
  public sealed class ASUPClientRecordType : java.lang.Enum {
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_MESSAGE_SEQUENCE;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_MEL_SEQUENCE;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_RECORD_DESCRIPTOR;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_UNKNOWN;
    
    /// <summary>
    /// Constants in ordinal order; the field declarations above are in a different order, and the
    /// constructor calls set the ordinals.
    /// </summary>
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
    private static ASUPClientRecordType[] m_Values;
    
    /// <summary>
    /// Number given to the constructor, returned by getRecordTypeNumber and used as the key in
    /// m_IntToRecordTypeMap.
    /// </summary>
    private int m_RecordType;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_BASIC;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_EVENT;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_DAILY;
    
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
    public static ASUPClientRecordType ASUP_WEEKLY;
    
    /// <summary>
    /// Record type number to constant, for example 5 → ASUP_DAILY and -1 → ASUP_UNKNOWN, built once
    /// in the static initializer; the numbers are distinct, so no entry replaces another.
    /// </summary>
    [IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;Ldevmgr/shared/ASUPClientRecordType;>;")]
    private static java.util.Map m_IntToRecordTypeMap;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ASUPClientRecordType[] values() {
      // Returns a copy of the array, so callers cannot reorder or replace entries in the shared
      // constants list.
      return (ASUPClientRecordType[])m_Values.Clone();
    }
    
    public int getRecordTypeNumber() {
      return m_RecordType;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.SignatureAttribute("(I)V")]
    private ASUPClientRecordType(string name, int ordinal, int recordType) : base(name, ordinal) {
      this.m_RecordType = recordType;
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Looks a constant up by its exact name, such as "ASUP_BASIC", through java.lang.Enum.valueOf,
    /// which throws for a name that matches no constant.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ASUPClientRecordType valueOf(string str) {
      return (ASUPClientRecordType)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<devmgr.shared.ASUPClientRecordType>.Value, str);
    }
    
    static ASUPClientRecordType() {
      ASUP_RECORD_DESCRIPTOR = new ASUPClientRecordType("ASUP_RECORD_DESCRIPTOR", 0, 0);
      ASUP_MESSAGE_SEQUENCE = new ASUPClientRecordType("ASUP_MESSAGE_SEQUENCE", 1, 1);
      ASUP_MEL_SEQUENCE = new ASUPClientRecordType("ASUP_MEL_SEQUENCE", 2, 2);
      ASUP_BASIC = new ASUPClientRecordType("ASUP_BASIC", 3, 3);
      ASUP_EVENT = new ASUPClientRecordType("ASUP_EVENT", 4, 4);
      ASUP_DAILY = new ASUPClientRecordType("ASUP_DAILY", 5, 5);
      ASUP_WEEKLY = new ASUPClientRecordType("ASUP_WEEKLY", 6, 6);
      ASUP_UNKNOWN = new ASUPClientRecordType("ASUP_UNKNOWN", 7, -1);
      m_Values = new ASUPClientRecordType[]{ASUP_RECORD_DESCRIPTOR, ASUP_MESSAGE_SEQUENCE, ASUP_MEL_SEQUENCE, ASUP_BASIC, ASUP_EVENT, ASUP_DAILY, ASUP_WEEKLY, ASUP_UNKNOWN};
      m_IntToRecordTypeMap = new java.util.HashMap();
      // values() works here only because m_Values is assigned on the line above; the map loop must
      // stay after that assignment.
      ASUPClientRecordType[] recordTypes = ASUPClientRecordType.values();
      int count = recordTypes.Length;
      for (int i = 0; i < count; i++) {
        ASUPClientRecordType recordType = recordTypes[i];
        m_IntToRecordTypeMap.put(java.lang.Integer.valueOf(recordType.m_RecordType), recordType);
      }
    }
  }
}
