// Stands in for the IKVM runtime helpers the converted code calls: ClassLiteral, CallerID, Serialization, Util, ByteCodeHelper.
using System.Runtime.Serialization;

namespace ikvm.@internal
{
	/// The java.lang.Class of T, as ikvmc writes class literals (T.class).
	public static class ClassLiteral<T>
	{
		public static java.lang.Class Value => java.lang.Class.of(typeof(T));
	}

	/// The caller identity that ikvmc passes to caller-sensitive methods; classes derive their own.
	public abstract class CallerID
	{
		protected CallerID() { }
	}

	/// Java serialization of a converted class through .NET serialization: the instance fields are written and read back.
	public static class Serialization
	{
		public static void writeObject(object obj, SerializationInfo info)
		{
			foreach (System.Reflection.FieldInfo field in FormatterServices.GetSerializableMembers(obj.GetType()))
				info.AddValue(field.DeclaringType.FullName + "." + field.Name, field.GetValue(obj), field.FieldType);
		}

		public static void readObject(object obj, SerializationInfo info)
		{
			foreach (System.Reflection.FieldInfo field in FormatterServices.GetSerializableMembers(obj.GetType()))
				field.SetValue(obj, info.GetValue(field.DeclaringType.FullName + "." + field.Name, field.FieldType));
		}
	}
}

namespace ikvm.runtime
{
	public static class Util
	{
		/// The Java view of a CLR exception: Java throwables as they are, CLR runtime errors as their Java
		/// counterparts, anything else wrapped in a bare Throwable (which is not a java.lang.Exception).
		public static java.lang.Throwable mapException(System.Exception x)
		{
			switch (x)
			{
				case null: return null;
				case java.lang.Throwable t: return t;
				case System.NullReferenceException _: return new java.lang.NullPointerException(x.Message);
				case System.InvalidCastException _: return new java.lang.ClassCastException(x.Message);
				case System.IndexOutOfRangeException _: return new java.lang.ArrayIndexOutOfBoundsException(x.Message);
				case System.ArgumentOutOfRangeException _: return new java.lang.IndexOutOfBoundsException(x.Message);
				case System.Threading.ThreadInterruptedException _: return new java.lang.InterruptedException(x.Message);
				case System.IO.IOException _: return new java.io.IOException(x.Message, x);
				default: return new java.lang.Throwable(x.Message, x);
			}
		}

		public static java.lang.Class getClassFromTypeHandle(System.RuntimeTypeHandle handle) => java.lang.Class.of(System.Type.GetTypeFromHandle(handle));
	}
}

namespace IKVM.Runtime
{
	public static class ByteCodeHelper
	{
		/// A rectangular Java array of arrays (new int[a][b]...): type is the outermost array type.
		public static object multianewarray(System.RuntimeTypeHandle typeHandle, int[] lengths) =>
			Build(System.Type.GetTypeFromHandle(typeHandle), lengths, 0);

		private static System.Array Build(System.Type arrayType, int[] lengths, int level)
		{
			System.Type elementType = arrayType.GetElementType();
			System.Array array = System.Array.CreateInstance(elementType, lengths[level]);
			if (level + 1 < lengths.Length)
				for (int i = 0; i < lengths[level]; i++)
					array.SetValue(Build(elementType, lengths, level + 1), i);
			return array;
		}
	}
}
