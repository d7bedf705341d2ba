// Stands in for System.Management.Automation.ErrorRecord, ErrorCategoryInfo and ErrorCategory: an error a cmdlet reports.
namespace System.Management.Automation
{
    public class ErrorRecord
    {
        public ErrorRecord(Exception exception, string errorId, ErrorCategory errorCategory, object targetObject)
        {
            Exception = exception ?? throw new ArgumentNullException(nameof(exception));
            FullyQualifiedErrorId = errorId ?? string.Empty;
            TargetObject = targetObject;
            CategoryInfo = new ErrorCategoryInfo(this, errorCategory);
        }

        public Exception Exception { get; }

        public string FullyQualifiedErrorId { get; }

        public object TargetObject { get; }

        public ErrorCategoryInfo CategoryInfo { get; }

        /// <summary>The exception's message, or the whole exception when it has none.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Exception.Message) ? Exception.ToString() : Exception.Message;
        }
    }

    public class ErrorCategoryInfo
    {
        private readonly ErrorRecord m_Record;

        internal ErrorCategoryInfo(ErrorRecord record, ErrorCategory category)
        {
            m_Record = record;
            Category = category;
        }

        public ErrorCategory Category { get; }

        /// <summary>The command that reported the error.</summary>
        public string Activity { get; set; } = string.Empty;

        public string Reason { get { return m_Record.Exception.GetType().Name; } }

        public string TargetName { get { return m_Record.TargetObject == null ? string.Empty : m_Record.TargetObject.ToString(); } }

        public string TargetType { get { return m_Record.TargetObject == null ? string.Empty : m_Record.TargetObject.GetType().Name; } }

        /// <summary>"DeviceError: (target:Type) [Get-Thing], SomeException".</summary>
        public override string ToString()
        {
            // Activity stays empty unless it is set, so the brackets show nothing; PowerShell's
            // own ErrorCategoryInfo falls back to the name of the command that reported the error.
            return string.Format("{0}: ({1}:{2}) [{3}], {4}", Category, TargetName, TargetType, Activity, Reason);
        }
    }

    /// <summary>The categories used, with Windows PowerShell's values.</summary>
    public enum ErrorCategory
    {
        NotSpecified = 0,
        OpenError = 1,
        DeviceError = 3,
        InvalidArgument = 5,
        InvalidData = 6,
        ObjectNotFound = 13,
        ReadError = 22,
        WriteError = 23
    }
}
