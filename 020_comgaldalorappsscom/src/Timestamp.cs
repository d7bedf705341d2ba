/*
 * Wraps a millisecond timestamp, optionally with a time zone, so it can be sorted and shown as
 * text. Comparison is by the numeric value. toString renders the text once and caches it, showing
 * -1 (TIME_STAMP_NOT_APPLICABLE) as "not applicable".
 */
using HideFromJava = IKVM.Attributes.HideFromJavaAttribute;
using Modifiers = IKVM.Attributes.ModifiersAttribute;
using Signature = IKVM.Attributes.SignatureAttribute;
namespace com.galdalor.apps.scom
{
	[IKVM.Attributes.Implements(new string[] { "java.lang.Comparable" })]
	[IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/galdalor/apps/scom/Timestamp;>;")]
	public class Timestamp : java.lang.Object, java.lang.Comparable
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			0, 232, 52, 231, 77, 108
		})]
		public Timestamp(long timestamp)
		{
			m_TimeZone = null;
			m_Timestamp = java.lang.Long.valueOf(timestamp);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int compareTo(Timestamp other)
		{
			// Numeric comparison: 1000 sorts before 2000, and the not-applicable value -1 sorts
			// before every non-negative timestamp.
			return m_Timestamp.compareTo(other.m_Timestamp);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			14, 232, 38, 231, 91, 108, 103
		})]
		public Timestamp(long timestamp, java.util.TimeZone timezone)
		{
			m_TimeZone = null;
			m_Timestamp = java.lang.Long.valueOf(timestamp);
			m_TimeZone = timezone;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			30, 139, 146, 208, 191, 1
		})]
		public override string toString()
		{
			// The text is built on the first call and reused afterwards. The cache stays valid
			// because m_Timestamp is assigned only in the constructors.
			if (m_StringValue == null)
			{
				if (m_Timestamp.longValue() == -1L)
				{
					m_StringValue = "not applicable";
				}
				else
				{
					// Formatting goes through java.util.Date.toString, which uses the default time
					// zone.
					m_StringValue = new java.util.Date(m_Timestamp.longValue()).toString();
				}
			}
			return m_StringValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
		public virtual int compareTo(object x0)
		{
			// Casts and forwards to the typed compareTo. An argument of another type fails the
			// cast.
			return compareTo((Timestamp)x0);
		}

		[IKVM.Attributes.HideFromJava]
		int System.IComparable.CompareTo(object obj)
		{
			return compareTo(obj);
		}
		

		private java.util.TimeZone m_TimeZone;

		[Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
		private java.lang.Long m_Timestamp;

		private string m_StringValue;
		
		// The value toString checks for, so a timestamp of -1 never renders as a date.
		public const long TIME_STAMP_NOT_APPLICABLE = -1L;
	}
}
