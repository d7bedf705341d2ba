// Stands in for java.lang.Throwable and the java.lang exception and error classes, built on System.Exception.
using System.Runtime.Serialization;

namespace java.lang
{
	[global::System.Serializable]
	public class Throwable : global::System.Exception
	{
		private readonly string detailMessage;
		private readonly Throwable cause;

		public Throwable() { }

		public Throwable(string message) : base(message) { detailMessage = message; }

		public Throwable(string message, global::System.Exception cause) : base(message, cause)
		{
			detailMessage = message;
			this.cause = cause as Throwable;
		}

		public Throwable(global::System.Exception cause) : this(cause == null ? null : instancehelper_toString(cause), cause) { }

		/// <summary>
		/// A null message comes back as .NET's default text, so getMessage is no longer null after
		/// deserializing.
		/// </summary>
		protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context) { detailMessage = base.Message; }

		public override string Message => getMessage() ?? "";

		public virtual string getMessage() => detailMessage;

		public virtual string getLocalizedMessage() => getMessage();

		public virtual Throwable getCause() => cause ?? (InnerException == null ? null : ikvm.runtime.Util.mapException(InnerException));

		public virtual string toString()
		{
			string message = getLocalizedMessage();
			string name = GetType().FullName.Replace('+', '$');
			return message == null ? name : name + ": " + message;
		}

		public override string ToString() => stackTraceText(this);

		public virtual void printStackTrace() => printStackTrace(System.err);

		public virtual void printStackTrace(java.io.PrintStream s) => s.println(ToString());

		public virtual void printStackTrace(java.io.PrintWriter s) => s.println(ToString());

		/// The Java text of a stack trace: the throwable, its frames, then each cause after "Caused by: ".
		private static string stackTraceText(global::System.Exception e)
		{
			var sb = new global::System.Text.StringBuilder();
			for (string prefix = ""; e != null; prefix = "Caused by: ")
			{
				sb.Append(prefix).Append(instancehelper_toString(e));
				// Frames are .NET's StackTrace text, not Java's tab-indented "at" lines, and
				// suppressed exceptions are never printed.
				if (e.StackTrace != null)
					sb.Append(global::System.Environment.NewLine).Append(e.StackTrace);
				e = e is Throwable t ? t.getCause() : e.InnerException;
				if (e != null)
					sb.Append(global::System.Environment.NewLine);
			}
			return sb.ToString();
		}

		public static string instancehelper_toString(global::System.Exception e) => e is Throwable t ? t.toString() : e.GetType().FullName + ": " + e.Message;

		public static void instancehelper_printStackTrace(global::System.Exception e) => System.err.println(stackTraceText(e));

		public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintWriter s) => s.println(stackTraceText(e));
	}

	[global::System.Serializable]
	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
		public Exception(string message, global::System.Exception cause) : base(message, cause) { }
		public Exception(global::System.Exception cause) : base(cause) { }
		protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
		public Error(string message, global::System.Exception cause) : base(message, cause) { }
		protected Error(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
		public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
		public RuntimeException(global::System.Exception cause) : base(cause) { }
		protected RuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class AssertionError : Error
	{
		public AssertionError() { }
		/// <summary>
		/// Java's AssertionError(Object) also makes a Throwable detail its cause; here the detail
		/// only becomes the message text.
		/// </summary>
		public AssertionError(object detail) : base(String.valueOf(detail)) { }
	}

	public class NoSuchMethodError : Error
	{
		public NoSuchMethodError() { }
		public NoSuchMethodError(string message) : base(message) { }
	}

	public class NoSuchFieldError : Error
	{
		public NoSuchFieldError() { }
		public NoSuchFieldError(string message) : base(message) { }
	}

	public class IncompatibleClassChangeError : Error
	{
		public IncompatibleClassChangeError() { }
		public IncompatibleClassChangeError(string message) : base(message) { }
	}

	public class NoSuchMethodException : Exception
	{
		public NoSuchMethodException(string message) : base(message) { }
	}

	public class InstantiationException : Exception
	{
		public InstantiationException(string message) : base(message) { }
	}

	public class IllegalAccessException : Exception
	{
		public IllegalAccessException(string message) : base(message) { }
	}

	public class InterruptedException : Exception
	{
		public InterruptedException() { }
		public InterruptedException(string message) : base(message) { }
	}

	public class ClassNotFoundException : Exception
	{
		public ClassNotFoundException() { }
		public ClassNotFoundException(string message) : base(message) { }
	}

	public class NoSuchFieldException : Exception
	{
		public NoSuchFieldException(string message) : base(message) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
		public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
	}

	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException() { }
		public NumberFormatException(string message) : base(message) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException() { }
		public IllegalStateException(string message) : base(message) { }
	}

	public class NullPointerException : RuntimeException
	{
		public NullPointerException() { }
		public NullPointerException(string message) : base(message) { }
	}

	public class ClassCastException : RuntimeException
	{
		public ClassCastException() { }
		public ClassCastException(string message) : base(message) { }
	}

	public class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException() { }
		public IndexOutOfBoundsException(string message) : base(message) { }
	}

	public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException() { }
		public ArrayIndexOutOfBoundsException(string message) : base(message) { }
	}

	public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public StringIndexOutOfBoundsException(string message) : base(message) { }
	}

	public class SecurityException : RuntimeException
	{
		public SecurityException() { }
		public SecurityException(string message) : base(message) { }
	}

	public class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException() { }
		public UnsupportedOperationException(string message) : base(message) { }
	}
}
