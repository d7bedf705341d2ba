// Stands in for java.lang.reflect.Method, Constructor and InvocationTargetException: calls through CLR reflection.
using System.Reflection;

namespace java.lang.reflect
{
	public sealed class Method : Object
	{
		private readonly MethodInfo info;

		internal Method(MethodInfo info) { this.info = info; }

		public string getName() => info.Name;

		/// Calls the method; what it throws comes back wrapped in InvocationTargetException.
		public object invoke(object obj, params object[] args)
		{
			try
			{
				return info.Invoke(obj, args);
			}
			catch (TargetInvocationException e)
			{
				throw new InvocationTargetException(e.InnerException);
			}
		}
	}

	public sealed class Constructor : Object
	{
		private readonly ConstructorInfo info;

		internal Constructor(ConstructorInfo info) { this.info = info; }

		public object newInstance(params object[] initargs)
		{
			try
			{
				return info.Invoke(initargs);
			}
			catch (TargetInvocationException e)
			{
				throw new InvocationTargetException(e.InnerException);
			}
		}
	}

	public class InvocationTargetException : Exception
	{
		private readonly global::System.Exception target;

		/// <summary>
		/// getMessage gives the target's toString text here, where Java's gives null.
		/// </summary>
		public InvocationTargetException(global::System.Exception target) : base(target) { this.target = target; }

		public global::System.Exception getTargetException() => target;
	}
}
