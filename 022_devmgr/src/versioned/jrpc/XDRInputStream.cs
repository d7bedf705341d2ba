/*
 * Reads big-endian XDR items from one message through a single cursor that take() advances. Every
 * read is checked against the message size, not the backing array, and take() throws
 * RPCError("GARBAGE_ARGS") before advancing when a read would pass the end.
 */
using System.Text;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// Reads XDR (RFC 4506) items from a message. Reading past its end throws RPCError.
    /// </summary>
    public class XDRInputStream
    {
        private readonly byte[] m_Buffer;
        private readonly int m_Size;
        private int m_Position;

        public XDRInputStream(XDRMessageIOV message)
        {
            m_Buffer = message.getContiguousBuffer();
            // The contiguous buffer can be longer than the message, so this size, not the array
            // length, ends the readable data.
            m_Size = message.getMessageSize();
        }

        public virtual int getPosition()
        {
            return m_Position;
        }

        internal int remaining()
        {
            return m_Size - m_Position;
        }

        public virtual int readInt()
        {
            int at = take(4);
            return (m_Buffer[at] << 24) | (m_Buffer[at + 1] << 16) | (m_Buffer[at + 2] << 8) | m_Buffer[at + 3];
        }

        public virtual long readLong()
        {
            long high = readInt();
            // The uint cast stops the low word from sign-extending: high 0 and low -1 give
            // 4294967295, not -1.
            return (high << 32) | (uint)readInt();
        }

        public virtual bool readBoolean()
        {
            return readInt() != 0;
        }

        public virtual byte[] readFixedOpaque(int length)
        {
            // Padding is consumed too: length 5 takes 8 bytes.
            int at = take(length + (4 - length % 4) % 4);
            byte[] result = new byte[length];
            System.Array.Copy(m_Buffer, at, result, 0, length);
            return result;
        }

        public virtual byte[] readOpaque()
        {
            int length = readInt();
            // Checked before allocating, so a bad length fails without creating a large array.
            if (length < 0 || length > m_Size - m_Position)
            {
                throw new RPCError("GARBAGE_ARGS");
            }
            return readFixedOpaque(length);
        }

        public virtual string readString()
        {
            return Encoding.UTF8.GetString(readOpaque());
        }

        private int take(int count)
        {
            if (m_Position + count > m_Size)
            {
                throw new RPCError("GARBAGE_ARGS");
            }
            int at = m_Position;
            m_Position += count;
            return at;
        }
    }
}
