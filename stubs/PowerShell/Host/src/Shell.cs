// Stands in for the shell part of powershell.exe: Add-PSSnapin (the cmdlets of a snap-in assembly), running a pipeline line (Begin, Process per object, End), and the default output (each object's public properties, each error).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;

namespace Stubs.PowerShell
{
    public class Shell
    {
        /// <summary>Folders of the added snap-ins, where their dependencies are looked for (a snap-in's application base).</summary>
        private static readonly List<string> s_Folders = new List<string>();
        private readonly Dictionary<string, CmdletInfo> m_Commands = new Dictionary<string, CmdletInfo>(StringComparer.OrdinalIgnoreCase);
        private bool m_Failed;

        /// <summary>Set when a terminating error has stopped the pipeline.</summary>
        public bool Stopping;

        public readonly TextWriter Output;
        public readonly TextWriter Errors;

        static Shell()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string name = new AssemblyName(e.Name).Name;
                Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
                if (loaded != null) return loaded;
                string path;
                lock (s_Folders) path = s_Folders.Select(f => Path.Combine(f, name + ".dll")).FirstOrDefault(File.Exists);
                return path == null ? null : Assembly.LoadFrom(path);
            };
        }

        public Shell(TextWriter output, TextWriter errors)
        {
            Output = output;
            Errors = errors;
        }

        public void AddSnapIn(string path)
        {
            lock (s_Folders)
            {
                if (!s_Folders.Contains(Path.GetDirectoryName(path))) s_Folders.Add(Path.GetDirectoryName(path));
            }
            AddSnapIn(Assembly.LoadFrom(path));
        }

        /// <summary>
        /// Adds the cmdlets of an assembly that holds a snap-in: its public classes derived from
        /// Cmdlet that carry [Cmdlet] (other classes with the attribute are not cmdlets).
        /// </summary>
        public void AddSnapIn(Assembly assembly)
        {
            Type[] types = assembly.GetExportedTypes();
            if (!types.Any(t => t.IsSubclassOf(typeof(PSSnapIn)) && !t.IsAbstract))
                throw new ArgumentException(assembly.GetName().Name + " holds no snap-in (a class derived from PSSnapIn).");
            foreach (Type type in types.Where(t => t.IsSubclassOf(typeof(Cmdlet)) && !t.IsAbstract))
            {
                var attribute = (CmdletAttribute)type.GetCustomAttributes(typeof(CmdletAttribute), false).FirstOrDefault();
                if (attribute == null) continue;
                var info = new CmdletInfo(type, attribute);
                if (!m_Commands.ContainsKey(info.Name)) m_Commands.Add(info.Name, info);
            }
        }

        /// <summary>
        /// Runs one pipeline line: every command's Begin in order, the first command's Process
        /// once (each object a command writes goes to the next command's Process at once), then
        /// every End in order. A terminating error stops the line. Returns 1 if an error was
        /// reported, else 0.
        /// </summary>
        public int Run(string line)
        {
            m_Failed = false;
            Stopping = false;
            List<Command> commands;
            try
            {
                commands = Parser.Parse(line);
            }
            catch (FormatException e)
            {
                PrintError(new ErrorRecord(e, "ParseException", ErrorCategory.InvalidArgument, null), null);
                return 1;
            }
            var processors = new List<CommandProcessor>();
            try
            {
                foreach (Command command in commands)
                {
                    CmdletInfo info;
                    if (!m_Commands.TryGetValue(command.CommandText, out info))
                    {
                        var e = new ArgumentException(string.Format("The term '{0}' is not recognized as the name of a cmdlet. Check the spelling of the name, or add the snap-in that holds it, and try again.", command.CommandText));
                        PrintError(new ErrorRecord(e, "CommandNotFoundException", ErrorCategory.ObjectNotFound, command.CommandText), null);
                        return 1;
                    }
                    var processor = new CommandProcessor(this, info, command, processors.Count > 0);
                    if (processors.Count > 0) processors[processors.Count - 1].Next = processor;
                    processors.Add(processor);
                }
                if (processors.Count == 0) return 0;
                processors.ForEach(p => p.Begin());
                processors[0].Process(null, false);
                processors.ForEach(p => p.End());
            }
            catch (PipelineStoppedException)
            {
            }
            return m_Failed ? 1 : 0;
        }

        /// <summary>
        /// "Verb-Noun : message" with the category and the error id, as PowerShell shows them.
        /// </summary>
        public void PrintError(ErrorRecord record, CommandProcessor processor)
        {
            m_Failed = true;
            string command = processor == null ? "" : processor.Info.Name;
            record.CategoryInfo.Activity = command;
            Errors.WriteLine((command.Length > 0 ? command + " : " : "") + record);
            Errors.WriteLine("    + CategoryInfo          : " + record.CategoryInfo);
            Errors.WriteLine("    + FullyQualifiedErrorId : " + record.FullyQualifiedErrorId + (processor == null ? "" : "," + processor.Info.Type.FullName));
        }

        /// <summary>
        /// Text, numbers and enums as they are; a collection item by item; any other object as a
        /// list of its public properties and fields ("Name : value"), after a blank line.
        /// </summary>
        public void Print(object value)
        {
            if (value == null) return;
            Type type = value.GetType();
            if (value is string || type.IsPrimitive || type.IsEnum || value is decimal || value is DateTime)
            {
                Output.WriteLine(value);
            }
            else if (value is IEnumerable)
            {
                foreach (object item in (IEnumerable)value) Print(item);
            }
            else
            {
                MemberInfo[] members = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                    .Concat<MemberInfo>(type.GetFields(BindingFlags.Public | BindingFlags.Instance)).ToArray();
                int width = members.Select(m => m.Name.Length).DefaultIfEmpty(0).Max();
                Output.WriteLine();
                foreach (MemberInfo member in members)
                {
                    Output.WriteLine(member.Name.PadRight(width) + " : " + Format(member, value));
                }
            }
        }

        /// <summary>A collection as {a, b, c, d...}; a property whose getter throws shows nothing, as in PowerShell.</summary>
        private static string Format(MemberInfo member, object owner)
        {
            try
            {
                object value = member is PropertyInfo ? ((PropertyInfo)member).GetValue(owner) : ((FieldInfo)member).GetValue(owner);
                if (value is IEnumerable && !(value is string))
                {
                    object[] items = ((IEnumerable)value).Cast<object>().Take(5).ToArray();
                    return "{" + string.Join(", ", items.Take(4)) + (items.Length > 4 ? "..." : "") + "}";
                }
                return value == null ? "" : value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
