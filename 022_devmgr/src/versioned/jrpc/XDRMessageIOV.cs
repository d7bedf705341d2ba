using System;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// One XDR message held as a growable byte buffer.
    /// </summary>
    public class XDRMessageIOV
    {
        private byte[] m_Buffer = new byte[256];
        private int m_Size;

        public XDRMessageIOV()
        {
        }

        public XDRMessageIOV(byte[] buffer)
        {
            addFullBuffer(buffer);
        }

        public virtual int getMessageSize()
        {
            return m_Size;
        }

        /// <summary>
        /// The backing array; it can be longer than the message.
        /// </summary>
        public virtual byte[] getContiguousBuffer()
        {
            return m_Buffer;
        }

        public virtual void addFullBuffer(byte[] buffer)
        {
            write(m_Size, buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Copies the message into the start of the given array.
        /// </summary>
        public virtual void copyData(byte[] destination)
        {
            Array.Copy(m_Buffer, destination, m_Size);
        }

        internal void write(int position, byte[] source, int offset, int count)
        {
            if (position + count > m_Buffer.Length)
            {
                Array.Resize(ref m_Buffer, Math.Max(m_Buffer.Length * 2, position + count));
            }
            Array.Copy(source, offset, m_Buffer, position, count);
            m_Size = Math.Max(m_Size, position + count);
        }

        internal byte[] ToArray()
        {
            byte[] result = new byte[m_Size];
            Array.Copy(m_Buffer, result, m_Size);
            return result;
        }
    }
}
