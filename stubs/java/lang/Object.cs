// Stands in for java.lang.Object: the Java root class, with IKVM's static instancehelper_ calls for any object.
using System.Runtime.CompilerServices;

namespace java.lang
{
	public class Object
	{
		public virtual bool equals(object obj) => ReferenceEquals(this, obj);

		public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);

		public virtual string toString() => getClass().getName() + "@" + Integer.toHexString(hashCode());

		public Class getClass() => Class.of(GetType());

		protected virtual object clone() => MemberwiseClone();

		/// Waits on this object's monitor, which the caller holds (a synchronized method), until notified.
		public void wait() => global::System.Threading.Monitor.Wait(this);

		public void notifyAll() => global::System.Threading.Monitor.PulseAll(this);

		public override bool Equals(object obj) => equals(obj);

		public override int GetHashCode() => hashCode();

		public override string ToString() => toString();

		public static bool instancehelper_equals(object self, object obj) => self is Object o ? o.equals(obj) : self.Equals(obj);

		public static int instancehelper_hashCode(object self) => self is Object o ? o.hashCode() : self.GetHashCode();

		public static string instancehelper_toString(object self) => self is Object o ? o.toString() : self.ToString();

		public static Class instancehelper_getClass(object self) => Class.of(self.GetType());
	}

	/// As IKVM maps it, implementing Comparable also implements System.IComparable.
	public interface Comparable : global::System.IComparable
	{
		int compareTo(object obj);
	}

	/// IKVM's ghost form of CharSequence: a value holding the string or builder, converted from string by a cast.
	public struct CharSequence
	{
		private object value;

		public static implicit operator CharSequence(string s) => new CharSequence { value = s };

		public override string ToString() => String.valueOf(value);
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.All)]
	public sealed class DeprecatedAttribute : global::System.Attribute
	{
		public DeprecatedAttribute(object[] definition) { }
	}
}
