using System.Text;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// Writes XDR (RFC 4506) items, big-endian and padded to four bytes, into a message.
    /// </summary>
    public class XDROutputStream
    {
        private readonly XDRMessageIOV m_Message = new XDRMessageIOV();
        private int m_Position;

        public virtual XDRMessageIOV getMessage()
        {
            return m_Message;
        }

        public virtual void setPosition(int position)
        {
            m_Position = position;
        }

        public virtual void writeInt(int value)
        {
            writeBytes(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 4);
        }

        public virtual void writeLong(long value)
        {
            writeInt((int)(value >> 32));
            writeInt((int)value);
        }

        public virtual void writeBoolean(bool value)
        {
            writeInt(value ? 1 : 0);
        }

        /// <summary>
        /// Fixed-length opaque data: the bytes, then zero padding.
        /// </summary>
        public virtual void writeFixedOpaque(byte[] value)
        {
            writeBytes(value, value.Length);
        }

        /// <summary>
        /// Variable-length opaque data: the length, then the bytes. Null is written as empty.
        /// </summary>
        public virtual void writeOpaque(byte[] value)
        {
            value = value ?? new byte[0];
            writeInt(value.Length);
            writeFixedOpaque(value);
        }

        public virtual void writeString(string value)
        {
            writeOpaque(Encoding.UTF8.GetBytes(value ?? ""));
        }

        private void writeBytes(byte[] bytes, int count)
        {
            m_Message.write(m_Position, bytes, 0, count);
            m_Position += count;
            int pad = (4 - count % 4) % 4;
            if (pad > 0)
            {
                m_Message.write(m_Position, new byte[pad], 0, pad);
                m_Position += pad;
            }
        }
    }
}
