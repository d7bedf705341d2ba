/*
 * Wraps an ESM record together with its location, the channel port it reaches, and version data
 * read from its factory defaults. The constructor wraps the ESM's own ref. It takes the port refs
 * only for interface type 2, which carries fibre ESM attributes, and splits the factory defaults
 * version on the MIN_VER keyword. swizzleReferences builds the LocationInfo and resolves the
 * channel port through the ObjectGraph, so it must run before getParent, getLocationInfo or
 * getScriptToken give useful results. The status and location methods turn numeric codes into
 * display strings.
 */
using System;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using devmgr.trace;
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
				[Implements(new string[]
				{
					"com.galdalor.apps.scom.ManagementObjectVersion",
					"com.galdalor.apps.scom.ComponentWithLocation",
					"com.galdalor.apps.scom.ChannelDiagnosticDeviceInterface"
				})]
				public class EsmInfo : global::devmgr.versioned.symbol.Esm, global::com.galdalor.apps.scom.ManagementObjectVersion, global::com.galdalor.apps.scom.ComponentWithLocation, global::com.galdalor.apps.scom.ChannelDiagnosticDeviceInterface
				{
					// Equal to the slot values that getPhysicalLocationString(int) and
					// getScriptToken map to left and right.
					public const int LOCATION_LEFT = 1;

					public const int LOCATION_RIGHT = 2;

					public const int WRIGLEY_LOCATION_ESM_A = 1;

					public const int WRIGLEY_LOCATION_ESM_B = 2;

					private const string MIN_VER_KEYWORD = "MIN_VER";

					private const string EQUALS_SIGN = "=";

					private ChannelPortInfo m_ChannelPortInfo;

					private LocationInfo m_LocationInfo;

					// Holds the version text before the MIN_VER keyword, or the whole version if
					// the keyword is absent. It is null when factory defaults are unsupported.
					private string m_FactoryDefaultsVersionString;

					// Holds the text after the first '=' in the version, kept only if it parses as
					// a decimal integer; otherwise it stays null.
					private string m_MinimumCompatibleDefaultsMajorNumber;

					private ManagementObjectReference m_Ref;

					private ManagementObjectReference m_ChannelPortRef;

					// Set together with m_ChannelPortRef for interface type 2, and null for every
					// other type.
					private ManagementObjectReference m_DriveChannelPortRef;

					[LineNumberTable(368)]
					public virtual string getPhysicalLocationString()
					{
						// Formats the slot of the record's physical location with the static
						// overload.
						return getPhysicalLocationString(getPhysicalLocation().getSlot());
					}

					[LineNumberTable(new byte[] { 160, 165, 203, 113, 172, 223, 7, 151 })]
					public virtual void swizzleReferences(ObjectGraph objectGraph)
					{
						// Built once from the physical location and then swizzled against the
						// graph; getParent and getScriptToken read it afterwards.
						if (m_LocationInfo == null)
						{
							LocationInfo locationInfo = new LocationInfo(getPhysicalLocation());
							this.m_LocationInfo = locationInfo;
							m_LocationInfo.swizzleReferences(objectGraph);
						}
						// The null check on m_ChannelPortRef must stay first to keep the isNull
						// call from throwing.
						if (m_ChannelPortInfo == null && m_ChannelPortRef != null && !m_ChannelPortRef.isNull())
						{
							// If the graph returns null, the field stays null and a later call
							// tries again.
							m_ChannelPortInfo = (ChannelPortInfo)objectGraph.resolveReference(m_ChannelPortRef);
						}
					}

					public virtual LocationInfo getLocationInfo()
					{
						return this.m_LocationInfo;
					}

					[LineNumberTable(new byte[]
					{
						31, 233, 46, 103, 135, 103, 231, 84, 150, 182,
						223, 6, 223, 11, 246, 69, 103, 236, 69, 103,
						231, 69, 144, 108, 108, 231, 70, 176, 212, 135,
						252, 73, 229, 57, 129, 139, 171, 229, 69, 167
					})]
					public EsmInfo(Esm esm)
						: base(esm)
					{
						m_ChannelPortInfo = null;
						m_LocationInfo = null;
						m_FactoryDefaultsVersionString = null;
						m_MinimumCompatibleDefaultsMajorNumber = null;
						ManagementObjectReference managementObjectReference4 = new ManagementObjectReference(esm.getEsmRef().getRefToken());
						this.m_Ref = managementObjectReference4;
						// Only interface type 2 supplies port refs. Every other type leaves both
						// refs null, so swizzleReferences resolves no channel port for it.
						if (getEsmInterfaceAttributes().getIoInterfaceType().getValue() == 2)
						{
							m_ChannelPortRef = new ManagementObjectReference(getEsmInterfaceAttributes().getFibreEsmAttributes().getFibreEsmAddress().getPortRef().getRefToken());
							m_DriveChannelPortRef = new ManagementObjectReference(getEsmInterfaceAttributes().getFibreEsmAttributes().getFibreEsmAddress().getEsmPortRef().getRefToken());
						}
						else if (getEsmInterfaceAttributes().getIoInterfaceType().getValue() == 4)
						{
							m_ChannelPortRef = null;
							m_DriveChannelPortRef = null;
						}
						else
						{
							m_ChannelPortRef = null;
							m_DriveChannelPortRef = null;
						}
						// Without factory defaults support, both version fields stay null.
						if (!getFactoryDefaultsData().getIsSupported())
						{
							return;
						}
						string factoryDefaultsVersion = getFactoryDefaultsData().getFactoryDefaultsVersion();
						if (factoryDefaultsVersion.IndexOf(MIN_VER_KEYWORD, StringComparison.Ordinal) <= -1)
						{
							m_FactoryDefaultsVersionString = factoryDefaultsVersion;
							return;
						}
						// Example: for version "1.2 MIN_VER=3", MIN_VER sits at index 4, so the
						// version string is the first 3 characters, "1.2", leaving out the
						// separator before the keyword. The text after the first '=' is "3".
						m_FactoryDefaultsVersionString = factoryDefaultsVersion.Substring(0, factoryDefaultsVersion.IndexOf(MIN_VER_KEYWORD, StringComparison.Ordinal) - 1);
						string text = factoryDefaultsVersion.Substring(factoryDefaultsVersion.IndexOf(EQUALS_SIGN, StringComparison.Ordinal) + 1);
						try
						{
							// The parse only checks the value. The text is stored, not the number,
							// so "03" would be kept as "03".
							Integer.parseInt(text);
							m_MinimumCompatibleDefaultsMajorNumber = text;
						}
						catch (NumberFormatException)
						{
							if (global::devmgr.trace.Trace.isTracing(0))
							{
								global::devmgr.trace.Trace.println(0, "Minimum compatible keyword was found in ESM factory defaults version, but its value was not a valid decimal number");
							}
						}
					}

					[LineNumberTable(500)]
					public virtual ComponentWithLocation getParent()
					{
						// Reads m_LocationInfo, which is null until swizzleReferences has run.
						return this.m_LocationInfo.getParentLocationComponent();
					}

					public virtual string getName()
					{
						return "ESM";
					}

					public virtual string getFactoryDefaultsVersionString()
					{
						return this.m_FactoryDefaultsVersionString;
					}

					[LineNumberTable(484)]
					public virtual string getPositionName()
					{
						// The tray type string is passed as the single argument of the
						// ESM_LOCATION position lookup.
						string[] value = new string[] { JALUtil.getTrayTypeAsString(this) };
						return JALUtil.getPositionName(this, "ESM_LOCATION", value);
					}

					[LineNumberTable(new byte[]
					{
						160, 205, 191, 16, 166, 166, 166, 166, 166, 139,
						198, 198, 140, 191, 12
					})]
					public virtual string getStatusString()
					{
						// Status 1 is split by non-redundant access. Any value not listed is
						// traced at level 79 and shown as "Optimal ".
						switch (getStatus().getValue())
						{
							case 3:
								return "Removed ";
							case 2:
								return "Failed ";
							case 4:
								return "Unknown";
							case 6:
								return "Uncertified";
							case 5:
								return "Unsupported";
							case 1:
								{
									if (getNonRedundantAccess())
									{
										return "Lost Redundancy";
									}
									return "Optimal ";
								}
						}
						if (global::devmgr.trace.Trace.isTracing(79))
						{
							global::devmgr.trace.Trace.println(79, new StringBuilder().append("Unexpected ESM status of : ").append(getStatus().getValue()).toString());
						}
						return "Optimal ";
					}

					public virtual ChannelPortInfo getEsmChannelPort()
					{
						return this.m_ChannelPortInfo;
					}

					// Static, so a slot can be formatted without an instance. Slots other than 1
					// and 2 give "Unknown".
					public static string getPhysicalLocationString(int slot)
					{
						switch (slot)
						{
							case 1:
								{
									return "A (left)";
								}
							case 2:
								{
									return "B (right)";
								}
						}
						return "Unknown";
					}

					[LineNumberTable(167)]
					public override string toString()
					{
						return new StringBuilder().append("EsmInfo | ").append(m_Ref).toString();
					}

					public virtual ManagementObjectReference getReference()
					{
						return this.m_Ref;
					}

					public virtual bool isRoot()
					{
						return false;
					}

					public virtual string getMinimumCompatibleDefaultsMajorNumber()
					{
						return this.m_MinimumCompatibleDefaultsMajorNumber;
					}

					[LineNumberTable(384)]
					public virtual string getManufacturerDateString()
					{
						return JALUtil.getDateString(getManufacturerDate());
					}

					[LineNumberTable(new byte[] { 161, 30, 191, 6, 166, 166 })]
					[Obsolete]
					public virtual string getScriptToken()
					{
						// Uses the slot of the swizzled LocationInfo, so swizzleReferences must
						// run first.
						switch (m_LocationInfo.getSlot())
						{
							case 1:
								{
									return "left";
								}
							case 2:
								{
									return "right";
								}
						}
						return "Unknown";
					}

					public virtual int getChannelDiagnosticDeviceType()
					{
						return 3;
					}

					[HideFromJava]
					protected EsmInfo(SerializationInfo info, StreamingContext cntxt)
						: base(info, cntxt)
					{
					}
				}
			}
		}
	}
}
