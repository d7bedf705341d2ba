/*
 * Wraps an alarm record as a management object that carries a reference built from the alarm's ref
 * token. Once swizzleReferences has run, it also carries a LocationInfo built from the alarm's
 * physical location. That location supplies the parent component for getParent, so
 * swizzleReferences must be called on an object graph before getParent, or the null location makes
 * getParent fail. getAlarmStatus turns the numeric status into display text, but only when the
 * alarm is manageable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion",
		"com.galdalor.apps.scom.ComponentWithLocation"
	})]
	[Serializable]
	public class AlarmInfo : devmgr.versioned.symbol.Alarm, ManagementObjectVersion, ComponentWithLocation
	{
		// Not serialized, so a deserialized instance has no location until swizzleReferences
		// builds one.
		[System.NonSerialized]
		private LocationInfo m_LocationInfo;

		// Identity used by toString and getReference, built once in the constructor from the
		// alarm's ref token.
		private ManagementObjectReference m_Ref;

		public const int ALARM_STATUS_UNKNOWN = 0;

		public const int ALARM_ENABLED = 1;

		public const int ALARM_DISABLED = 2;

		public const int ALARM_SOUNDING = 3;

		public const int ALARM_MUTED = 4;

		public const int ALARM_MISSING = 5;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(167)]
		public virtual bool supportsAlarmManagement()
		{
			return this.getIsManageable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			16,
			233,
			50,
			231,
			79,
			118
		})]
		public AlarmInfo(devmgr.versioned.symbol.Alarm alarm) : base(alarm)
		{
			this.m_LocationInfo = null;
			this.m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)alarm.getAlarmRef()).getRefToken());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(82)]
		public override string toString()
		{
			return new java.lang.StringBuilder().append("AlarmInfo | ").append(this.m_Ref).toString();
		}

		public virtual LocationInfo getLocationInfo()
		{
			return this.m_LocationInfo;
		}

		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			98,
			203,
			113,
			140
		})]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Runs only once per instance: later calls keep the existing location and do not
			// resolve its parent or tray again.
			if (this.m_LocationInfo == null)
			{
				this.m_LocationInfo = new LocationInfo(this.getPhysicalLocation());
				this.m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			65,
			139,
			166,
			191,
			12,
			166,
			166,
			166,
			166,
			166
		})]
		public virtual string getAlarmStatus()
		{
			if (!this.supportsAlarmManagement())
			{
				return "Not manageable";
			}
			// Statuses 3 and 4 (sounding, muted) both report "Enabled". Status 5 (missing) reports
			// "Unknown", like any unlisted value.
			switch (this.getStatus().getValue())
			{
			case 1:
				return "Enabled";
			case 2:
				return "Disabled";
			case 3:
				return "Enabled";
			case 4:
				return "Enabled";
			case 5:
				return "Unknown";
			default:
				return "Unknown";
			}
		}

		public virtual string getName()
		{
			return "Alarm";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(234)]
		public virtual string getPositionName()
		{
			return JALUtil.getPositionName(this, "ALARM_LOCATION", new string[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(249)]
		public virtual ComponentWithLocation getParent()
		{
			// Returns null until swizzleReferences has resolved the location's parent. Calling it
			// before swizzleReferences dereferences a null location.
			return this.m_LocationInfo.getParentLocationComponent();
		}

		[HideFromJava]
		protected AlarmInfo(SerializationInfo arg_1, StreamingContext arg_2) : base(arg_1, arg_2)
		{
		}
	}
}
