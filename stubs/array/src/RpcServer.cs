// Stand-in for a storage array's controllers: the SYMbol ONC-RPC server side, on loopback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using devmgr.versioned.jrpc;

namespace Stubs.StorageArray
{
    /// <summary>
    /// Answers ONC RPC calls for one program and version on TCP (record marking) and UDP at each
    /// address it is given, handing each call to a dispatcher that returns the result, or null when
    /// the procedure is unknown.
    /// </summary>
    public class RpcServer : IDisposable
    {
        public delegate XDRType Dispatch(IPAddress controller, RPCCallMsg call, XDRInputStream arguments, byte[] message);

        private const int LAST_FRAGMENT = unchecked((int)0x80000000);
        private const int SUCCESS = 0, PROG_UNAVAILABLE = 1, PROG_MISMATCH = 2, PROC_UNAVAILABLE = 3, GARBAGE_ARGS = 4, SYSTEM_ERROR = 5;
        private readonly int m_Program;
        private readonly int m_Version;
        private readonly Dispatch m_Dispatch;
        private readonly List<IDisposable> m_Sockets = new List<IDisposable>();
        private readonly Dictionary<IPAddress, UdpClient> m_UdpSockets = new Dictionary<IPAddress, UdpClient>();
        private volatile bool m_Stopped;

        public RpcServer(int program, int version, Dispatch dispatch)
        {
            m_Program = program;
            m_Version = version;
            m_Dispatch = dispatch;
        }

        /// <summary>
        /// Serves one controller address: TCP and UDP on the port.
        /// </summary>
        public void Listen(IPAddress address, int port)
        {
            var tcp = new TcpListener(address, port);
            tcp.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            tcp.Start();
            Keep(new Closer(tcp.Stop));
            Start(() => AcceptLoop(tcp, address));
            var udp = new UdpClient(new IPEndPoint(address, port));
            Keep(udp);
            lock (m_UdpSockets) m_UdpSockets[address] = udp;
            Start(() => UdpLoop(udp, address, udp));
        }

        /// <summary>
        /// Receives broadcasts sent to this address and answers each from every controller's
        /// own UDP socket, so the reply comes from the controller's address and port. On Linux a
        /// socket bound to the broadcast address (127.255.255.255 on loopback) receives what is
        /// sent there; ReuseAddress lets several servers share it, and each gets every datagram.
        /// </summary>
        public void ListenBroadcast(IPAddress broadcast, int port, IList<IPAddress> controllers)
        {
            var udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // Real controllers each receive a broadcast on their own network port. Here one
            // socket, bound to the broadcast address, receives it for all the controllers, and the
            // loop below sends one reply for each controller that has a UDP socket.
            udp.Client.Bind(new IPEndPoint(broadcast, port));
            Keep(udp);
            Start(() =>
            {
                while (!m_Stopped)
                {
                    IPEndPoint client = null;
                    byte[] request;
                    try { request = udp.Receive(ref client); } catch (Exception) { return; }
                    foreach (IPAddress controller in controllers)
                    {
                        UdpClient replyFrom;
                        lock (m_UdpSockets) m_UdpSockets.TryGetValue(controller, out replyFrom);
                        byte[] answer = Answer(controller, request);
                        try
                        {
                            if (answer != null && replyFrom != null) replyFrom.Send(answer, answer.Length, client);
                        }
                        catch (Exception)
                        {
                            // Stopped meanwhile.
                        }
                    }
                }
            });
        }

        public void Dispose()
        {
            m_Stopped = true;
            lock (m_Sockets)
            {
                foreach (IDisposable socket in m_Sockets) socket.Dispose();
                m_Sockets.Clear();
            }
        }

        private void Keep(IDisposable socket)
        {
            lock (m_Sockets) m_Sockets.Add(socket);
        }

        private static void Start(ThreadStart loop)
        {
            new Thread(loop) { IsBackground = true }.Start();
        }

        private void AcceptLoop(TcpListener listener, IPAddress controller)
        {
            while (!m_Stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); } catch (Exception) { return; }
                Keep(client);
                Start(() => Serve(client, controller));
            }
        }

        private void Serve(TcpClient client, IPAddress controller)
        {
            using (client)
            {
                try
                {
                    client.NoDelay = true;
                    var stream = client.GetStream();
                    while (!m_Stopped)
                    {
                        var request = new List<byte>();
                        int header;
                        do
                        {
                            header = ToInt(Read(stream, 4));
                            request.AddRange(Read(stream, header & ~LAST_FRAGMENT));
                        }
                        while ((header & LAST_FRAGMENT) == 0);
                        byte[] reply = Answer(controller, request.ToArray());
                        if (reply == null) continue;
                        byte[] mark = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(LAST_FRAGMENT | reply.Length));
                        stream.Write(mark, 0, 4);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception)
                {
                    // The client closed the connection, or the server stopped.
                }
            }
            lock (m_Sockets) m_Sockets.Remove(client);
        }

        private void UdpLoop(UdpClient udp, IPAddress controller, UdpClient replyFrom)
        {
            while (!m_Stopped)
            {
                IPEndPoint client = null;
                byte[] request;
                try { request = udp.Receive(ref client); } catch (Exception) { return; }
                byte[] reply = Answer(controller, request);
                try
                {
                    if (reply != null) replyFrom.Send(reply, reply.Length, client);
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The encoded reply to one call message; null for a message that is no call.
        /// </summary>
        private byte[] Answer(IPAddress controller, byte[] request)
        {
            var input = new XDRInputStream(new XDRMessageIOV(request));
            var call = new RPCMsg();
            try
            {
                call.xdrDecode(input);
            }
            catch (RPCError)
            {
                return null;
            }
            if (call.getBody().getMsgType().getValue() != 0) return null;
            var reply = new RPCMsg();
            reply.setXid(call.getXid());
            reply.getBody().getMsgType().setValue(1);
            var status = reply.getBody().getReplyMsg().getAcceptedReply().getBody().getStatus();
            RPCCallMsg body = call.getBody().getCallMsg();
            XDRType result = null;
            if (body.getProgramNo() != m_Program) status.setValue(PROG_UNAVAILABLE);
            else if (body.getVersionNo() != m_Version) status.setValue(PROG_MISMATCH);
            else
            {
                try
                {
                    result = m_Dispatch(controller, body, input, request);
                    status.setValue(result == null ? PROC_UNAVAILABLE : SUCCESS);
                }
                catch (RPCError)
                {
                    status.setValue(GARBAGE_ARGS);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Procedure {0} at {1}: {2}", body.getProcedure(), controller, e);
                    status.setValue(SYSTEM_ERROR);
                    result = null;
                }
            }
            var output = new XDROutputStream();
            reply.xdrEncode(output);
            if (result != null) result.xdrEncode(output);
            byte[] bytes = new byte[output.getMessage().getMessageSize()];
            Array.Copy(output.getMessage().getContiguousBuffer(), bytes, bytes.Length);
            return bytes;
        }

        private static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private static int ToInt(byte[] bytes)
        {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytes, 0));
        }

        private class Closer : IDisposable
        {
            private readonly Action m_Close;
            public Closer(Action close) { m_Close = close; }
            public void Dispose() { m_Close(); }
        }
    }
}
