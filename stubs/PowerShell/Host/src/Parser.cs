// Stands in for PowerShell's parser, for one pipeline line of commands with arguments: Verb-Noun -Name value -Switch 'text' a,b | Verb-Noun ...
using System;
using System.Collections.Generic;
using System.Management.Automation.Runspaces;
using System.Text;

namespace Stubs.PowerShell
{
    public static class Parser
    {
        /// <summary>The value of a -Name written without ":value"; the binder pairs it with the next argument unless Name is a switch.</summary>
        public static readonly object NoValue = new object();

        /// <summary>
        /// The commands of the line. Arguments are strings (bare or quoted with ' or "), $true,
        /// $false, $null, or arrays of these (a,b); a name token (-Name or -Name:value) starts
        /// with '-' and a letter. Throws FormatException on an unclosed quote or an empty command.
        /// </summary>
        public static List<Command> Parse(string line)
        {
            var commands = new List<Command>();
            int i = 0;
            while (true)
            {
                SkipSpace(line, ref i);
                if (i >= line.Length && commands.Count == 0) return commands;
                string name = i < line.Length && line[i] != '|' ? Word(line, ref i) : "";
                if (name.Length == 0) throw new FormatException("An empty pipe element is not allowed.");
                var command = new Command(name);
                commands.Add(command);
                while (true)
                {
                    SkipSpace(line, ref i);
                    if (i >= line.Length) return commands;
                    if (line[i] == '|')
                    {
                        i++;
                        break;
                    }
                    if (line[i] == '-' && i + 1 < line.Length && char.IsLetter(line[i + 1]))
                    {
                        int start = ++i;
                        while (i < line.Length && !char.IsWhiteSpace(line[i]) && line[i] != ':' && line[i] != '|') i++;
                        string parameter = line.Substring(start, i - start);
                        object value = NoValue;
                        if (i < line.Length && line[i] == ':')
                        {
                            i++;
                            value = Argument(line, ref i);
                        }
                        command.Parameters.Add(new CommandParameter(parameter, value));
                    }
                    else
                    {
                        command.Parameters.Add(new CommandParameter(null, Argument(line, ref i)));
                    }
                }
            }
        }

        /// <summary>One value, or several separated by commas (an array).</summary>
        private static object Argument(string line, ref int i)
        {
            var items = new List<object> { Element(line, ref i) };
            int next = i;
            SkipSpace(line, ref next);
            while (next < line.Length && line[next] == ',')
            {
                i = next + 1;
                SkipSpace(line, ref i);
                items.Add(Element(line, ref i));
                next = i;
                SkipSpace(line, ref next);
            }
            return items.Count == 1 ? items[0] : items.ToArray();
        }

        private static object Element(string line, ref int i)
        {
            if (i < line.Length && (line[i] == '\'' || line[i] == '"')) return Quoted(line, ref i);
            string word = Word(line, ref i);
            switch (word.ToLowerInvariant())
            {
                case "$true": return true;
                case "$false": return false;
                case "$null": return null;
                default: return word;
            }
        }

        /// <summary>Text between quotes; the quote written twice stands for itself.</summary>
        private static string Quoted(string line, ref int i)
        {
            char quote = line[i++];
            var text = new StringBuilder();
            while (true)
            {
                if (i >= line.Length) throw new FormatException("The string is missing the terminator: " + quote + ".");
                if (line[i] == quote)
                {
                    if (i + 1 < line.Length && line[i + 1] == quote)
                    {
                        text.Append(quote);
                        i += 2;
                        continue;
                    }
                    i++;
                    return text.ToString();
                }
                text.Append(line[i++]);
            }
        }

        private static string Word(string line, ref int i)
        {
            int start = i;
            while (i < line.Length && !char.IsWhiteSpace(line[i]) && line[i] != '|' && line[i] != ',') i++;
            return line.Substring(start, i - start);
        }

        private static void SkipSpace(string line, ref int i)
        {
            while (i < line.Length && char.IsWhiteSpace(line[i])) i++;
        }
    }
}
