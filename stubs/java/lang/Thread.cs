// Stands in for java.lang.Thread: a Java thread over System.Threading.Thread.
using System.Runtime.CompilerServices;

namespace java.lang
{
	public class Thread : Object
	{
		private static readonly ConditionalWeakTable<global::System.Threading.Thread, Thread> threads = new ConditionalWeakTable<global::System.Threading.Thread, Thread>();
		private static int count;
		private global::System.Threading.Thread thread;
		private string name;

		public Thread() { name = "Thread-" + global::System.Threading.Interlocked.Increment(ref count); }

		private Thread(global::System.Threading.Thread thread)
		{
			this.thread = thread;
			name = thread.Name ?? (thread.ManagedThreadId == 1 ? "main" : "Thread-" + thread.ManagedThreadId);
		}

		/// The Java thread of the calling CLR thread, made on first use for threads not started here.
		public static Thread currentThread() => threads.GetValue(global::System.Threading.Thread.CurrentThread, t => new Thread(t));

		public virtual void run() { }

		public void start()
		{
			if (thread != null)
				throw new IllegalStateException("Thread already started");
			// Background threads never keep the process alive; Java's threads are non-daemon by
			// default.
			thread = new global::System.Threading.Thread(run) { IsBackground = true, Name = name };
			threads.Add(thread, this);
			thread.Start();
		}

		public string getName() => name;

		public void setName(string name) => this.name = name;

		public static void @yield() => global::System.Threading.Thread.Yield();

		/// <summary>
		/// sleep(-1) blocks forever here, unlike Java, which throws for any negative time.
		/// </summary>
		public static void sleep(long millis) => global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMilliseconds(millis));

		public override string toString() => "Thread[" + name + "]";
	}
}
