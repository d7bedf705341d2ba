// Stands in for java.lang.System: out/err streams, system properties, time, arraycopy and exit.
namespace java.lang
{
	public static class System
	{
		public static readonly java.io.PrintStream @out = new java.io.PrintStream(() => global::System.Console.Out);
		public static readonly java.io.PrintStream err = new java.io.PrintStream(() => global::System.Console.Error);
		private static readonly java.util.Properties props = InitialProperties();

		private static java.util.Properties InitialProperties()
		{
			var p = new java.util.Properties();
			p.setProperty("line.separator", global::System.Environment.NewLine);
			p.setProperty("file.separator", global::System.IO.Path.DirectorySeparatorChar.ToString());
			p.setProperty("path.separator", global::System.IO.Path.PathSeparator.ToString());
			p.setProperty("user.dir", global::System.Environment.CurrentDirectory);
			p.setProperty("user.home", global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile));
			p.setProperty("user.name", global::System.Environment.UserName);
			p.setProperty("java.io.tmpdir", global::System.IO.Path.GetTempPath());
			// Gives the CLR platform name, such as Win32NT or Unix, rather than Java's OS name;
			// the other standard Java properties are not set.
			p.setProperty("os.name", global::System.Environment.OSVersion.Platform.ToString());
			return p;
		}

		public static string getProperty(string key) => props.getProperty(key);
		public static string getProperty(string key, string def) => props.getProperty(key, def);

		public static string setProperty(string key, string value) => (string)props.setProperty(key, value);

		public static string lineSeparator() => getProperty("line.separator");

		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length) =>
			global::System.Array.Copy((global::System.Array)src, srcPos, (global::System.Array)dest, destPos, length);

		public static long currentTimeMillis() => global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

		public static void exit(int status) => global::System.Environment.Exit(status);
	}

	public static class Math
	{
		public static int abs(int a) => a < 0 ? -a : a;
		public static long abs(long a) => a < 0 ? -a : a;
		public static double abs(double a) => global::System.Math.Abs(a);
		public static double ceil(double a) => global::System.Math.Ceiling(a);
		public static double pow(double a, double b) => global::System.Math.Pow(a, b);
		/// <summary>
		/// NaN and out-of-range values don't give Java's 0 or long limits.
		/// </summary>
		public static long round(double a) => (long)global::System.Math.Floor(a + 0.5);
		public static int round(float a) => (int)global::System.Math.Floor(a + 0.5f);
	}
}
