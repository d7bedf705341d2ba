/*
 * Holds an available and a total capacity, compares and orders instances by those two values, and
 * turns the available figure into display text through DisplayCapacity.format. Negative sentinel
 * values get fixed wording instead of a number. The text is built on the first toString call and
 * then cached.
 */
namespace com.galdalor.apps.scom
{
	using System;

	public class AvailableCapacity : NumericTableObject, java.lang.Comparable
	{
		/// <summary>
		/// Orders by available capacity first, then by total capacity: (10, 50) sorts before (10,
		/// 80) and after (5, 500). Desired capacity plays no part, which matches equals and
		/// hashCode.
		/// </summary>
		public virtual int compareTo(AvailableCapacity other)
		{
			long val = m_AvailableCapacity - other.m_AvailableCapacity;
			if (val > 0L)
			{
				return 1;
			}
			else if (val < 0L)
			{
				return -1;
			}
			val = m_TotalCapacity - other.m_TotalCapacity;
			if (val > 0L)
			{
				return 1;
			}
			else if (val < 0L)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		private long m_DesiredCapacity;

		public override string toString()
		{
			// The text is cached on first use. Every field it reads is set only in the
			// constructors, so the cached text always matches the object.
			if (m_StringValue == null)
			{
				if (m_AvailableCapacity == -2L)
				{
					m_StringValue = "Not available";
				}
				else if ((m_AvailableCapacity < 0L) || (m_TotalCapacity <= 0L))
				{
					m_StringValue = "Not applicable";
				}
				else
				{
					// This is the share of total that is available. For example, 25 of 200 gives
					// 12.5, which rounds to 13.
					int percent = java.lang.Math.round((float)((float)(m_AvailableCapacity * 100L) / (float)m_TotalCapacity));
					if ((m_DesiredCapacity != 0L) && (percent < m_DesiredCapacity))
					{
						m_StringValue = DisplayCapacity.format((double)m_AvailableCapacity, true).toString();
					}
					else
					{
						m_StringValue = DisplayCapacity.format((double)m_AvailableCapacity, true).toString();
					}
				}
			}
			return m_StringValue;
		}

		private string m_StringValue = null;

		public const long NOT_APPLICABLE = -1L;

		public const long NOT_AVAILABLE = -2L;

		private const int MAX_PERCENT = 100;

		public sealed override bool @equals(object @object)
		{
			if (!(@object is AvailableCapacity))
			{
				return false;
			}
			AvailableCapacity other = (AvailableCapacity)@object;
			return m_AvailableCapacity == other.m_AvailableCapacity && m_TotalCapacity == other.m_TotalCapacity;
		}

		public sealed override int hashCode()
		{
			// Folds the high 32 bits of each long into the low 32 before truncating to int, then
			// mixes the two fields with 31 and 29. Objects that are equal under equals therefore
			// hash alike.
			int result = 31 + (int)(m_AvailableCapacity ^ (long)((ulong)m_AvailableCapacity >> 32));
			result = result * 29 + (int)(m_TotalCapacity ^ (long)((ulong)m_TotalCapacity >> 32));
			return result;
		}

		public virtual int compareTo(object x0)
		{
			return this.compareTo((AvailableCapacity)x0);
		}

		int System.IComparable.CompareTo(object o) => compareTo(o);

		public AvailableCapacity(long availableCapacity, long totalCapacity)
		{
			this.m_DesiredCapacity = 0L;
			this.m_AvailableCapacity = availableCapacity;
			this.m_TotalCapacity = totalCapacity;
		}

		public AvailableCapacity(long availableCapacity, long totalCapacity, long desiredCapacity)
		{
			this.m_DesiredCapacity = 0L;
			this.m_AvailableCapacity = availableCapacity;
			this.m_TotalCapacity = totalCapacity;
			this.m_DesiredCapacity = desiredCapacity;
		}

		private readonly long m_AvailableCapacity;

		private readonly long m_TotalCapacity;
	}
}
