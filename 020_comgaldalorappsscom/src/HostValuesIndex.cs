/*
 * Pairs a host's HostSpecificValues with an integer position and a display name, either wrapping
 * values read elsewhere or building fresh ones from a bare name. SortByIndex orders instances by
 * that position, and when existing values are wrapped the name comes from HostTypeLabelTranslator.
 */
namespace com.galdalor.apps.scom
{
using System;

	public class HostValuesIndex : java.lang.Object, java.lang.Comparable
	{
		private devmgr.versioned.symbol.HostSpecificValues m_HostSpecificValues;

		private int m_OSIndex;

		private devmgr.versioned.symbol.UserAssignedLabel m_Label;

		private string m_Name;

		/// <summary>
		/// Builds new host values whose host port type label holds argName encoded as bytes; unlike
		/// the public constructor, the name is kept exactly as given rather than translated.
		/// </summary>
		private HostValuesIndex(string argName, int argArrayIndex)
		{
			var hostSpecificValues = new devmgr.versioned.symbol.HostSpecificValues();
			m_Label = new devmgr.versioned.symbol.UserAssignedLabel();
			m_Label.setValue(HostTypeLabelTranslator.getBytes(argName));
			m_Name = argName;
			m_OSIndex = argArrayIndex;
			hostSpecificValues.setHostPortType(m_Label);
			m_HostSpecificValues = hostSpecificValues;
		}

		public virtual devmgr.versioned.symbol.HostSpecificValues getHostSpecificValues()
		{
			return m_HostSpecificValues;
		}

		public virtual string getHostTypeName()
		{
			return m_Name;
		}

		/// <summary>
		/// Here the name is the translated key, so a port type "LNX" yields HOST_TYPE_LABEL_LNX; an
		/// empty port type leaves both label and name null, and toString then also returns null.
		/// </summary>
		public HostValuesIndex(devmgr.versioned.symbol.HostSpecificValues hostValues, int arrayIndex)
		{
			m_HostSpecificValues = hostValues;
			m_OSIndex = arrayIndex;
			// An empty host port type means there is no label, and the name stays null.
			if (m_HostSpecificValues.getHostPortType().getValue().Length == 0)
			{
				m_Label = null;
				m_Name = null;
			}
			else
			{
				m_Label = m_HostSpecificValues.getHostPortType();
				m_Name = HostTypeLabelTranslator.getTranslatedLabel(m_Label.getValue());
			}
		}

		/// <summary>
		/// Uses the same emptiness test as the public constructor, so a true result means that
		/// constructor will set a non-null label and name.
		/// </summary>
		public static bool isValidHostType(devmgr.versioned.symbol.HostSpecificValues hostSpecificValues)
		{
			if (hostSpecificValues.getHostPortType().getValue().Length == 0)
			{
				return false;
			}

			return true;
		}

		public static java.util.Comparator getIndexComparator()
		{
			return new SortByIndex();
		}

		/// <summary>
		/// Adds fixed defaults on top of the name-based constructor: automatic LUN transfer off and
		/// a limit of zero restricted LUNs.
		/// </summary>
		internal static HostValuesIndex createBasicHostValuesIndex(string displayString, int arrAvailHostTypeIndex)
		{
			var hostValuesIndex = new HostValuesIndex(displayString, arrAvailHostTypeIndex);
			hostValuesIndex.getHostSpecificValues().setAutoLUNTransfer(false);
			hostValuesIndex.getHostSpecificValues().setMaxRestrictedLUNs(0);
			return hostValuesIndex;
		}

		public virtual int getIndex()
		{
			return m_OSIndex;
		}

		public virtual devmgr.versioned.symbol.UserAssignedLabel getHostTypeLabel()
		{
			return m_Label;
		}

		public override string toString()
		{
			return getHostTypeName();
		}

		public virtual int compareTo(object arg)
		{
			return 1;
		}

		[IKVM.Attributes.HideFromJava]
		int System.IComparable.CompareTo(object obj)
		{
				return compareTo(obj);
		}

		public class SortByIndex : java.lang.Object, java.util.Comparator
		{
			public SortByIndex() : base()
			{
			}

			/// <summary>
			/// The difference of the indices gives the order, e.g. indices 2 and 5 give -3, placing
			/// the lower index first; both arguments must be HostValuesIndex or the casts throw.
			/// </summary>
			public virtual int compare(object o1, object o2)
			{
				var hostValuesIndex = (HostValuesIndex)o1;
				var hostValuesIndex2 = (HostValuesIndex)o2;
				return hostValuesIndex.getIndex() - hostValuesIndex2.getIndex();
			}

			[IKVM.Attributes.HideFromJava]
			bool java.util.Comparator.equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}
		}
	}
}
