/*
 * Carries already encoded RPC requests and replies over one socket, which is opened lazily and
 * then reused. The constructor connects at once. After a socket error the socket is closed, and
 * the next transact reconnects. Over TCP, each request goes out as a single last fragment behind a
 * 4-byte record mark, and reply fragments are read and joined until one carries the last-fragment
 * bit. Over UDP, the request is one datagram and the reply is one datagram.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// ONC RPC client to one server address: over TCP with record marking (RFC 5531 §11), or
    /// over UDP with one datagram each way. The connection opens when the client is made, so an
    /// unreachable server shows at once.
    /// </summary>
    public class RPCClient : RPCClientGeneric
    {
        /// <summary>
        /// The high bit of the record mark; the low 31 bits hold the fragment length. A 100-byte
        /// message gets the mark 0x80000064.
        /// </summary>
        private const int LAST_FRAGMENT = unchecked((int)0x80000000);

        private readonly java.net.InetAddress m_Destination;
        private readonly int m_Port;
        private readonly bool m_Stream;
        /// <summary>
        /// Applied as the socket's receive timeout; the default is 30 seconds.
        /// </summary>
        private int m_TimeoutMillis = 30000;
        /// <summary>
        /// Null until connect runs, and null again after close or a socket error.
        /// </summary>
        private Socket m_Socket;

        public RPCClient(int program, int version, java.net.InetAddress destination, int port, bool stream)
            : base(program, version)
        {
            m_Destination = destination;
            m_Port = port;
            m_Stream = stream;
            try
            {
                connect();
            }
            catch (SocketException e)
            {
                // SocketException becomes java.io.IOException; other exceptions pass through
                // unchanged.
                throw new java.io.IOException(e.Message);
            }
        }

        public virtual void call(int procedure, XDRType argument, XDRType result)
        {
            call(procedure, argument, result, null);
        }

        public override java.net.InetAddress getLocalAddress()
        {
            // Opens the socket first if it is closed.
            IPEndPoint local = (IPEndPoint)connect().LocalEndPoint;
            return java.net.InetAddress.getByAddress(local.Address.GetAddressBytes());
        }

        public override java.net.InetAddress getDestinationIP()
        {
            return m_Destination;
        }

        /// <summary>
        /// Seconds to wait for a reply.
        /// </summary>
        public override void setTimeout(int seconds)
        {
            // For example, 5 becomes 5000 ms. An open socket gets the new value at once, and a
            // later socket gets it in connect.
            m_TimeoutMillis = seconds * 1000;
            if (m_Socket != null)
            {
                m_Socket.ReceiveTimeout = m_TimeoutMillis;
            }
        }

        public override void close()
        {
            if (m_Socket != null)
            {
                m_Socket.Close();
                m_Socket = null;
            }
        }

        public override XDRMessageIOV transact(XDRMessageIOV request, int xid)
        {
            try
            {
                Socket socket = connect();
                byte[] message = request.ToArray();
                if (!m_Stream)
                {
                    // UDP: one send and one receive. The 65536-byte buffer holds any datagram and
                    // is trimmed to the count received.
                    socket.Send(message);
                    byte[] datagram = new byte[65536];
                    int count = socket.Receive(datagram);
                    Array.Resize(ref datagram, count);
                    return new XDRMessageIOV(datagram);
                }
                // The whole request is sent as one fragment flagged as last.
                byte[] mark = BigEndian(LAST_FRAGMENT | message.Length);
                socket.Send(mark);
                socket.Send(message);
                var reply = new XDRMessageIOV();
                bool last;
                do
                {
                    // Header 0x00000010 means 16 bytes with more fragments to follow; 0x80000008
                    // means 8 bytes and this is the last.
                    int header = FromBigEndian(receive(socket, 4));
                    last = (header & LAST_FRAGMENT) != 0;
                    // The mask clears the flag bit, leaving only the length.
                    reply.addFullBuffer(receive(socket, header & ~LAST_FRAGMENT));
                }
                while (!last);
                return reply;
            }
            catch (SocketException e)
            {
                // A receive timeout also arrives here as a SocketException. Dropping the socket
                // discards one in an unknown state, and connect makes a new one on the next call.
                close();
                throw new java.io.IOException(e.Message);
            }
        }

        private Socket connect()
        {
            if (m_Socket == null)
            {
                // The byte count, 4 or 16, decides whether the socket is IPv4 or IPv6.
                var address = new IPAddress(m_Destination.getAddress());
                var socket = m_Stream
                    ? new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp)
                    : new Socket(address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                socket.ReceiveTimeout = m_TimeoutMillis;
                // The record mark and the message go out as two sends; without this the second
                // waits for the acknowledgement of the first.
                if (m_Stream) socket.NoDelay = true;
                // For UDP, Connect only fixes the peer, so Send and Receive need no endpoint.
                socket.Connect(address, m_Port);
                m_Socket = socket;
            }
            return m_Socket;
        }

        private static byte[] receive(Socket socket, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = socket.Receive(buffer, read, count - read, SocketFlags.None);
                // Zero bytes means the peer closed. It is raised as a reset, so transact closes
                // the socket and rethrows it as an IOException.
                if (n == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                read += n;
            }
            return buffer;
        }

        internal static byte[] BigEndian(int value)
        {
            // Most significant byte first, so 0x80000064 becomes 80 00 00 64.
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        internal static int FromBigEndian(byte[] bytes)
        {
            // For a first byte of 0x80, the shift by 24 yields a negative int, and the flag test
            // in transact relies on that high bit.
            return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
        }
    }
}
