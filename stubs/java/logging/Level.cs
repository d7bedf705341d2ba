// Stands in for java.util.logging.Level: named levels ordered by their int value.
using System.Runtime.Serialization;

namespace java.util.logging
{
	[System.Serializable]
	public class Level : java.lang.Object, ISerializable
	{
		public static readonly Level OFF = new Level("OFF", int.MaxValue);
		public static readonly Level SEVERE = new Level("SEVERE", 1000);
		public static readonly Level WARNING = new Level("WARNING", 900);
		public static readonly Level INFO = new Level("INFO", 800);
		public static readonly Level CONFIG = new Level("CONFIG", 700);
		public static readonly Level FINE = new Level("FINE", 500);
		public static readonly Level FINER = new Level("FINER", 400);
		public static readonly Level FINEST = new Level("FINEST", 300);
		public static readonly Level ALL = new Level("ALL", int.MinValue);
		private static readonly Level[] known = { OFF, SEVERE, WARNING, INFO, CONFIG, FINE, FINER, FINEST, ALL };

		private readonly string name;
		private readonly int value;

		protected Level(string name, int value)
		{
			this.name = name;
			this.value = value;
		}

		/// <summary>
		/// Deserializing gives a new Level rather than the matching static one that Java's
		/// readResolve returns, so compare levels by value.
		/// </summary>
		protected Level(SerializationInfo info, StreamingContext context) : this(info.GetString("name"), info.GetInt32("value")) { }

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("name", name);
			info.AddValue("value", value);
		}

		public string getName() => name;
		/// <summary>
		/// Always the plain name; Java's comes from a resource bundle for the current locale.
		/// </summary>
		public string getLocalizedName() => name;
		public int intValue() => value;

		/// A level by name (OFF, SEVERE, ... ALL) or by number.
		public static Level parse(string name)
		{
			name = name.Trim();
			foreach (Level l in known)
				if (l.name == name)
					return l;
			if (int.TryParse(name, out int v))
			{
				foreach (Level l in known)
					if (l.value == v)
						return l;
				return new Level(name, v);
			}
			throw new java.lang.IllegalArgumentException("Bad level \"" + name + "\"");
		}

		public override bool equals(object obj) => obj is Level l && l.value == value;
		public override int hashCode() => value;
		public override string toString() => name;
	}
}
