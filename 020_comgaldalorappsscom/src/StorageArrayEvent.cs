/*
 * Carries one storage-array notification as an immutable triple. It holds an event type from the
 * REFRESH to UNRESPONSIVE constants (0 to 4), a configuration number and an info string.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.galdalor.apps.scom
{
	public class StorageArrayEvent : java.lang.Object
	{
		public const int REFRESH = 0;

		public const int ERROR_LOG = 1;

		public const int MANAGEMENT_CLASS_CHANGE = 2;

		public const int RESPONSIVE = 3;

		public const int UNRESPONSIVE = 4;

		private int m_EventType;

		private long m_ConfigNum;

		private string m_InfoString;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			28,
			104,
			103,
			103,
			103
		})]
		public StorageArrayEvent(int eventType, long configNum, string infoString)
		{
			// No check is made that eventType lies in 0 to 4, and infoString may be null.
			this.m_EventType = eventType;
			this.m_ConfigNum = configNum;
			this.m_InfoString = infoString;
		}

		public virtual int getEventType()
		{
			return this.m_EventType;
		}

		public virtual long getConfigNum()
		{
			return this.m_ConfigNum;
		}

		public virtual string getInfoString()
		{
			return this.m_InfoString;
		}
	}
}
