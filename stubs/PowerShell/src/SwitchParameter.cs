// Stands in for System.Management.Automation.SwitchParameter, ConfirmImpact and VerbsCommon.
namespace System.Management.Automation
{
    /// <summary>A parameter given by its name alone (-Name), or -Name:$false.</summary>
    public struct SwitchParameter
    {
        private readonly bool m_Present;

        public SwitchParameter(bool isPresent) { m_Present = isPresent; }

        public bool IsPresent { get { return m_Present; } }

        public bool ToBool() { return m_Present; }

        public static implicit operator bool(SwitchParameter switchParameter) { return switchParameter.m_Present; }

        public static implicit operator SwitchParameter(bool value) { return new SwitchParameter(value); }
    }

    public enum ConfirmImpact
    {
        None,
        Low,
        Medium,
        High
    }

    /// <summary>The common verbs the cmdlets are named with.</summary>
    public static class VerbsCommon
    {
        public const string Get = "Get";
        public const string New = "New";
        public const string Remove = "Remove";
        public const string Search = "Search";
        public const string Set = "Set";
    }
}
