/*
 * Wraps a minihub record with its own ref and a LocationInfo built on demand. The constructor
 * stores the ref. swizzleReferences builds and swizzles the location once, and only then does
 * getParent work. The string methods turn position and status into display text.
 */
using System;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.lang;

namespace com
{
	namespace galdalor
	{
		namespace apps
		{
			namespace scom
			{
				[Serializable]
				[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
				public class MinihubInfo : global::devmgr.versioned.symbol.Minihub, global::com.galdalor.apps.scom.ManagementObjectVersion, global::com.galdalor.apps.scom.ComponentWithLocation
				{
					private LocationInfo m_LocationInfo;

					private ManagementObjectReference m_Ref;

					[LineNumberTable(197)]
					[Obsolete]
					public virtual string getPhysicalLocationString()
					{
						// Gives the same text as getPositionName; ChannelPortParentInfo wraps it
						// in parentheses.
						return this.getPositionName();
					}

					[LineNumberTable(new byte[] { 89, 203, 113, 140 })]
					public virtual void swizzleReferences(ObjectGraph objectGraph)
					{
						// Built only on the first call; later calls keep the existing
						// LocationInfo.
						if (m_LocationInfo == null)
						{
							LocationInfo locationInfo = new LocationInfo(this.getPhysicalLocation());
							this.m_LocationInfo = locationInfo;
							m_LocationInfo.swizzleReferences(objectGraph);
						}
					}

					[LineNumberTable(227)]
					public virtual string getPositionName()
					{
						// The MINIHUB_LOCATION lookup takes no arguments, unlike the ESM lookup,
						// which passes the tray type.
						return JALUtil.getPositionName(this, "MINIHUB_LOCATION", new string[0]);
					}

					[LineNumberTable(new byte[] { 7, 233, 50, 231, 79, 118 })]
					public MinihubInfo(Minihub minihub)
						: base(minihub)
					{
						m_LocationInfo = null;
						ManagementObjectReference managementObjectReference = new ManagementObjectReference(minihub.getMinihubRef().getRefToken());
						this.m_Ref = managementObjectReference;
					}

					[LineNumberTable(73)]
					public override string toString()
					{
						return new StringBuilder().append("MinihubInfo | ").append(m_Ref).toString();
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

					[LineNumberTable(new byte[] { 106, 191, 8, 166, 166, 198 })]
					public virtual string getStatusString()
					{
						// Values other than 1, 2 and 3 fall through to "Unknown". "Optimal " and
						// "Failed " keep a trailing space, as in EsmInfo.
						switch (getStatus().getValue())
						{
							case 1:
								return "Optimal ";
							case 2:
								return "Failed ";
							case 3:
								return "Unsupported";
						}
						return "Unknown";
					}

					[LineNumberTable(181)]
					public virtual string getManufacturerDateString()
					{
						return JALUtil.getDateString(getManufacturerDate());
					}

					public virtual string getName()
					{
						return "Minihub";
					}

					[LineNumberTable(242)]
					public virtual ComponentWithLocation getParent()
					{
						// Needs swizzleReferences first, since m_LocationInfo starts null.
						return this.m_LocationInfo.getParentLocationComponent();
					}

					[HideFromJava]
					protected MinihubInfo(SerializationInfo info, StreamingContext cntxt)
						: base(info, cntxt)
					{
					}
				}
			}
		}
	}
}
