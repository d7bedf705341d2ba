/*
 * Tests the SYMbol RPC client against servers written in the tests. Listen accepts one TCP
 * connection on a free loopback port, reads one record-marked request and decodes it as an RPC
 * message. It then lets the test's callback write the reply, which Listen frames and sends. Listen
 * returns the port at once, together with a task yielding the decoded call, so a test can check
 * what the client sent once the client call returns. Accepted writes the usual accepted reply
 * header, and the broadcast test uses its own UDP server instead.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using Xunit;

namespace Storage.Tests.Devmgr
{
    public class RpcClientTests
    {
        /// <summary>
        /// Answers one record-marked call on a loopback port: reply(call, xdros) writes the reply
        /// after the xid, or returns false to send nothing more than the header it wrote.
        /// </summary>
        private static (int port, Task<RPCMsg> call) Listen(Action<RPCMsg, byte[], XDROutputStream> reply)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var task = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    // The record mark is a big-endian word whose top bit flags the last fragment.
                    // Masking that bit leaves the length, so the request is read as a single
                    // fragment.
                    int mark = ReadInt(stream) & 0x7fffffff;
                    byte[] request = new byte[mark];
                    // Read may return fewer bytes than asked for, so it loops until the whole
                    // request is in.
                    for (int read = 0; read < mark;) read += stream.Read(request, read, mark - read);
                    var call = new RPCMsg();
                    call.xdrDecode(new XDRInputStream(new XDRMessageIOV(request)));
                    var xdros = new XDROutputStream();
                    reply(call, request, xdros);
                    // Only the first size bytes of the buffer are the message, so size, not the
                    // buffer length, bounds the write.
                    byte[] body = xdros.getMessage().getContiguousBuffer();
                    int size = xdros.getMessage().getMessageSize();
                    // Sets the last-fragment bit on the length: a 28-byte reply gets header
                    // 0x8000001C, written most significant byte first.
                    int header = unchecked((int)0x80000000) | size;
                    stream.Write(new[] { (byte)(header >> 24), (byte)(header >> 16), (byte)(header >> 8), (byte)header }, 0, 4);
                    stream.Write(body, 0, size);
                    // Stopping the listener after one exchange means each Listen serves exactly
                    // one call.
                    listener.Stop();
                    return call;
                }
            });
            // The port is known as soon as Start returns, so it is returned while the task still
            // waits to accept.
            return (((IPEndPoint)listener.LocalEndpoint).Port, task);
        }

        private static int ReadInt(System.IO.Stream stream)
        {
            int value = 0;
            // Builds a big-endian int from four bytes: 80 00 00 2C gives 0x8000002C.
            for (int i = 0; i < 4; i++) value = (value << 8) | stream.ReadByte();
            return value;
        }

        /// <summary>
        /// Message type 1 is an ONC RPC reply, and the accepted reply carries the given accept
        /// status, with 0 meaning success. The xid is copied so the client matches the reply to its
        /// call.
        /// </summary>
        private static void Accepted(RPCMsg call, XDROutputStream xdros, int acceptStatus)
        {
            var reply = new RPCMsg();
            reply.setXid(call.getXid());
            reply.getBody().getMsgType().setValue(1);
            reply.getBody().getReplyMsg().getAcceptedReply().getBody().getStatus().setValue(acceptStatus);
            reply.xdrEncode(xdros);
        }

        private static SYMbolAPIClientV1 Client(int port)
        {
            return new SYMbolAPIClientV1(java.net.InetAddress.getByAddress(new byte[] { 127, 0, 0, 1 }), port, true);
        }

        [Fact]
        public void CallSendsTheProcedureAndDecodesTheResult()
        {
            var (port, served) = Listen((call, raw, xdros) =>
            {
                // The result body follows the header in the same stream, and every field set here
                // must decode unchanged on the client.
                Accepted(call, xdros, 0);
                var data = new SAData();
                data.getSaId().setWorldWideName(new byte[] { 0x60, 0x0A });
                // Labels are UTF-16 big-endian bytes, as the decoding below also assumes.
                data.setStorageArrayLabel(new UserAssignedLabel(System.Text.Encoding.BigEndianUnicode.GetBytes("Array1")));
                data.setBootTime(1700000000L);
                data.setArrayAttributes(new[] { 3, 5 });
                data.setNeedsAttention(true);
                data.xdrEncode(xdros);
            });
            var client = Client(port);
            SAData result = client.getSAData();
            client.close();

            var callBody = served.Result.getBody().getCallMsg();
            // Expects program version 1 and ONC RPC version 2, alongside the program and procedure
            // numbers.
            Assert.Equal((SYMbolAPIClientV1.PROGRAM_NUMBER, 1, SYMbolAPIClientV1.PROC_getSAData, 2),
                (callBody.getProgramNo(), callBody.getVersionNo(), callBody.getProcedure(), callBody.getRpcVersion()));
            Assert.Equal(new byte[] { 0x60, 0x0A }, result.getSaId().getWorldWideName());
            Assert.Equal("Array1", System.Text.Encoding.BigEndianUnicode.GetString(result.getStorageArrayLabel().getValue()));
            Assert.Equal(1700000000L, result.getBootTime());
            Assert.Equal(new[] { 3, 5 }, result.getArrayAttributes());
            Assert.True(result.getNeedsAttention());
        }

        [Theory]
        [InlineData(0, 3, "PROC_UNAVAILABLE")]
        [InlineData(0, 1, "PROG_UNAVAILABLE")]
        [InlineData(0, 5, "SYSTEM_ERROR")]
        [InlineData(1, 0, "REQUEST_REJECTED")]
        [InlineData(2, 0, "PROTOCOL_ERROR")]
        public void ErrorRepliesBecomeRpcErrors(int replyKind, int acceptStatus, string expected)
        {
            // replyKind 0 sends an accepted reply with the given accept status; 3, 1 and 5 are the
            // standard PROC_UNAVAIL, PROG_UNAVAIL and SYSTEM_ERR. replyKind 1 sends a denied
            // reply, and 2 an accepted reply with the wrong xid.
            var (port, served) = Listen((call, raw, xdros) =>
            {
                // Raising the call's xid before Accepted copies it makes the reply's xid one more
                // than the call's, which the client reports as a protocol error.
                if (replyKind == 2) call.setXid(call.getXid() + 1);
                if (replyKind == 1)
                {
                    var reply = new RPCMsg();
                    reply.setXid(call.getXid());
                    reply.getBody().getMsgType().setValue(1);
                    // In ONC RPC, reply status 1 is a denied reply and reject status 1 an
                    // authentication error; the client reports this as REQUEST_REJECTED.
                    reply.getBody().getReplyMsg().getStatus().setValue(1);
                    reply.getBody().getReplyMsg().getRejectedReply().getStatus().setValue(1);
                    reply.xdrEncode(xdros);
                }
                else Accepted(call, xdros, acceptStatus);
            });
            var client = Client(port);
            var error = Assert.Throws<RPCError>(() => client.getSAData());
            client.close();
            // The error's message is the bare error name.
            Assert.Equal(expected, error.Message);
        }

        [Fact]
        public void BroadcastHandsEachReplyToTheHandlerAndSkipsStrangers()
        {
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)server.Client.LocalEndPoint).Port;
                var answer = Task.Run(() =>
                {
                    IPEndPoint from = null;
                    byte[] request = server.Receive(ref from);
                    var call = new RPCMsg();
                    call.xdrDecode(new XDRInputStream(new XDRMessageIOV(request)));
                    // Sends a reply with a foreign xid first and the matching one second; the
                    // handler must receive only the second.
                    foreach (int xid in new[] { call.getXid() + 7, call.getXid() })
                    {
                        var reply = new RPCMsg();
                        reply.setXid(xid);
                        reply.getBody().getMsgType().setValue(1);
                        var xdros = new XDROutputStream();
                        reply.xdrEncode(xdros);
                        byte[] bytes = xdros.getMessage().getContiguousBuffer();
                        server.Send(bytes, xdros.getMessage().getMessageSize(), from);
                    }
                    // The task returns the called procedure so the test can check that the
                    // broadcast asked for procedure 0.
                    return call.getBody().getCallMsg().getProcedure();
                });
                // Sends to the loopback address, where the single UDP server listens, rather than
                // to a broadcast address.
                var broadcaster = new RPCClientBroadcast(SYMbolAPIClientV1.PROGRAM_NUMBER, 1, port, IPAddress.Loopback);
                broadcaster.setTimeout(1);
                var handler = new Collector();
                broadcaster.broadcast(0, new XDRvoid(), new XDRvoid(), handler);
                broadcaster.close();

                Assert.Equal(0, answer.Result);
                // A single entry shows the reply with the foreign xid was skipped.
                Assert.Equal(new[] { "127.0.0.1" }, handler.Servers);
            }
        }

        private class Collector : RPCBroadcastReplyHandler
        {
            public readonly List<string> Servers = new List<string>();

            public void processReply(java.net.InetAddress server, XDRType result)
            {
                Servers.Add(server.getHostAddress());
            }
        }

        [Fact]
        public void SymbolCredentialDigestCoversTheCallAndThePassword()
        {
            byte[] sent = null;
            // Keeps the raw request, without its record mark, and answers success with a return
            // code of 1.
            var (port, served) = Listen((call, raw, xdros) => { sent = raw; Accepted(call, xdros, 0); new ReturnCode(1).xdrEncode(xdros); });
            var client = Client(port);
            // The identifier and config generation are set by hand, since no array supplies them
            // here.
            var id = new SAIdentifier();
            id.setWorldWideName(new byte[] { 1, 2, 3 });
            var auth = new SYMbolAuthGenerator(client.getLocalAddress(), id);
            auth.setPassword("secret");
            auth.setConfigGeneration(42);
            client.setAuthGenerator(auth);
            client.validatePassword();
            client.close();

            var credential = served.Result.getBody().getCallMsg().getCredential();
            Assert.Equal(SYMbolAPIConstants.__Fields.AUTH_SYMBOL, credential.getType().getValue());
            // The server zeroes the digest (the last 20 bytes of the credential) and recomputes it.
            byte[] digest = new byte[SYMbolAuthGenerator.DIGEST_BYTES];
            // The credential body starts 32 bytes into the call: after the xid, message type, RPC
            // version, program, version, procedure, credential flavor and credential length.
            // Adding the body length and subtracting the digest size gives the digest's offset,
            // e.g. 72 for a 60-byte body and a 20-byte digest.
            int at = 32 + credential.getInfo().Length - digest.Length;
            Array.Copy(sent, at, digest, 0, digest.Length);
            Array.Clear(sent, at, digest.Length);
            // Recomputing over the whole call with the digest zeroed must match for the right
            // password and differ for another, so the digest covers both.
            Assert.Equal(digest, SYMbolAuthGenerator.digest(new XDRMessageIOV(sent), "secret"));
            Assert.NotEqual(digest, SYMbolAuthGenerator.digest(new XDRMessageIOV(sent), "wrong"));
        }
    }
}
