// Stands in for java.lang.reflect.Field: a public field read through CLR reflection.
using System.Reflection;

namespace java.lang.reflect
{
	public sealed class Field : Object
	{
		private readonly FieldInfo info;

		internal Field(FieldInfo info) { this.info = info; }

		public string getName() => info.Name;

		/// The value, primitives boxed as Java boxes them.
		public object get(object obj, ikvm.@internal.CallerID callerID = null)
		{
			object value = info.IsLiteral ? info.GetRawConstantValue() : info.GetValue(obj);
			switch (value)
			{
				case int i: return Integer.valueOf(i);
				case long l: return Long.valueOf(l);
				case bool b: return Boolean.valueOf(b);
				case double d: return Double.valueOf(d);
				default: return value;
			}
		}
	}
}
