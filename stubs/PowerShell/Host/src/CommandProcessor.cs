// Stands in for PowerShell's command processor and parameter binder: one cmdlet of the pipeline, its arguments bound by the parameter attributes (named, positional, from the pipeline), and its output streams.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;
using System.Resources;

namespace Stubs.PowerShell
{
    /// <summary>A cmdlet a snap-in exports: its Verb-Noun, class and parameters.</summary>
    public class CmdletInfo
    {
        public readonly string Name;
        public readonly Type Type;
        public readonly CmdletAttribute Attribute;
        public readonly List<CmdletParameter> Parameters;

        public CmdletInfo(Type type, CmdletAttribute attribute)
        {
            Type = type;
            Attribute = attribute;
            Name = attribute.VerbName + "-" + attribute.NounName;
            // A property redeclared in a derived class is taken once, the derived one.
            Parameters = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.IsDefined(typeof(ParameterAttribute), true))
                .GroupBy(p => p.Name).Select(g => new CmdletParameter(g.First())).ToList();
        }
    }

    public class CmdletParameter
    {
        public readonly PropertyInfo Property;
        public readonly ParameterAttribute[] Attributes;
        public readonly string[] Aliases;
        public readonly ValidateNotNullOrEmptyAttribute Validator;

        public CmdletParameter(PropertyInfo property)
        {
            Property = property;
            Attributes = (ParameterAttribute[])property.GetCustomAttributes(typeof(ParameterAttribute), true);
            var alias = (AliasAttribute)property.GetCustomAttributes(typeof(AliasAttribute), true).FirstOrDefault();
            Aliases = alias == null ? new string[0] : alias.AliasNames;
            Validator = (ValidateNotNullOrEmptyAttribute)property.GetCustomAttributes(typeof(ValidateNotNullOrEmptyAttribute), true).FirstOrDefault();
        }

        public string Name { get { return Property.Name; } }

        public bool IsSwitch { get { return Property.PropertyType == typeof(SwitchParameter); } }

        /// <summary>The attribute that applies in the set: the set's own, or the one for all sets; null: not in the set.</summary>
        public ParameterAttribute In(string set)
        {
            return Attributes.FirstOrDefault(a => a.ParameterSetName == set) ??
                Attributes.FirstOrDefault(a => a.ParameterSetName == ParameterAttribute.AllParameterSets);
        }

        public bool Matches(string name)
        {
            return Name.Equals(name, StringComparison.OrdinalIgnoreCase) || Aliases.Any(a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>HelpMessage, or the text HelpMessageResourceId names in the resources HelpMessageBaseName names.</summary>
        public string HelpMessage(ParameterAttribute attribute)
        {
            if (attribute.HelpMessage != null || attribute.HelpMessageBaseName == null) return attribute.HelpMessage;
            return new ResourceManager(attribute.HelpMessageBaseName, Property.DeclaringType.Assembly).GetString(attribute.HelpMessageResourceId);
        }
    }

    /// <summary>ThrowTerminatingError's error, on its way to the command's processor.</summary>
    public class TerminatingError : Exception
    {
        public readonly ErrorRecord Record;

        public TerminatingError(ErrorRecord record) : base(record.ToString())
        {
            Record = record;
        }
    }

    /// <summary>
    /// Thrown once a terminating error has been reported, and by every later call of a command
    /// on the pipeline, so that a command that catches it cannot go on.
    /// </summary>
    public class PipelineStoppedException : Exception
    {
    }

    public class ParameterBindingException : Exception
    {
        public ParameterBindingException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class CommandProcessor : ICommandRuntime
    {
        private readonly Shell m_Shell;
        private Cmdlet m_Cmdlet;
        /// <summary>Bound from the command line, and from the current input object.</summary>
        private readonly HashSet<CmdletParameter> m_Bound = new HashSet<CmdletParameter>();
        private readonly HashSet<CmdletParameter> m_InputBound = new HashSet<CmdletParameter>();
        private readonly List<string> m_Sets;
        private string m_Set;
        private bool m_Verbose;
        private bool m_WhatIf;
        private bool m_Confirm;

        public readonly CmdletInfo Info;
        /// <summary>The command that receives this one's output; null: the host prints it.</summary>
        public CommandProcessor Next;

        /// <summary>Creates the cmdlet and binds the command line's arguments; a binding error is terminating.</summary>
        public CommandProcessor(Shell shell, CmdletInfo info, Command command, bool takesInput)
        {
            m_Shell = shell;
            Info = info;
            List<string> named = info.Parameters.SelectMany(p => p.Attributes).Select(a => a.ParameterSetName)
                .Where(s => s != ParameterAttribute.AllParameterSets).Distinct().ToList();
            m_Sets = named.Count > 0 ? named : new List<string> { ParameterAttribute.AllParameterSets };
            Run(() =>
            {
                m_Cmdlet = (Cmdlet)Activator.CreateInstance(info.Type);
                m_Cmdlet.CommandRuntime = this;
                BindArguments(command.Parameters);
                ResolveSet(takesInput);
            });
        }

        public void Begin() { Run(m_Cmdlet.DoBeginProcessing); }

        /// <summary>
        /// One record: binds the input object (null for the first command, which runs once) and
        /// calls ProcessRecord; input that binds to nothing or leaves a mandatory parameter unbound
        /// is reported and skipped.
        /// </summary>
        public void Process(object input, bool hasInput)
        {
            if (hasInput)
            {
                try
                {
                    BindInput(input);
                    CheckMandatory(false);
                }
                catch (ParameterBindingException e)
                {
                    WriteError(new ErrorRecord(e, "InputObjectNotBound", ErrorCategory.InvalidArgument, input));
                    return;
                }
            }
            Run(m_Cmdlet.DoProcessRecord);
        }

        public void End() { Run(m_Cmdlet.DoEndProcessing); }

        /// <summary>
        /// Runs cmdlet code. A terminating error, or any other exception, is reported as this
        /// command's and stops the pipeline.
        /// </summary>
        private void Run(Action code)
        {
            try
            {
                code();
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                ErrorRecord record = e is TerminatingError ? ((TerminatingError)e).Record
                    : new ErrorRecord(e, e.GetType().Name, e is ParameterBindingException ? ErrorCategory.InvalidArgument : ErrorCategory.NotSpecified, null);
                m_Shell.PrintError(record, this);
                m_Shell.Stopping = true;
                throw new PipelineStoppedException();
            }
        }

        private void BindArguments(List<CommandParameter> arguments)
        {
            var positional = new List<object>();
            for (int i = 0; i < arguments.Count; i++)
            {
                CommandParameter argument = arguments[i];
                if (argument.Name == null)
                {
                    positional.Add(argument.Value);
                    continue;
                }
                CmdletParameter parameter = Find(argument.Name);
                object value = argument.Value;
                if (parameter == null && "Verbose".StartsWith(argument.Name, StringComparison.OrdinalIgnoreCase))
                {
                    m_Verbose = value == Parser.NoValue || (bool)Convert(value, typeof(bool));
                    continue;
                }
                if (parameter == null && Info.Attribute.SupportsShouldProcess && "WhatIf".StartsWith(argument.Name, StringComparison.OrdinalIgnoreCase))
                {
                    m_WhatIf = value == Parser.NoValue || (bool)Convert(value, typeof(bool));
                    continue;
                }
                if (parameter == null && Info.Attribute.SupportsShouldProcess && "Confirm".StartsWith(argument.Name, StringComparison.OrdinalIgnoreCase))
                {
                    m_Confirm = value == Parser.NoValue || (bool)Convert(value, typeof(bool));
                    continue;
                }
                if (parameter == null) Fail("A parameter cannot be found that matches parameter name '{0}'.", argument.Name);
                if (value == Parser.NoValue && parameter.IsSwitch) value = true;
                else if (value == Parser.NoValue)
                {
                    if (i + 1 >= arguments.Count || arguments[i + 1].Name != null)
                        Fail("Missing an argument for parameter '{0}'. Specify a parameter of type '{1}' and try again.", parameter.Name, parameter.Property.PropertyType);
                    value = arguments[++i].Value;
                }
                if (m_Bound.Contains(parameter)) Fail("Cannot bind parameter because parameter '{0}' is specified more than once.", parameter.Name);
                Bind(parameter, value, m_Bound);
            }
            NarrowSets();
            // The n-th positional argument goes to the parameters of the n-th lowest position.
            List<IGrouping<int, CmdletParameter>> positions = Info.Parameters.Where(p => !m_Bound.Contains(p))
                .SelectMany(p => m_Sets.Select(s => p.In(s)).Where(a => a != null && a.Position != int.MinValue).Select(a => new { p, a.Position }))
                .GroupBy(x => x.Position, x => x.p).OrderBy(g => g.Key).ToList();
            for (int n = 0; n < positional.Count; n++)
            {
                if (n >= positions.Count) Fail("A positional parameter cannot be found that accepts argument '{0}'.", Text(positional[n]));
                List<CmdletParameter> candidates = positions[n].Distinct().ToList();
                if (candidates.Count > 1)
                    Fail("Cannot bind the positional argument '{0}': parameters {1} all take position {2}; name the parameter.", Text(positional[n]), string.Join(", ", candidates.Select(c => c.Name)), positions[n].Key);
                Bind(candidates[0], positional[n], m_Bound);
            }
            NarrowSets();
        }

        /// <summary>By name or alias, or by a prefix of exactly one name.</summary>
        private CmdletParameter Find(string name)
        {
            CmdletParameter exact = Info.Parameters.FirstOrDefault(p => p.Matches(name));
            if (exact != null) return exact;
            List<CmdletParameter> prefixed = Info.Parameters.Where(p => p.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase)).ToList();
            if (prefixed.Count > 1) Fail("Parameter cannot be processed because the parameter name '{0}' is ambiguous. Possible matches include: {1}.", name, string.Join(" ", prefixed.Select(p => "-" + p.Name)));
            return prefixed.FirstOrDefault();
        }

        /// <summary>Keeps the parameter sets that hold every bound parameter.</summary>
        private void NarrowSets()
        {
            List<string> sets = m_Sets.Where(s => m_Bound.All(p => p.In(s) != null)).ToList();
            if (sets.Count == 0) Fail("Parameter set cannot be resolved using the specified named parameters.");
            m_Sets.RemoveAll(s => !sets.Contains(s));
        }

        /// <summary>
        /// Picks the parameter set: the only one left, else the default, else the only one whose
        /// mandatory parameters are bound; then checks that they are (except, for a command that
        /// takes input, those the input can bind).
        /// </summary>
        private void ResolveSet(bool takesInput)
        {
            string preferred = Info.Attribute.DefaultParameterSetName;
            if (m_Sets.Count == 1) m_Set = m_Sets[0];
            else if (m_Sets.Contains(preferred)) m_Set = preferred;
            else
            {
                List<string> complete = m_Sets.Where(s => Missing(s, takesInput).Count == 0).ToList();
                if (complete.Count != 1) Fail("Parameter set cannot be resolved using the specified named parameters.");
                m_Set = complete[0];
            }
            CheckMandatory(takesInput);
        }

        private List<CmdletParameter> Missing(string set, bool takesInput)
        {
            return Info.Parameters.Where(p => !m_Bound.Contains(p) && !m_InputBound.Contains(p)).Where(p =>
            {
                ParameterAttribute a = p.In(set);
                return a != null && a.Mandatory && !(takesInput && (a.ValueFromPipeline || a.ValueFromPipelineByPropertyName));
            }).ToList();
        }

        private void CheckMandatory(bool takesInput)
        {
            List<CmdletParameter> missing = Missing(m_Set, takesInput);
            if (missing.Count > 0)
                Fail("Cannot process command because of one or more missing mandatory parameters: {0}.",
                    string.Join(", ", missing.Select(p => p.HelpMessage(p.In(m_Set)) is string help ? p.Name + " (" + help + ")" : p.Name)));
        }

        /// <summary>
        /// Binds the input object to the parameters of the set that take pipeline input, in
        /// PowerShell's order: the object itself without conversion, a property of the same name
        /// without conversion, then both with conversion.
        /// </summary>
        private void BindInput(object input)
        {
            m_InputBound.Clear();
            foreach (bool convert in new[] { false, true })
            {
                foreach (CmdletParameter p in Open(a => a.ValueFromPipeline))
                {
                    TryBind(p, input, convert);
                }
                foreach (CmdletParameter p in Open(a => a.ValueFromPipelineByPropertyName))
                {
                    PropertyInfo property = input == null ? null : input.GetType().GetProperties().FirstOrDefault(x => x.GetIndexParameters().Length == 0 && p.Matches(x.Name));
                    if (property != null) TryBind(p, property.GetValue(input), convert);
                }
            }
            if (m_InputBound.Count == 0)
                throw new ParameterBindingException("The input object cannot be bound to any parameters for the command either because the command does not take pipeline input or the input and its properties do not match any of the parameters that take pipeline input.");
        }

        /// <summary>The parameters of the set, not bound yet, that take input the way the test says.</summary>
        private List<CmdletParameter> Open(Func<ParameterAttribute, bool> takes)
        {
            return Info.Parameters.Where(p => !m_Bound.Contains(p) && !m_InputBound.Contains(p) && p.In(m_Set) != null && takes(p.In(m_Set))).ToList();
        }

        /// <summary>Without conversion, only a value of the parameter's type (or its element type) binds.</summary>
        private void TryBind(CmdletParameter parameter, object value, bool convert)
        {
            Type type = parameter.Property.PropertyType;
            Type element = ElementType(type);
            if (!convert && !(value != null && (type.IsInstanceOfType(value) || element != null && element.IsInstanceOfType(value)))) return;
            try
            {
                Bind(parameter, value, m_InputBound);
            }
            catch (ParameterBindingException)
            {
            }
        }

        /// <summary>Converts, validates and sets; a failure throws ParameterBindingException.</summary>
        private void Bind(CmdletParameter parameter, object value, HashSet<CmdletParameter> bound)
        {
            object converted;
            try
            {
                converted = Convert(value, parameter.Property.PropertyType);
            }
            catch (Exception e)
            {
                throw new ParameterBindingException(string.Format("Cannot bind parameter '{0}'. Cannot convert value \"{1}\" to type \"{2}\". Error: \"{3}\"",
                    parameter.Name, Text(value), parameter.Property.PropertyType, e.Message), e);
            }
            try
            {
                if (parameter.Validator != null) parameter.Validator.Validate(converted);
            }
            catch (ArgumentException e)
            {
                throw new ParameterBindingException(string.Format("Cannot validate argument on parameter '{0}'. {1}", parameter.Name, e.Message), e);
            }
            try
            {
                parameter.Property.SetValue(m_Cmdlet, converted);
            }
            catch (TargetInvocationException e)
            {
                throw new ParameterBindingException(string.Format("Cannot bind parameter '{0}' to the target. Exception setting \"{0}\": \"{1}\"", parameter.Name, e.InnerException.Message), e.InnerException);
            }
            bound.Add(parameter);
        }

        /// <summary>
        /// The conversions the arguments need: none when the value fits; a value or several into
        /// an array or list; text or a number into an enum; IConvertible values (text, numbers,
        /// booleans) into one another; anything into text.
        /// </summary>
        public static object Convert(object value, Type type)
        {
            if (type == typeof(SwitchParameter)) return new SwitchParameter((bool)Convert(value, typeof(bool)));
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            Type element = ElementType(type);
            if (element != null)
            {
                object[] items = value is IEnumerable && !(value is string) ? ((IEnumerable)value).Cast<object>().ToArray() : new[] { value };
                object[] converted = items.Select(item => Convert(item, element)).ToArray();
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, converted.Length);
                    Array.Copy(converted, array, converted.Length);
                    return array;
                }
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (object item in converted) list.Add(item);
                return list;
            }
            if (type.IsEnum) return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
            if (type == typeof(string)) return value.ToString();
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            throw new InvalidCastException(string.Format("Cannot convert the \"{0}\" value of type \"{1}\" to type \"{2}\".", value, value.GetType(), type));
        }

        /// <summary>The element type of an array or of a List&lt;T&gt; (or an interface List&lt;T&gt; implements); null for other types.</summary>
        private static Type ElementType(Type type)
        {
            if (type.IsArray) return type.GetElementType();
            if (type.IsGenericType && type.GetGenericArguments().Length == 1 && type.IsAssignableFrom(typeof(List<>).MakeGenericType(type.GetGenericArguments())))
                return type.GetGenericArguments()[0];
            return null;
        }

        private static string Text(object value)
        {
            return value is object[] items ? string.Join(",", items.Select(Text)) : value == null ? "" : value.ToString();
        }

        private void Fail(string format, params object[] args)
        {
            throw new ParameterBindingException(string.Format(format, args));
        }

        #region ICommandRuntime

        private void CheckStopping()
        {
            if (m_Shell.Stopping) throw new PipelineStoppedException();
        }

        public void WriteObject(object sendToPipeline)
        {
            CheckStopping();
            if (Next != null) Next.Process(sendToPipeline, true);
            else m_Shell.Print(sendToPipeline);
        }

        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            if (enumerateCollection && sendToPipeline is IEnumerable && !(sendToPipeline is string))
            {
                foreach (object item in (IEnumerable)sendToPipeline) WriteObject(item);
            }
            else
            {
                WriteObject(sendToPipeline);
            }
        }

        public void WriteError(ErrorRecord errorRecord)
        {
            CheckStopping();
            m_Shell.PrintError(errorRecord, this);
        }

        public void WriteWarning(string text)
        {
            CheckStopping();
            m_Shell.Output.WriteLine("WARNING: " + text);
        }

        public void WriteVerbose(string text)
        {
            CheckStopping();
            if (m_Verbose) m_Shell.Output.WriteLine("VERBOSE: " + text);
        }

        public void ThrowTerminatingError(ErrorRecord errorRecord) { throw new TerminatingError(errorRecord); }

        /// <summary>
        /// -WhatIf tells the action and refuses it; -Confirm, or a cmdlet of high impact (the
        /// default confirm preference), asks the user on standard input, where Enter means yes.
        /// </summary>
        public bool ShouldProcess(string target, string action)
        {
            CheckStopping();
            string operation = string.Format("Performing the operation \"{0}\" on target \"{1}\".", action, target);
            if (m_WhatIf)
            {
                m_Shell.Output.WriteLine("What if: " + operation);
                return false;
            }
            if (!m_Confirm && Info.Attribute.ConfirmImpact < ConfirmImpact.High) return true;
            m_Shell.Output.WriteLine("Confirm" + Environment.NewLine + "Are you sure you want to perform this action?" + Environment.NewLine + operation);
            m_Shell.Output.Write("[Y] Yes  [N] No  (default is \"Y\"): ");
            string answer = Console.In.ReadLine();
            return answer != null && (answer.Trim().Length == 0 || answer.Trim().StartsWith("Y", StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }
}
