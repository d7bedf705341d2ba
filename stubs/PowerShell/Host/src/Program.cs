// Stands in for powershell.exe: adds the snap-ins named on the command line or in the SnapIns setting, and runs one pipeline line.
using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Stubs.PowerShell
{
    public static class Program
    {
        /// <summary>
        /// PowerShellHost [-PSSnapIn a.dll,b.dll] [-Command] [pipeline line]; without a line, one
        /// line is read from standard input. Exit code 0, or 1 when an error was reported.
        /// </summary>
        public static int Main(string[] args)
        {
            string[] snapIns = (ConfigurationManager.AppSettings["SnapIns"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p.Trim())).ToArray();
            int i = 0;
            if (i + 1 < args.Length && args[i].Equals("-PSSnapIn", StringComparison.OrdinalIgnoreCase))
            {
                snapIns = args[i + 1].Split(',').Select(Path.GetFullPath).ToArray();
                i += 2;
            }
            if (i < args.Length && args[i].Equals("-Command", StringComparison.OrdinalIgnoreCase)) i++;
            string line = i < args.Length ? string.Join(" ", args.Skip(i)) : Console.In.ReadLine();

            var shell = new Shell(Console.Out, Console.Error);
            try
            {
                foreach (string path in snapIns) shell.AddSnapIn(path);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Add-PSSnapin : " + e.Message);
                return 1;
            }
            return shell.Run(line ?? "");
        }
    }
}
