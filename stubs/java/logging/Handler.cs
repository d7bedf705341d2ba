// Stands in for java.util.logging.Handler and ConsoleHandler: level-filtered, formatted output.
namespace java.util.logging
{
	public abstract class Handler : java.lang.Object
	{
		private Level level = Level.ALL;
		private Formatter formatter;

		public abstract void publish(LogRecord record);
		public abstract void flush();
		public abstract void close();

		public virtual Level getLevel() => level;
		public virtual void setLevel(Level newLevel) => level = newLevel ?? throw new java.lang.NullPointerException();
		public virtual Formatter getFormatter() => formatter;
		public virtual void setFormatter(Formatter newFormatter) => formatter = newFormatter ?? throw new java.lang.NullPointerException();

		public virtual bool isLoggable(LogRecord record) =>
			record != null && record.getLevel().intValue() >= level.intValue() && level.intValue() != Level.OFF.intValue();

		/// Reads "<class>.level" and "<class>.formatter" from the logging properties.
		internal void configure(LogManager manager, Level defaultLevel)
		{
			string prefix = GetType().FullName;
			string configuredLevel = manager.getProperty(prefix + ".level");
			// A bad configured level throws here, while Java falls back to the default level.
			level = configuredLevel != null ? Level.parse(configuredLevel) : defaultLevel;
			string configuredFormatter = manager.getProperty(prefix + ".formatter");
			formatter = new SimpleFormatter();
			if (configuredFormatter != null)
			{
				try
				{
					formatter = (Formatter)java.lang.Class.forName(configuredFormatter.Trim()).newInstance();
				}
				catch (System.Exception)
				{
				}
			}
		}
	}

	/// Writes formatted records to System.err; level from "java.util.logging.ConsoleHandler.level" (INFO by default).
	public class ConsoleHandler : Handler
	{
		public ConsoleHandler() : this(LogManager.getLogManager()) { }

		internal ConsoleHandler(LogManager manager) { configure(manager, Level.INFO); }

		public override void publish(LogRecord record)
		{
			if (!isLoggable(record))
				return;
			// A formatter that throws passes the exception to the logging caller; Java reports it
			// to the ErrorManager and drops the record.
			string text = getFormatter().format(record);
			lock (this)
				java.lang.System.err.print(text);
		}

		public override void flush() => java.lang.System.err.flush();

		public override void close() => flush();
	}
}
