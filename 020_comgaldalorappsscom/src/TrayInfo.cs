using System;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using com.galdalor.apps.scom;
using java.lang;
using java.text;
using java.util;

namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "java.lang.Comparable", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class TrayInfo : devmgr.versioned.symbol.Tray, ManagementObjectVersion, ComponentWithLocation, java.lang.Comparable
	{
		// Built once in the public constructor from the wrapped tray's ref token, and returned
		// as-is by getReference.
		private ManagementObjectReference m_Ref;
		// Stays null until swizzleReferences first runs; getLocationInfo returns it and getParent
		// reads it.
		private LocationInfo m_LocationInfo;
		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		[LineNumberTable(new byte[] { 91, 203, 113, 140 })]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The null check makes the method run only once: a later call with another graph keeps
			// the first LocationInfo instead of rebuilding it.
			if (m_LocationInfo == null)
			{
				// The location is built from the tray's physical location, and then its own
				// references are resolved against the same object graph.
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		[LineNumberTable(409)]
		public virtual bool supportsChangeTrayIdFunction()
		{
			// Support for changing the tray id is simply the tray's configurable-id flag.
			return getHasConfigurableTrayId();
		}

		[LineNumberTable(new byte[] { 16, 105, 118 })]
		public TrayInfo(devmgr.versioned.symbol.Tray tray) : base(tray)
		{
			// The tray ref is cast to SYMbolRef so that its ref token can seed this object's
			// ManagementObjectReference.
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)tray.getTrayRef()).getRefToken());
		}

		[LineNumberTable(84)]
		public override string toString()
		{
			// Produces "TrayInfo | " followed by the reference's string form.
			return new java.lang.StringBuilder().append("TrayInfo | ").append((object)m_Ref).toString();
		}

		public virtual bool isRoot()
		{
			// A tray is never the root of the location hierarchy.
			return false;
		}

		[LineNumberTable(new byte[] { 109, 103, 103, 142, 223, 52, 230, 69, 135, 198, 238, 73, 135, 198, 238, 71, 166, 140, 134, 166, 198, 140, 172, 230, 69, 166, 172, 135, 108, 198, 238, 73, 255, 13, 70, 238, 71, 238, 70, 167, 230, 69, 238, 71, 108 })]
		public virtual string getTypeString()
		{
			// The boxed tray id is the only argument for every MessageFormat pattern below, so
			// with id 3 "Drive Tray {0}" becomes "Drive Tray 3".
			Integer trayIdInteger = new Integer(getTrayId());
			object[] args = new object[1] { trayIdInteger };
			// The label is chosen by the raw type value. Several values share a label, and some
			// append the id only when it is not -1.
			switch (getType().getValue())
			{
			case 1:
			case 7:
				return "Controller Tray";
			case 9:
			case 15:
				// An id of -1 gets the bare label with no number.
				if (getTrayId() == -1)
				{
					return "Controller Tray";
				}
				return MessageFormat.format("Controller Tray {0}", args);
			case 2:
			case 6:
				if (getTrayId() == -1)
				{
					return "Drive Tray";
				}
				return MessageFormat.format("Drive Tray {0}", args);
			case 3:
			case 8:
				return "Controller/Drive Tray";
			case 11:
				// For value 11 the label depends only on whether there are controller slots.
				if (getNumControllerSlots() > 0)
				{
					return "Controller/Drive Tray";
				}
				return "Drive Tray";
			case 4:
				return "PCI RAID";
			case 5:
			case 10:
				// Values 5 and 10 decide by slot counts: both kinds give the combined label,
				// controllers alone give "Controller Tray", and drives alone give the numbered
				// drive label.
				if (getNumControllerSlots() > 0)
				{
					if (getNumDriveSlots() > 0)
					{
						return "Controller/Drive Tray";
					}
					return "Controller Tray";
				}
				if (getNumDriveSlots() > 0)
				{
					if (getTrayId() == -1)
					{
						devmgr.trace.Trace.println(79, "getTrayStringForRef: Invalid tray id.");
						return "Drive Tray";
					}
					return MessageFormat.format("Drive Tray {0}", args);
				}
				// With no slots of either kind, the counts are traced and the result still falls
				// back to the numbered label, for example "Drive Tray 4".
				devmgr.trace.Trace.printf(79, "buildTrayString: generic tray drive slot %d generic tray controller slot %d\n", new object[2]
				{
					new Integer(getNumDriveSlots()),
					new Integer(getNumControllerSlots())
				});
				return MessageFormat.format("Drive Tray {0}", args);
			case 12:
				// This case has no -1 check, so an id of -1 is formatted into the label too.
				return MessageFormat.format("Drive Tray {0}", args);
			case 13:
				if (getTrayId() == -1)
				{
					return "Controller/Drive Tray";
				}
				return MessageFormat.format("Controller/Drive Tray {0}", args);
			default:
				// Any other value is traced and answered with a fixed text instead of an
				// exception.
				devmgr.trace.Trace.println(79, "buildTrayString: Unknown tray type.");
				return "Unable to obtain information";
			}
		}

		[LineNumberTable(296)]
		public override string getSerialNumber()
		{
			// Leading and trailing whitespace is trimmed from the base serial number.
			return java.lang.String.instancehelper_trim(base.getSerialNumber());
		}

		[LineNumberTable(new byte[] { 160, 195, 102, 98, 98, 98, 99, 131, 136, 141, 191, 15, 98, 165, 98, 165, 98, 165, 99, 165, 99, 224, 42, 232, 92, 134, 139, 134, 139, 134, 139, 135, 139, 135, 208, 139 })]
		public virtual Vector getTechnologyTypeString()
		{
			// Each flag records only that a technology value appears at least once, so duplicates
			// in the array still add one entry.
			Vector vector = new Vector();
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			int num5 = 0;
			devmgr.versioned.symbol.PhysicalDriveType[] driveTechnologies = getDriveTechnologies();
			// The scan order has no effect; the output order is fixed by the checks below: Fibre
			// channel, SATA, PATA, SCSI, SAS.
			for (int num6 = driveTechnologies.Length - 1; num6 >= 0; num6--)
			{
				// Values not listed here set no flag and add nothing.
				switch (driveTechnologies[num6].getValue())
				{
				case 2:
					num = 1;
					break;
				case 3:
					num2 = 1;
					break;
				case 4:
					num3 = 1;
					break;
				case 6:
					num5 = 1;
					break;
				case 1:
					num4 = 1;
					break;
				}
			}
			if (num != 0)
			{
				vector.addElement("Fibre channel");
			}
			if (num2 != 0)
			{
				vector.addElement("Serial ATA (SATA)");
			}
			if (num3 != 0)
			{
				vector.addElement("Parallel ATA (PATA)");
			}
			if (num4 != 0)
			{
				vector.addElement("SCSI");
			}
			if (num5 != 0)
			{
				vector.addElement("SAS");
			}
			// An empty array, or one holding only unlisted values, yields the single entry
			// "Unknown", so callers never receive an empty vector.
			if (vector.size() == 0)
			{
				vector.addElement("Unknown");
			}
			return vector;
		}

		[LineNumberTable(384)]
		public virtual string getManufacturerDateString()
		{
			return JALUtil.getDateString(getManufacturerDate());
		}

		[LineNumberTable(396)]
		public virtual bool supportsLocateFunction()
		{
			return getLocateTray();
		}

		[LineNumberTable(new byte[] { 161, 64, 139, 103, 140, 140, 135, 194, 226, 69, 162, 140, 194, 238, 71 })]
		public virtual int compareTo(object otherObject)
		{
			// A non-TrayInfo argument always makes this tray compare as smaller.
			if (otherObject is TrayInfo)
			{
				TrayInfo oit = (TrayInfo)otherObject;
				// A tray with id -1 sorts before any tray with a real id. For ids -1 and 2, the
				// first gives -1 here and the second gives 1 below.
				if (getTrayId() == -1)
				{
					if (oit.getTrayId() == -1)
					{
						if (this == otherObject)
						{
							return 0;
						}
						return -1;
					}
					return -1;
				}
				if (oit.getTrayId() == -1)
				{
					return 1;
				}
				// Otherwise the ids are ordered by difference, so 5 against 2 gives 3.
				return getTrayId() - oit.getTrayId();
			}
			return -1;
		}

		[LineNumberTable(new byte[] { 161, 119, 139, 130, 103, 103, 135, 145, 130, 155, 130, 145, 130, 145, 130, 137, 194, 170, 149, 226, 59, 230, 73 })]
		public override bool equals(object objectToCompare)
		{
			// Equality covers the id, the type value, both slot counts and the technology array;
			// the serial number and the reference are not compared.
			if (!(objectToCompare is TrayInfo))
			{
				return false;
			}
			TrayInfo info5 = (TrayInfo)objectToCompare;
			devmgr.versioned.symbol.PhysicalDriveType[] driveTechnologies = getDriveTechnologies();
			devmgr.versioned.symbol.PhysicalDriveType[] array = info5.getDriveTechnologies();
			if (getTrayId() != info5.getTrayId())
			{
				return false;
			}
			if (getType().getValue() != info5.getType().getValue())
			{
				return false;
			}
			if (getNumControllerSlots() != info5.getNumControllerSlots())
			{
				return false;
			}
			if (getNumDriveSlots() != info5.getNumDriveSlots())
			{
				return false;
			}
			if (driveTechnologies.Length != array.Length)
			{
				return false;
			}
			// Technologies are matched position by position, so the same values in a different
			// order are unequal.
			for (int num = driveTechnologies.Length - 1; num >= 0; num--)
			{
				if (driveTechnologies[num].getValue() != array[num].getValue())
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[] { 161, 192, 167, 140, 172, 140, 172, 140, 204, 255, 3, 69 })]
		public virtual string getName()
		{
			// Up to two parts are collected, CONTROLLER before DRIVE, and passed as the arguments
			// of the TRAY_NAME resource string.
			ArrayList trayTypes = new ArrayList(2);
			if (getNumControllerSlots() > 0)
			{
				((List)trayTypes).add((object)"CONTROLLER");
			}
			if (getNumDriveSlots() > 0)
			{
				((List)trayTypes).add((object)"DRIVE");
			}
			if (((List)trayTypes).size() <= 0)
			{
				// Tracing only: the lookup still runs, with an empty argument array.
				devmgr.trace.Trace.println(79, "TrayInfo#getName - Both controller slots and drive slots were 0.");
			}
			string unlocalizedTrayName = JALUtil.getResourceString(false, "TRAY_NAME", (string[])((List)trayTypes).toArray((object[])new string[((List)trayTypes).size()]));
			// An empty lookup result is replaced with "Unknown".
			if (java.lang.String.instancehelper_length(unlocalizedTrayName) <= 0)
			{
				return "Unknown";
			}
			return unlocalizedTrayName;
		}

		[LineNumberTable(603)]
		public virtual string getPositionName()
		{
			// The tray itself and the TRAY_LOCATION key go to JALUtil with no extra arguments.
			return JALUtil.getPositionName(this, "TRAY_LOCATION", new string[0]);
		}

		[LineNumberTable(619)]
		public virtual ComponentWithLocation getParent()
		{
			// swizzleReferences must have run first; before that m_LocationInfo is null and this
			// call throws NullPointerException.
			return m_LocationInfo.getParentLocationComponent();
		}

		[LineNumberTable(633)]
		public virtual bool hasHorizontalDriveOrientation()
		{
			// Only type value 11 counts as horizontal drive orientation.
			if (getType().getValue() != 11)
			{
				return false;
			}
			return true;
		}

		[HideFromJava]
		int IComparable.CompareTo(object other)
		{
			// The .NET IComparable path delegates to the Java compareTo, so both give the same
			// ordering.
			return compareTo(other);
		}

		// Used by .NET deserialization: only the base state is restored, and m_Ref and
		// m_LocationInfo keep their default null values.
		[HideFromJava]
		protected TrayInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
