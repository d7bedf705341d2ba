// Stands in for java.util.logging.Logger: named loggers in a dotted hierarchy, level filtering, handlers up the parent chain.
namespace java.util.logging
{
	public class Logger : java.lang.Object
	{
		private readonly string name;
		private readonly System.Collections.Generic.List<Handler> handlers = new System.Collections.Generic.List<Handler>();
		private Level level;
		private Logger parent;
		private bool useParentHandlers = true;

		/// <summary>
		/// resourceBundleName is ignored, so messages are never localized through a bundle as
		/// Java's Logger does.
		/// </summary>
		protected internal Logger(string name, string resourceBundleName) { this.name = name; }

		/// The logger of that name, created and placed in the hierarchy the first time.
		public static Logger getLogger(string name)
		{
			LogManager manager = LogManager.getLogManager();
			Logger logger = manager.getLogger(name);
			if (logger == null)
			{
				// The manager keeps each logger strongly, so unlike Java's weakly held loggers,
				// one made here is never collected and its level and handlers persist.
				manager.addLogger(new Logger(name, null));
				logger = manager.getLogger(name);
			}
			return logger;
		}

		public virtual string getName() => name;
		public virtual Level getLevel() => level;
		public virtual void setLevel(Level newLevel) => level = newLevel;
		public virtual Logger getParent() => parent;
		public virtual void setParent(Logger parent) => this.parent = parent;
		public virtual void setUseParentHandlers(bool useParentHandlers) => this.useParentHandlers = useParentHandlers;

		public virtual void addHandler(Handler handler)
		{
			lock (handlers)
				handlers.Add(handler ?? throw new java.lang.NullPointerException());
		}

		public virtual void removeHandler(Handler handler)
		{
			lock (handlers)
				handlers.Remove(handler);
		}

		public virtual Handler[] getHandlers()
		{
			lock (handlers)
				return handlers.ToArray();
		}

		/// The level in force: this logger's, else the nearest ancestor's.
		private int effectiveLevel()
		{
			for (Logger l = this; l != null; l = l.parent)
				if (l.level != null)
					return l.level.intValue();
			return Level.INFO.intValue();
		}

		public virtual bool isLoggable(Level level)
		{
			int threshold = effectiveLevel();
			return level.intValue() >= threshold && threshold != Level.OFF.intValue();
		}

		/// Publishes to this logger's handlers, then to its ancestors' while useParentHandlers holds.
		public virtual void log(LogRecord record)
		{
			if (!isLoggable(record.getLevel()))
				return;
			for (Logger l = this; l != null; l = l.parent)
			{
				foreach (Handler h in l.getHandlers())
					h.publish(record);
				if (!l.useParentHandlers)
					break;
			}
		}

		public virtual void log(Level level, string msg) => log(level, msg, (object[])null);

		public virtual void log(Level level, string msg, object param1) => log(level, msg, new[] { param1 });

		public virtual void log(Level level, string msg, object[] @params)
		{
			if (!isLoggable(level))
				return;
			var record = new LogRecord(level, msg);
			record.setLoggerName(name);
			record.setParameters(@params);
			log(record);
		}

		public virtual void log(Level level, string msg, System.Exception thrown)
		{
			if (!isLoggable(level))
				return;
			var record = new LogRecord(level, msg);
			record.setLoggerName(name);
			record.setThrown(thrown);
			log(record);
		}
	}
}
