namespace StorageExplorer.Common.Exception
{
    /// <summary>
    /// An error to show the user: the operation that failed, a title and a text for the message box,
    /// and the exception behind it.
    /// </summary>
    public class ClientException : System.Exception
    {
        public ClientException(string operation, string messageSummary, string messageDetail, System.Exception innerException)
            : base(messageDetail, innerException)
        {
            PerformingOperation = operation;
            MessageSummary = messageSummary;
            MessageDetail = messageDetail;
        }

        public string PerformingOperation { get; set; }

        public string MessageSummary { get; private set; }

        public string MessageDetail { get; private set; }
    }
}
