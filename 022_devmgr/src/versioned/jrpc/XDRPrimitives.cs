/*
 * Wrap a single int, long or string, or nothing, as an XDRStruct so it can stand as a procedure
 * argument or result; each encodes only its one field, and XDRvoid encodes zero bytes.
 */
namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// The argument or result of a procedure that has none.
    /// </summary>
    public class XDRvoid : XDRStruct
    {
    }

    public class XDRint : XDRStruct
    {
        private int m_Value;

        public virtual int getValue() { return m_Value; }
        public virtual void setValue(int value) { m_Value = value; }
    }

    public class XDRlong : XDRStruct
    {
        private long m_Value;

        public virtual long getValue() { return m_Value; }
        public virtual void setValue(long value) { m_Value = value; }
    }

    public class XDRstring : XDRStruct
    {
        private string m_Value = "";

        public virtual string getValue() { return m_Value; }
        /// <summary>
        /// A null set here is written as an empty string.
        /// </summary>
        public virtual void setValue(string value) { m_Value = value; }
    }
}
