// Stands in for SQL Server's network side: a TDS 7.4 listener on a loopback address (pre-login, login with
// SQL or integrated NTLM credentials, SQL batches, RPC requests) and the SQL Browser for a named instance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.SqlServer
{
    public class TdsServer : IDisposable
    {
        /// <summary>
        /// The version string is fixed and is sent in the SQL Browser reply, whereas SQL Server
        /// reports the version of its own build.
        /// </summary>
        public const string Version = "11.0.2100.60";
        public readonly Settings Settings;
        public readonly Catalog Catalog;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private TcpListener _listener;
        private UdpClient _browser;
        private int _nextSpid = 51;

        public TdsServer(Settings settings)
        {
            Settings = settings;
            Catalog = new Catalog(Path.GetFullPath(settings.DataFolder));
        }

        public IPEndPoint EndPoint => (IPEndPoint)_listener.LocalEndpoint;

        public string Name => Environment.MachineName.ToUpperInvariant() + (Settings.InstanceName == "" ? "" : "\\" + Settings.InstanceName);

        public void Start()
        {
            Catalog.Open();
            _listener = new TcpListener(Settings.Address, Settings.Port);
            _listener.Start();
            Background(Accept);
            Background(() => Jobs.Schedule(this));
            if (Settings.InstanceName != "")
            {
                _browser = new UdpClient(new IPEndPoint(Settings.Address, 1434));
                Background(Browse);
            }
        }

        public int NewSpid() => Interlocked.Increment(ref _nextSpid);

        private static void Background(ThreadStart work) => new Thread(work) { IsBackground = true }.Start();

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (_clients) _clients.Add(client);
                var spid = NewSpid();
                Background(() =>
                {
                    try { new TdsConnection(this, client.GetStream(), spid).Run(); }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException) { }
                    finally
                    {
                        client.Close();
                        lock (_clients) _clients.Remove(client);
                    }
                });
            }
        }

        /// <summary>SQL Browser: answers an instance request (0x04 name) or an enumeration (0x02, 0x03) with the TCP port.</summary>
        private void Browse()
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try { request = _browser.Receive(ref from); }
                catch (Exception) { return; }
                if (request.Length == 0) continue;
                var asked = request[0] == 0x04 ? Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0') : null;
                if (request[0] != 0x02 && request[0] != 0x03 && !(asked != null && asked.Equals(Settings.InstanceName, StringComparison.OrdinalIgnoreCase)))
                    continue;
                var text = Encoding.ASCII.GetBytes(string.Format("ServerName;{0};InstanceName;{1};IsClustered;No;Version;{2};tcp;{3};;",
                    Environment.MachineName.ToUpperInvariant(), Settings.InstanceName, Version, EndPoint.Port));
                var answer = new byte[text.Length + 3];
                answer[0] = 0x05;
                answer[1] = (byte)text.Length;
                answer[2] = (byte)(text.Length >> 8);
                text.CopyTo(answer, 3);
                _browser.Send(answer, answer.Length, from);
            }
        }

        public void Dispose()
        {
            _listener?.Stop();
            _browser?.Close();
            lock (_clients)
                foreach (var client in _clients.ToArray()) client.Close();
        }
    }

    /// <summary>One client connection: pre-login, login, then requests until the client goes.</summary>
    internal class TdsConnection
    {
        private const byte Batch = 0x01, Rpc = 0x03, Attention = 0x06, Reply = 0x04, Login7 = 0x10, SspiMessage = 0x11, PreLogin = 0x12;
        private readonly TdsServer _server;
        private readonly Stream _stream;
        private readonly int _spid;
        private int _packetSize = 4096;
        private byte _status;
        private Session _session;

        public TdsConnection(TdsServer server, Stream stream, int spid)
        {
            _server = server;
            _stream = stream;
            _spid = spid;
        }

        public void Run()
        {
            try
            {
                Serve();
            }
            finally
            {
                _session?.Dispose();
            }
        }

        private void Serve()
        {
            byte type;
            var message = Read(out type);
            if (type == PreLogin)
            {
                Send(PreLoginReply());
                message = Read(out type);
            }
            if (type != Login7 || !Login(message)) return;
            while (true)
            {
                message = Read(out type);
                var writer = NewWriter();
                try
                {
                    if ((_status & 0x18) != 0) _session.Reset(writer);
                    if (type == SspiMessage) continue;
                    // Only SQL batches, RPC requests and attention signals are served here. Other
                    // request types that SQL Server accepts, such as transaction manager requests
                    // (0x0E) and bulk load data (0x07), get error 50000 instead.
                    if (type == Batch) _session.ExecuteBatch(Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message)), writer);
                    else if (type == Rpc) RunRpc(message, writer);
                    else if (type == Attention) writer.Done(0x20);
                    else throw new SqlError(50000, string.Format("The stand-in does not take TDS requests of type 0x{0:X2}.", type));
                }
                catch (SqlError error)
                {
                    writer.Message(error);
                    writer.Done(0);
                }
                catch (Exception error) when (!(error is IOException))
                {
                    writer.Message(new SqlError(50000, "The stand-in failed: " + error.Message));
                    writer.Done(0);
                }
                Send(writer.ToArray());
            }
        }

        private TdsWriter NewWriter() => new TdsWriter { ServerName = _server.Name };

        private static int Headers(byte[] message) => BitConverter.ToInt32(message, 0);

        private byte[] Read(out byte type)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            type = 0;
            for (var first = true; ; first = false)
            {
                Fill(header);
                if (first) _status = header[1];
                type = header[0];
                var length = (header[2] << 8 | header[3]) - 8;
                var part = new byte[length];
                Fill(part);
                body.Write(part, 0, length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        private void Fill(byte[] buffer)
        {
            for (var done = 0; done < buffer.Length;)
            {
                var n = _stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0) throw new EndOfStreamException();
                done += n;
            }
        }

        private void Send(byte[] payload)
        {
            var packet = (byte)1;
            var offset = 0;
            do
            {
                var length = Math.Min(_packetSize - 8, payload.Length - offset);
                var last = offset + length == payload.Length;
                var header = new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), (byte)(_spid >> 8), (byte)_spid, packet++, 0 };
                _stream.Write(header, 0, 8);
                _stream.Write(payload, offset, length);
                offset += length;
            } while (offset < payload.Length);
        }

        /// <summary>VERSION, ENCRYPTION (not supported: the whole session stays in clear), INSTOPT, THREADID, MARS.</summary>
        private static byte[] PreLoginReply()
        {
            var options = new[] { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var reply = new MemoryStream();
            var offset = options.Length * 5 + 1;
            for (var i = 0; i < options.Length; i++)
            {
                reply.Write(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)(options[i].Length >> 8), (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            reply.WriteByte(0xFF);
            foreach (var option in options) reply.Write(option, 0, option.Length);
            return reply.ToArray();
        }

        private static string LoginText(byte[] login, int at, bool password = false)
        {
            int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2) * 2;
            var bytes = new byte[length];
            Array.Copy(login, offset, bytes, 0, length);
            if (password)
                for (var i = 0; i < length; i++)
                {
                    var b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)((b << 4 | b >> 4) & 0xFF);
                }
            return Encoding.Unicode.GetString(bytes);
        }

        private bool Login(byte[] login)
        {
            var writer = NewWriter();
            var user = LoginText(login, 40);
            try
            {
                if ((login[25] & 0x80) != 0) user = Negotiate(login, writer);
                else
                {
                    string password;
                    // SQL logins are checked only against the name and password pairs in
                    // Settings.SqlLogins, not against the server's own logins as in SQL Server.
                    if (!_server.Settings.SqlLogins.TryGetValue(user, out password) || password != LoginText(login, 44, true))
                        throw new SqlError(18456, string.Format("Login failed for user '{0}'.", user), 14);
                }
                var database = LoginText(login, 68);
                _session = new Session(_server, user, _spid);
                // With no database named in the login, the session starts in master. SQL Server
                // would instead use the default database set for the login.
                if (database != "") _session.Use(database, writer, true);
                else writer.EnvChange(1, "master", "master");
            }
            catch (SqlError error)
            {
                writer.Message(error);
                writer.Done(0);
                Send(writer.ToArray());
                return false;
            }
            writer.CollationChange();
            // The language is always us_english, where SQL Server reports the login's default
            // language.
            writer.EnvChange(2, "us_english", "");
            // The program name and version in LOGINACK are fixed, where SQL Server sends its own
            // name and build.
            writer.LoginAck("SQL Server stand-in", new byte[] { 11, 0, 0x08, 0x34 });
            // The client's requested packet size is taken as is, without SQL Server's limit to the
            // 512 to 32767 byte range.
            var size = BitConverter.ToInt32(login, 8);
            writer.EnvChange(4, size.ToString(), _packetSize.ToString());
            writer.Done(0);
            Send(writer.ToArray());
            _packetSize = size;
            return true;
        }

        /// <summary>The SSPI exchange of an integrated login, answered by the system's GSSAPI acceptor.</summary>
        private string Negotiate(byte[] login, TdsWriter writer)
        {
            int offset = BitConverter.ToUInt16(login, 78), length = BitConverter.ToUInt16(login, 80);
            if (length == 0xFFFF) length = BitConverter.ToInt32(login, 90);
            var token = new byte[length];
            Array.Copy(login, offset, token, 0, length);
            using (var acceptor = new GssAcceptor())
            {
                byte[] answer;
                while (!acceptor.Step(token, out answer))
                {
                    var challenge = NewWriter();
                    challenge.Sspi(answer);
                    Send(challenge.ToArray());
                    byte type;
                    token = Read(out type);
                    if (type != SspiMessage) throw new SqlError(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.", 14);
                }
                if (answer.Length > 0) writer.Sspi(answer);
                return acceptor.User;
            }
        }

        private void RunRpc(byte[] message, TdsWriter writer)
        {
            var reader = new ParamReader(message, Headers(message));
            var name = reader.ProcName();
            var parameters = new List<Param>();
            while (!reader.AtEnd) parameters.Add(reader.Param());
            _session.ExecuteRpc(name, parameters, writer);
        }
    }
}
