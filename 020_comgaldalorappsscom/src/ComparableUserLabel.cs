using System;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// A user label in the order people expect: labels that are whole numbers come first, by
	/// value ("2" before "10"); the others follow by text, ignoring case. A label taken from a
	/// volume is read from it at each comparison, so a relabelled volume sorts by its new label.
	/// </summary>
	[Serializable]
	public class ComparableUserLabel : java.lang.Object, java.lang.Comparable
	{
		private readonly string m_Label;
		private readonly VolumeInterface m_Volume;

		public ComparableUserLabel(string label)
		{
			m_Label = label ?? "";
		}

		public ComparableUserLabel(VolumeInterface volume)
		{
			m_Volume = volume;
		}

		public virtual string getLabel()
		{
			return m_Volume != null ? m_Volume.getDisplayLabel() ?? "" : m_Label;
		}

		public virtual int compareTo(ComparableUserLabel other)
		{
			string label = getLabel(), otherLabel = other.getLabel();
			bool numeric = isNumber(label, out long value), otherNumeric = isNumber(otherLabel, out long otherValue);
			if (numeric && otherNumeric && value != otherValue)
			{
				return value < otherValue ? -1 : 1;
			}
			if (numeric != otherNumeric)
			{
				return numeric ? -1 : 1;
			}
			int result = string.Compare(label, otherLabel, StringComparison.OrdinalIgnoreCase);
			return result != 0 ? result : string.CompareOrdinal(label, otherLabel);
		}

		public virtual int compareTo(object other)
		{
			return compareTo((ComparableUserLabel)other);
		}

		private static bool isNumber(string label, out long value)
		{
			return long.TryParse(label, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out value);
		}

		int IComparable.CompareTo(object other) => compareTo(other);

		public override string toString()
		{
			return getLabel();
		}
	}
}
