// Stand-in for the management web service: the program that starts it with the settings.
using System;
using System.Linq;
using System.Threading;

namespace Stubs.WebService
{
    public static class Program
    {
        /// <summary>Key=value arguments: Port (8080), ArrayPort (2463). Ctrl+C stops it.</summary>
        public static void Main(string[] args)
        {
            var values = args.Where(a => a.Contains("=")).ToDictionary(a => a.Substring(0, a.IndexOf('=')), a => a.Substring(a.IndexOf('=') + 1), StringComparer.OrdinalIgnoreCase);
            string value;
            int port = values.TryGetValue("Port", out value) ? int.Parse(value) : 8080;
            int arrayPort = values.TryGetValue("ArrayPort", out value) ? int.Parse(value) : devmgr.versioned.symbol.SYMbolAPIConstants.__Fields.PORT;
            using (new StandIn(port, arrayPort))
            {
                Console.WriteLine("Serving http://localhost:{0}{1}", port, StandIn.Route);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
