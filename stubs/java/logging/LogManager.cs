// Stands in for java.util.logging.LogManager: the logger registry and the logging properties (.level, <name>.level, handlers).
namespace java.util.logging
{
	public class LogManager : java.lang.Object
	{
		private static readonly LogManager manager = new LogManager();
		private readonly System.Collections.Generic.Dictionary<string, Logger> loggers = new System.Collections.Generic.Dictionary<string, Logger>();
		private java.util.Properties props = new java.util.Properties();
		private readonly Logger root;

		protected LogManager()
		{
			root = new Logger("", null);
			root.setLevel(Level.INFO);
			loggers[""] = root;
			root.addHandler(new ConsoleHandler(this));
		}

		public static LogManager getLogManager() => manager;

		public virtual string getProperty(string name) => props.getProperty(name);

		public virtual Logger getLogger(string name)
		{
			lock (loggers)
				return loggers.TryGetValue(name, out Logger l) ? l : null;
		}

		/// Registers a logger under its name: sets its parent to the nearest registered ancestor, re-parents
		/// registered descendants, and applies a configured "<name>.level". False if the name is taken.
		public virtual bool addLogger(Logger logger)
		{
			string name = logger.getName();
			lock (loggers)
			{
				if (loggers.ContainsKey(name))
					return false;
				loggers[name] = logger;
				logger.setParent(nearestAncestor(name));
				foreach (Logger other in loggers.Values)
					if (other != logger && other != root && other.getName().StartsWith(name + ".") && nearestAncestor(other.getName()) == logger)
						other.setParent(logger);
			}
			string configured = getProperty(name + ".level");
			if (configured != null)
				logger.setLevel(Level.parse(configured));
			return true;
		}

		private Logger nearestAncestor(string name)
		{
			for (int dot = name.LastIndexOf('.'); dot > 0; dot = name.LastIndexOf('.', dot - 1))
				if (loggers.TryGetValue(name.Substring(0, dot), out Logger l))
					return l;
			return name.Length == 0 ? null : root;
		}

		/// Reads the file named by the system property java.util.logging.config.file; without it keeps the defaults.
		public virtual void readConfiguration()
		{
			string file = java.lang.System.getProperty("java.util.logging.config.file");
			if (file == null)
				return;
			var input = new java.io.FileInputStream(file);
			try
			{
				readConfiguration(input);
			}
			finally
			{
				input.close();
			}
		}

		/// Replaces the properties, applies the levels to registered loggers and installs the root "handlers".
		public virtual void readConfiguration(java.io.InputStream ins)
		{
			var next = new java.util.Properties();
			next.load(ins);
			props = next;
			foreach (Handler h in root.getHandlers())
			{
				root.removeHandler(h);
				h.close();
			}
			foreach (Logger l in snapshot())
				l.setLevel(l == root ? Level.parse(getProperty(".level") ?? "INFO") : getProperty(l.getName() + ".level") is string v ? Level.parse(v) : null);
			foreach (string className in (getProperty("handlers") ?? "").Split(new[] { ',', ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				try
				{
					root.addHandler((Handler)java.lang.Class.forName(className).newInstance());
				}
				catch (System.Exception e)
				{
					java.lang.System.err.println("Can't load log handler \"" + className + "\": " + e.Message);
				}
			}
		}

		private Logger[] snapshot()
		{
			lock (loggers)
				return new System.Collections.Generic.List<Logger>(loggers.Values).ToArray();
		}
	}
}
