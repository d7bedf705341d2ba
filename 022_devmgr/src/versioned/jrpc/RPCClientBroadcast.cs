/*
 * Sends one ONC RPC call as a broadcast and collects the replies from any servers that answer.
 * broadcast builds the request with a fresh xid and sends it once on a lazily opened UDP socket
 * with broadcast enabled. It then keeps receiving until a fixed deadline, shrinking the receive
 * timeout to the time left. Replies that processReplyMsg rejects with RPCError are skipped. Each
 * accepted reply is decoded into the caller's result object before the handler gets it. transact
 * refuses, so calls go only through broadcast.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// Receives each reply to a broadcast call: the server's address and its decoded result.
    /// </summary>
    public interface RPCBroadcastReplyHandler
    {
        /// <summary>
        /// result is the same object for every reply and is overwritten by the next decode, so a
        /// handler that keeps values must copy them out.
        /// </summary>
        void processReply(java.net.InetAddress server, XDRType result);
    }

    /// <summary>
    /// Sends one ONC RPC call as a UDP broadcast and hands every reply that arrives before the
    /// timeout to a handler.
    /// </summary>
    public class RPCClientBroadcast : RPCClientGeneric
    {
        private readonly int m_Port;
        private readonly IPAddress m_BroadcastAddress;
        /// <summary>
        /// The whole window for collecting replies; the default is 3 seconds.
        /// </summary>
        private int m_TimeoutSeconds = 3;
        /// <summary>
        /// Null until open runs, and null again after close.
        /// </summary>
        private UdpClient m_Socket;

        public RPCClientBroadcast(int program, int version, int port)
            : this(program, version, port, IPAddress.Broadcast)
        {
        }

        public RPCClientBroadcast(int program, int version, int port, IPAddress broadcastAddress)
            : base(program, version)
        {
            m_Port = port;
            m_BroadcastAddress = broadcastAddress;
        }

        /// <summary>
        /// Seconds to collect replies.
        /// </summary>
        public override void setTimeout(int seconds)
        {
            m_TimeoutSeconds = seconds;
        }

        public virtual void broadcast(int procedure, XDRType argument, XDRType result, RPCBroadcastReplyHandler handler)
        {
            int xid = getNextXid();
            byte[] request = buildRequestMsg(procedure, xid, argument).ToArray();
            UdpClient socket = open();
            socket.Send(request, request.Length, new IPEndPoint(m_BroadcastAddress, m_Port));
            // The deadline is fixed once. With 3 seconds, a reply at 1.2 s leaves a receive
            // timeout of about 1800 ms for the next one.
            DateTime end = DateTime.UtcNow.AddSeconds(m_TimeoutSeconds);
            for (TimeSpan left; (left = end - DateTime.UtcNow) > TimeSpan.Zero;)
            {
                // A ReceiveTimeout of 0 means wait forever, so the floor of 1 ms stops a
                // sub-millisecond remainder, cast to 0, from blocking without end.
                socket.Client.ReceiveTimeout = Math.Max(1, (int)left.TotalMilliseconds);
                IPEndPoint server = null;
                byte[] reply;
                try
                {
                    reply = socket.Receive(ref server);
                }
                catch (SocketException)
                {
                    // A timeout, or any other socket error, ends the collection.
                    break;
                }
                try
                {
                    processReplyMsg(new XDRMessageIOV(reply), xid, result);
                }
                catch (RPCError)
                {
                    // A rejected reply is dropped, and listening goes on until the deadline.
                    continue;
                }
                handler.processReply(java.net.InetAddress.getByAddress(server.Address.GetAddressBytes()), result);
            }
        }

        public override java.net.InetAddress getLocalAddress()
        {
            return java.net.InetAddress.getByAddress(((IPEndPoint)open().Client.LocalEndPoint).Address.GetAddressBytes());
        }

        public override java.net.InetAddress getDestinationIP()
        {
            return java.net.InetAddress.getByAddress(m_BroadcastAddress.GetAddressBytes());
        }

        public override XDRMessageIOV transact(XDRMessageIOV request, int xid)
        {
            // Single-destination calls are refused by this class.
            throw new NotSupportedException("broadcast");
        }

        public override void close()
        {
            if (m_Socket != null)
            {
                m_Socket.Close();
                m_Socket = null;
            }
        }

        private UdpClient open()
        {
            // Port 0 lets the system choose the local port. Broadcast is enabled so sends to a
            // broadcast address are allowed.
            return m_Socket ?? (m_Socket = new UdpClient(0) { EnableBroadcast = true });
        }
    }
}
