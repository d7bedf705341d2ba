// Stands in for the cmdlet metadata attributes of System.Management.Automation: Cmdlet, Parameter, Alias and ValidateNotNullOrEmpty.
using System.Collections;

namespace System.Management.Automation
{
    /// <summary>Names a cmdlet class Verb-Noun; classes that are not cmdlets are not exported for it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CmdletAttribute : Attribute
    {
        public CmdletAttribute(string verbName, string nounName)
        {
            VerbName = verbName;
            NounName = nounName;
        }

        public string VerbName { get; }

        public string NounName { get; }

        public string DefaultParameterSetName { get; set; }

        public bool SupportsShouldProcess { get; set; }

        public ConfirmImpact ConfirmImpact { get; set; } = ConfirmImpact.Medium;
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public sealed class ParameterAttribute : Attribute
    {
        public const string AllParameterSets = "__AllParameterSets";

        /// <summary>int.MinValue: not positional.</summary>
        public int Position { get; set; } = int.MinValue;

        public string ParameterSetName { get; set; } = AllParameterSets;

        public bool Mandatory { get; set; }

        public bool ValueFromPipeline { get; set; }

        public bool ValueFromPipelineByPropertyName { get; set; }

        public string HelpMessage { get; set; }

        /// <summary>The base name of the resources (in the cmdlet's assembly) that hold HelpMessageResourceId.</summary>
        public string HelpMessageBaseName { get; set; }

        public string HelpMessageResourceId { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AliasAttribute : Attribute
    {
        public AliasAttribute(params string[] aliasNames)
        {
            AliasNames = aliasNames;
        }

        public string[] AliasNames { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateNotNullOrEmptyAttribute : Attribute
    {
        /// <summary>
        /// Throws when the argument is null, an empty string, an empty collection, or a collection
        /// holding null or an empty string. Other values (numbers, enums) pass.
        /// </summary>
        internal void Validate(object arguments)
        {
            if (arguments == null)
                throw new ArgumentException("The argument is null. Provide a valid value for the argument, and then try running the command again.");
            if (arguments is string text)
            {
                if (text.Length == 0)
                    throw new ArgumentException("The argument is null or empty. Provide an argument that is not null or empty, and then try the command again.");
                return;
            }
            if (arguments is IEnumerable items)
            {
                bool any = false;
                foreach (object item in items)
                {
                    any = true;
                    if (item == null || item as string == string.Empty)
                        throw new ArgumentException("The argument is null, empty, or an element of the argument collection contains a null value. Supply a collection that does not contain any null values and then try the command again.");
                }
                if (!any)
                    throw new ArgumentException("The argument is null, empty, or an element of the argument collection contains a null value. Supply a collection that does not contain any null values and then try the command again.");
            }
        }
    }
}
