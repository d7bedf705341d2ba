/*
 * Wraps a cache backup device record as a management object that carries a reference token, a
 * location built on demand and readable labels. The constructor copies the base record and takes
 * the token from the backup device ref. swizzleReferences fills m_LocationInfo, which getParent
 * and getLocationInfo read, so it has to run before them. The string getters map numeric status
 * and type codes to labels. Unmatched codes fall back to "Not Available" and write a trace line
 * when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.trace;
using devmgr.versioned.symbol;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.text;
using java.util;


namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class CacheBackupDeviceInfo : CacheBackupDevice, ManagementObjectVersion, ComponentWithLocation
	{
		// Stays null until swizzleReferences builds it from the physical location, so getParent
		// depends on swizzling having happened.
		private LocationInfo m_LocationInfo;

		private ManagementObjectReference m_Ref;

		[LineNumberTable(new byte[]
		{
			10, 233, 50, 231, 80, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CacheBackupDeviceInfo(CacheBackupDevice cacheBackupDevice)
			: base(cacheBackupDevice)
		{
			m_LocationInfo = null;
			// The ref is cast to SYMbolRef to read its token, so this object is identified by the
			// same token as the device record it wraps.
			m_Ref = new ManagementObjectReference(((SYMbolRef)getBackupDeviceRef()).getRefToken());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[] { 61, 191, 10, 166, 166, 166, 166, 230, 69, 140, 223, 12 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// Codes 0 to 4 have fixed labels. Any other value, for example 7, reaches the default
			// and returns "Not Available".
			switch (getBackupDeviceStatus().getValue())
			{
				case 0:
				{
					return "Unknown";
				}

				case 1:
				{
					return "Optimal ";
				}

				case 2:
				{
					return "Failed ";
				}

				case 3:
				{
					return "Removed ";
				}

				case 4:
				{
					return "Write protected";
				}

				default:
				{
					// The trace message is only built when tracing for 79 is enabled, so the
					// string concatenation is skipped otherwise.
					if (Trace.isTracing(79))
					{
						Trace.println(79, new StringBuilder().append("Encountered unexpected cache backup device status of : ").append(getBackupDeviceStatus().getValue()).toString());
					}

					return "Not Available";
				}
			}
		}

		[LineNumberTable(153)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			return m_LocationInfo.getParentLocationComponent();
		}

		[LineNumberTable(new byte[]
		{
			118, 191, 6, 166, 230, 69, 140, 223, 12
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDeviceTypeString()
		{
			switch (getBackupDeviceType().getValue())
			{
				case 0:
				{
					return "Unknown";
				}

				case 1:
				{
					return "USB flash drive";
				}

				default:
				{
					if (Trace.isTracing(79))
					{
						Trace.println(79, new StringBuilder().append("Encountered unexpected cache backup device type of : ").append(getBackupDeviceType().getValue()).toString());
					}

					return "Not Available";
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 87, 160, 191, 6, 102, 165, 103, 115, 108, 229, 69, 140, 223, 12, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDeviceConnectorString()
		{
			switch (getBackupDeviceType().getValue())
			{
				case 0:
				{
					return "Unknown";
				}

				case 1:
				{
					object[] args = new object[1];

					// The controller slot is boxed as a java Integer so MessageFormat can
					// substitute it into {0}: slot 2 gives "USB2".
					args[0] = new Integer(getBackupDeviceControllerSlot());

					return MessageFormat.format("USB{0}", args);
				}

				default:
				{
					if (Trace.isTracing(79))
					{
						Trace.println(79, new StringBuilder().append("Encountered unexpected cache backup device type of : ").append(getBackupDeviceType().getValue()).toString());
					}

					return "Not Available";
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 133, 203, 113, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Only the first call builds and resolves the location. Later calls keep that
			// LocationInfo and do not re-resolve it against a new graph.
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());

				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		public virtual string getName()
		{
			return "Cache Backup Device";
		}

		[LineNumberTable(299)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			var stringArray = new string[0];
			var component = (ComponentWithLocation)this;

			// No extra keys are passed, so the name depends only on this component and the
			// CACHE_BACKUP_DEVICE_LOCATION key.
			return JALUtil.getPositionName(component, "CACHE_BACKUP_DEVICE_LOCATION", stringArray);
		}

		[HideFromJava]
		protected CacheBackupDeviceInfo(SerializationInfo b, StreamingContext i)
			: base(b, i)
		{
		}
	}
}
