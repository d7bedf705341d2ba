// Stands in for java.util.logging.Formatter and SimpleFormatter: the text of a log record.
namespace java.util.logging
{
	public abstract class Formatter : java.lang.Object
	{
		public abstract string format(LogRecord record);

		/// The message with its parameters put in by MessageFormat when it holds {0} to {3}.
		public virtual string formatMessage(LogRecord record)
		{
			string message = record.getMessage();
			object[] parameters = record.getParameters();
			if (message == null || parameters == null || parameters.Length == 0)
				return message;
			if (message.Contains("{0") || message.Contains("{1") || message.Contains("{2") || message.Contains("{3"))
			{
				try
				{
					return java.text.MessageFormat.format(message, parameters);
				}
				catch (java.lang.IllegalArgumentException)
				{
					return message;
				}
			}
			return message;
		}
	}

	/// Two lines per record: "date time source", then "LEVEL: message" and any stack trace.
	public class SimpleFormatter : Formatter
	{
		public override string format(LogRecord record)
		{
			var date = new java.text.SimpleDateFormat("MMM dd, yyyy h:mm:ss a", Locale.US).format(new Date(record.getMillis()));
			string source = record.getSourceClassName() != null
				? record.getSourceClassName() + (record.getSourceMethodName() != null ? " " + record.getSourceMethodName() : "")
				: record.getLoggerName();
			string nl = java.lang.System.lineSeparator();
			var sb = new System.Text.StringBuilder();
			sb.Append(date).Append(' ').Append(source).Append(nl);
			sb.Append(record.getLevel().getLocalizedName()).Append(": ").Append(formatMessage(record)).Append(nl);
			if (record.getThrown() != null)
			{
				var sw = new java.io.StringWriter();
				java.lang.Throwable.instancehelper_printStackTrace(record.getThrown(), new java.io.PrintWriter(sw));
				sb.Append(sw.toString());
			}
			return sb.ToString();
		}
	}
}
