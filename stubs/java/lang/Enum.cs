// Stands in for java.lang.Enum: the base of converted Java enums (name, ordinal, valueOf by name).
using System.Reflection;

namespace java.lang
{
	[global::System.Serializable]
	public abstract class Enum : Object, Comparable
	{
		private readonly string enumName;
		private readonly int enumOrdinal;

		protected Enum(string name, int ordinal)
		{
			enumName = name;
			enumOrdinal = ordinal;
		}

		public string name() => enumName;

		public int ordinal() => enumOrdinal;

		public override string toString() => enumName;

		public sealed override bool equals(object obj) => ReferenceEquals(this, obj);

		public sealed override int hashCode() => base.hashCode();

		int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
		public int compareTo(object obj) => enumOrdinal - ((Enum)obj).enumOrdinal;

		/// The constant of enumClass named name: its public static field of that name.
		public static Enum valueOf(Class enumClass, string name)
		{
			if (name == null)
				throw new NullPointerException("Name is null");
			foreach (FieldInfo field in enumClass.Type.GetFields(BindingFlags.Public | BindingFlags.Static))
				if (field.GetValue(null) is Enum constant && constant.enumName == name)
					return constant;
			throw new IllegalArgumentException("No enum constant " + enumClass.getName() + "." + name);
		}
	}
}
