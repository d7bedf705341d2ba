/*
 * Wraps a nullable java.util.Date built from seconds since the epoch. It formats the date for
 * display and orders instances so that a missing date sorts first.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.text;
using java.util;
using java.lang;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"java.lang.Comparable"
	})]
	public class UtilDate : java.lang.Object, IComparable
	{
		private java.util.Date m_Date;

		private const int MILLISECOND_MULTIPLIER = 1000;

		public virtual java.util.Date getDate()
		{
			return this.m_Date;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			190,
			232,
			57,
			231,
			72,
			112
		})]
		public UtilDate()
		{
			this.m_Date = null;
			this.m_Date = new java.util.Date();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			12,
			232,
			43,
			231,
			86,
			136,
			152
		})]
		public UtilDate(long dateInSeconds)
		{
			this.m_Date = null;
			// A negative count leaves the date null. For example, 90 becomes 90000 milliseconds,
			// while -1 gives no date.
			if (dateInSeconds >= 0L)
			{
				this.m_Date = new java.util.Date(dateInSeconds * MILLISECOND_MULTIPLIER);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			33,
			139,
			166,
			200,
			107
		})]
		public override string toString()
		{
			string result;
			if (this.m_Date == null)
			{
				result = "";
			}
			else
			{
				// Formats with SHORT date style (3) and MEDIUM time style (2) in the default time
				// zone; a null date prints as an empty string.
				DateFormat dateTimeInstance = DateFormat.getDateTimeInstance(3, 2);
				dateTimeInstance.setTimeZone(java.util.TimeZone.getDefault());
				result = dateTimeInstance.format(this.m_Date);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			75,
			140,
			139,
			166,
			226,
			69,
			162,
			166,
			162
		})]
		public virtual int compareTo(object otherUtilDate)
		{
			// The argument must be a UtilDate; the cast fails otherwise. If both dates are null
			// the result is 0, if only this date is null it is -1, if only the other is null it is
			// 1, and otherwise Date ordering decides.
			java.util.Date date = ((UtilDate)otherUtilDate).getDate();
			int result;
			if (this.m_Date == null)
			{
				result = ((date != null) ? -1 : 0);
			}
			else
			{
				if (date == null)
				{
					result = 1;
				}
				else
				{
					result = this.m_Date.compareTo(date);
				}
			}
			return result;
		}

		[HideFromJava]
		int IComparable.CompareTo(object obj)
		{
			return this.compareTo(obj);
		}
	}
}
