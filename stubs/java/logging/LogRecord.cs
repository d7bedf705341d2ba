// Stands in for java.util.logging.LogRecord: one log event (level, message, parameters, time, source, thrown).
using System.Runtime.Serialization;

namespace java.util.logging
{
	[System.Serializable]
	public class LogRecord : java.lang.Object, ISerializable
	{
		private static long sequence;
		private Level level;
		private string message;
		private object[] parameters;
		private long millis;
		private System.Exception thrown;
		private string loggerName;
		private string sourceClassName;
		private string sourceMethodName;
		private bool sourceKnown;
		private readonly long sequenceNumber;
		private readonly int threadID;

		public LogRecord(Level level, string msg)
		{
			this.level = level ?? throw new java.lang.NullPointerException();
			message = msg;
			millis = java.lang.System.currentTimeMillis();
			sequenceNumber = System.Threading.Interlocked.Increment(ref sequence) - 1;
			threadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>
		/// Only level, message, millis and logger name come back; parameters, thrown and source are
		/// lost, and the sequence number and thread ID are new, while Java's serialized form keeps
		/// them.
		/// </summary>
		protected LogRecord(SerializationInfo info, StreamingContext context)
			: this(Level.parse(info.GetString("level")), info.GetString("message"))
		{
			millis = info.GetInt64("millis");
			loggerName = info.GetString("loggerName");
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The level is stored as its number, so a custom level's name comes back as that
			// number.
			info.AddValue("level", level.intValue().ToString());
			info.AddValue("message", message);
			info.AddValue("millis", millis);
			info.AddValue("loggerName", loggerName);
		}

		public Level getLevel() => level;
		public void setLevel(Level level) => this.level = level;
		public string getMessage() => message;
		public void setMessage(string message) => this.message = message;
		public object[] getParameters() => parameters;
		public void setParameters(object[] parameters) => this.parameters = parameters;
		public long getMillis() => millis;
		public void setMillis(long millis) => this.millis = millis;
		public System.Exception getThrown() => thrown;
		public void setThrown(System.Exception thrown) => this.thrown = thrown;
		public string getLoggerName() => loggerName;
		public void setLoggerName(string name) => loggerName = name;
		public long getSequenceNumber() => sequenceNumber;
		public int getThreadID() => threadID;

		public string getSourceClassName()
		{
			inferSource();
			return sourceClassName;
		}

		public void setSourceClassName(string name)
		{
			sourceKnown = true;
			sourceClassName = name;
		}

		public string getSourceMethodName()
		{
			inferSource();
			return sourceMethodName;
		}

		public void setSourceMethodName(string name)
		{
			sourceKnown = true;
			sourceMethodName = name;
		}

		/// The caller of the logger: the first frame after the Logger frames on this thread's stack.
		private void inferSource()
		{
			if (sourceKnown)
				return;
			sourceKnown = true;
			bool inLogger = false;
			foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace().GetFrames() ?? new System.Diagnostics.StackFrame[0])
			{
				System.Type type = frame.GetMethod()?.DeclaringType;
				if (type == null)
					continue;
				bool isLogger = typeof(Logger).IsAssignableFrom(type);
				if (inLogger && !isLogger)
				{
					sourceClassName = type.FullName.Replace('+', '$');
					sourceMethodName = frame.GetMethod().Name;
					return;
				}
				inLogger |= isLogger;
			}
		}
	}
}
