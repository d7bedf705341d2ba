// Stands in for System.Management.Automation.Runspaces.Command and CommandParameter: one command of a pipeline as a host hands it over, its name and its arguments.
using System.Collections.Generic;

namespace System.Management.Automation.Runspaces
{
    public sealed class Command
    {
        public Command(string command)
        {
            CommandText = command;
        }

        public string CommandText { get; }

        public List<CommandParameter> Parameters { get; } = new List<CommandParameter>();
    }

    /// <summary>A named argument (-Name value, -Switch), or a positional one (Name null).</summary>
    public sealed class CommandParameter
    {
        public CommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}
