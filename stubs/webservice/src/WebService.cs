// Stand-in for the management web service's storage-systems route (http://localhost:<port>/devmgr/v1/storage-systems).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using devmgr.versioned.symbol;

namespace Stubs.WebService
{
    /// <summary>One storage system the service holds: its WWN and the controller addresses it was added by.</summary>
    [DataContract]
    public class StorageSystem
    {
        [DataMember(Name = "wwn", Order = 0)]
        public string Wwn;

        [DataMember(Name = "controllerAddresses", Order = 1)]
        public string[] ControllerAddresses;
    }

    /// <summary>
    /// An HTTP listener on loopback: POST adds the array at the posted controller addresses (its WWN read
    /// from the array over SYMbol), DELETE …/&lt;wwn&gt; removes it (404 when unknown), GET lists what it holds.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Route = "/devmgr/v1/storage-systems";

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly int m_ArrayPort;
        private readonly Dictionary<string, StorageSystem> m_Systems = new Dictionary<string, StorageSystem>(StringComparer.OrdinalIgnoreCase);
        private readonly Thread m_Thread;

        public StandIn(int port, int arrayPort)
        {
            m_ArrayPort = arrayPort;
            m_Listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            m_Listener.Start();
            m_Thread = new Thread(Serve) { IsBackground = true, Name = "web service" };
            m_Thread.Start();
        }

        /// <summary>What the service holds now.</summary>
        public List<StorageSystem> Systems
        {
            get { lock (m_Systems) return m_Systems.Values.ToList(); }
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Reply(context.Response, 500, e.Message);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            Console.WriteLine("{0} {1}", request.HttpMethod, path);
            string wwn = path.StartsWith(Route + "/") ? Uri.UnescapeDataString(path.Substring(Route.Length + 1)) : null;
            if (path != Route && wwn == null)
            {
                Reply(context.Response, 404, "No such route");
                return;
            }
            StorageSystem system;
            switch (request.HttpMethod)
            {
                case "GET":
                    if (wwn == null)
                    {
                        Reply(context.Response, 200, Systems.ToArray());
                    }
                    else if (TryGet(wwn, out system))
                    {
                        Reply(context.Response, 200, system);
                    }
                    else
                    {
                        Reply(context.Response, 404, "Unknown storage system " + wwn);
                    }
                    break;
                case "POST":
                    if (wwn != null)
                    {
                        Reply(context.Response, 405, "POST to " + Route);
                        return;
                    }
                    var posted = (StorageSystem)new DataContractJsonSerializer(typeof(StorageSystem)).ReadObject(request.InputStream);
                    system = new StorageSystem { ControllerAddresses = posted.ControllerAddresses ?? new string[0] };
                    system.Wwn = ReadWwn(system.ControllerAddresses);
                    if (system.Wwn == null)
                    {
                        Reply(context.Response, 422, "No storage system answers at " + string.Join(", ", system.ControllerAddresses));
                        return;
                    }
                    lock (m_Systems) m_Systems[system.Wwn] = system;
                    Reply(context.Response, 201, system);
                    break;
                case "DELETE":
                    bool removed;
                    lock (m_Systems) removed = wwn != null && m_Systems.Remove(wwn);
                    if (removed)
                    {
                        Reply(context.Response, 204, null);
                    }
                    else
                    {
                        Reply(context.Response, 404, "Unknown storage system " + wwn);
                    }
                    break;
                default:
                    Reply(context.Response, 405, request.HttpMethod + " is not served");
                    break;
            }
        }

        private bool TryGet(string wwn, out StorageSystem system)
        {
            lock (m_Systems) return m_Systems.TryGetValue(wwn, out system);
        }

        /// <summary>The array's WWN from the first controller that answers; null when none does.</summary>
        private string ReadWwn(IEnumerable<string> addresses)
        {
            foreach (string address in addresses)
            {
                SYMbolAPIClientV1 client = null;
                try
                {
                    client = new SYMbolAPIClientV1(java.net.InetAddress.getByAddress(IPAddress.Parse(address).GetAddressBytes()), m_ArrayPort, true);
                    return devmgr.versioned.symbol.Convert.toHexNoSpaces(client.getSAData().getSaId().getWorldWideName());
                }
                catch (Exception e)
                {
                    Console.WriteLine("No storage system at {0}: {1}", address, e.Message);
                }
                finally
                {
                    if (client != null) client.close();
                }
            }
            return null;
        }

        /// <summary>Writes a StorageSystem (or an array of them) as JSON, a text as {"message":…}, null as no body.</summary>
        private static void Reply(HttpListenerResponse response, int status, object body)
        {
            response.StatusCode = status;
            if (body != null)
            {
                var stream = new MemoryStream();
                if (body is string)
                {
                    new DataContractJsonSerializer(typeof(Dictionary<string, string>), new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true })
                        .WriteObject(stream, new Dictionary<string, string> { { "message", (string)body } });
                }
                else
                {
                    new DataContractJsonSerializer(body.GetType()).WriteObject(stream, body);
                }
                response.ContentType = "application/json";
                response.ContentLength64 = stream.Length;
                response.OutputStream.Write(stream.ToArray(), 0, (int)stream.Length);
            }
            response.Close();
        }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }
}
