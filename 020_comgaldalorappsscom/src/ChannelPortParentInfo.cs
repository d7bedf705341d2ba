/*
 * Wraps a channel port parent record and links it to the one controller, minihub or ESM object
 * that its type value names. The constructor wraps each of the three raw refs from the base record
 * in a ManagementObjectReference. swizzleReferences later resolves only the ref that matches the
 * type, through the ObjectGraph, and swizzles that child in turn. getPhysicalLocationString reads
 * the resolved child, so swizzleReferences must run first. The type values 3, 2, 1 and 0 tested by
 * the is* methods are distinct, so at most one branch applies.
 */
using System;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using IKVM.Attributes;
using java.lang;
using java.text;

namespace com
{
	namespace galdalor
	{
		namespace apps
		{
			namespace scom
			{
				[Serializable]
				[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion" })]
				public class ChannelPortParentInfo : global::devmgr.versioned.symbol.ChannelPortParent, global::com.galdalor.apps.scom.ManagementObjectVersion
				{
					// Set by swizzleReferences. It stays null before that call, when the type is
					// not controller, or when the ref does not resolve; the minihub and ESM fields
					// follow the same rule.
					private ControllerInfo m_ControllerInfo;

					private MinihubInfo m_MinihubInfo;

					private EsmInfo m_EsmInfo;

					// Built in the constructor for every instance, whatever its type.
					// swizzleReferences uses only the one of these three refs that matches the
					// type.
					private ManagementObjectReference m_ControllerRef;

					private ManagementObjectReference m_MinihubRef;

					private ManagementObjectReference m_EsmRef;

					public virtual ControllerInfo getControllerInfo()
					{
						return this.m_ControllerInfo;
					}

					[LineNumberTable(new byte[] { 12, 233, 48, 103, 103, 231, 80, 118, 118, 118 })]
					public ChannelPortParentInfo(global::devmgr.versioned.symbol.ChannelPortParent channelPortParent)
						: base(channelPortParent)
					{
						m_ControllerInfo = null;
						m_MinihubInfo = null;
						m_EsmInfo = null;
						global::com.galdalor.apps.scom.ManagementObjectReference managementObjectReference = new global::com.galdalor.apps.scom.ManagementObjectReference(getControllerRef().getRefToken());
						this.m_ControllerRef = managementObjectReference;
						global::com.galdalor.apps.scom.ManagementObjectReference managementObjectReference2 = new global::com.galdalor.apps.scom.ManagementObjectReference(getMinihubRef().getRefToken());
						this.m_MinihubRef = managementObjectReference2;
						global::com.galdalor.apps.scom.ManagementObjectReference managementObjectReference3 = new global::com.galdalor.apps.scom.ManagementObjectReference(getEsmRef().getRefToken());
						m_EsmRef = managementObjectReference3;
					}

					[LineNumberTable(new byte[]
					{
						160, 147, 159, 13, 193, 251, 69, 119, 139, 241,
						70, 140, byte.MaxValue, 17, 72, 251, 69, 119, 139, 241,
						70, 140, byte.MaxValue, 17, 72, 251, 69, 119, 139, 241,
						70, 140, byte.MaxValue, 17, 70
					})]
					public virtual void swizzleReferences(ObjectGraph objectGraph)
					{
						// Parents of type 0 link to nothing, so they are skipped entirely.
						if (!isUnknown())
						{
							// Acts as a run-once guard: once any child is resolved, later calls do
							// nothing. If resolution yielded null, all three fields stay null and
							// the next call tries again.
							if (m_ControllerInfo == null && m_MinihubInfo == null && m_EsmInfo == null)
							{
								// A null ref is skipped here with no trace output. Only a non-null
								// ref that the graph cannot resolve is reported.
								if (isController() && !m_ControllerRef.isNull())
								{
									m_ControllerInfo = (ControllerInfo)objectGraph.resolveReference(m_ControllerRef);
									if (m_ControllerInfo != null)
									{
										// Swizzling the child as well means its own references are
										// resolved by the time callers reach it through this
										// object.
										m_ControllerInfo.swizzleReferences(objectGraph);
									}
									else if (global::devmgr.trace.Trace.isTracing(79))
									{
										// The trace line carries the raw ref bytes so the
										// unresolved ref can be identified. The string is built
										// only when trace level 79 is on.
										global::devmgr.trace.Trace.println(79, new StringBuilder().append("**** ChannelPortParentInfo contains bad controllerRef ").append(global::devmgr.trace.Trace.bytesToString(m_ControllerRef.getRawRef())).toString());
									}
								}
								if (isMinihub() && !m_MinihubRef.isNull())
								{
									m_MinihubInfo = (MinihubInfo)objectGraph.resolveReference(m_MinihubRef);
									if (m_MinihubInfo != null)
									{
										m_MinihubInfo.swizzleReferences(objectGraph);
									}
									else if (global::devmgr.trace.Trace.isTracing(79))
									{
										global::devmgr.trace.Trace.println(79, new StringBuilder().append("**** ChannelPortParentInfo contains bad minihubRef ").append(global::devmgr.trace.Trace.bytesToString(m_MinihubRef.getRawRef())).toString());
									}
								}
								if (isEsm() && !m_EsmRef.isNull())
								{
									m_EsmInfo = (EsmInfo)objectGraph.resolveReference(m_EsmRef);
									if (m_EsmInfo != null)
									{
										m_EsmInfo.swizzleReferences(objectGraph);
									}
									else if (global::devmgr.trace.Trace.isTracing(79))
									{
										global::devmgr.trace.Trace.println(79, new StringBuilder().append("**** ChannelPortParentInfo contains bad esmref ").append(global::devmgr.trace.Trace.bytesToString(m_EsmRef.getRawRef())).toString());
									}
								}
							}
						}
					}

					[LineNumberTable(81)]
					public virtual bool isController()
					{
						return getType().getValue() == 3;
					}

					[LineNumberTable(111)]
					public virtual bool isMinihub()
					{
						return getType().getValue() == 2;
					}

					[LineNumberTable(141)]
					public virtual bool isEsm()
					{
						return getType().getValue() == 1;
					}

					[LineNumberTable(171)]
					public virtual bool isUnknown()
					{
						// Any type value outside 0 to 3 makes all four tests false.
						// swizzleReferences then resolves nothing, and getPhysicalLocationString
						// returns "Unknown".
						return getType().getValue() == 0;
					}

					public virtual MinihubInfo getMinihubInfo()
					{
						return this.m_MinihubInfo;
					}

					public virtual EsmInfo getEsmInfo()
					{
						return this.m_EsmInfo;
					}

					[LineNumberTable(new byte[] { 160, 72, 135, 139, 110, 142, 235, 69, 110, 142, 139, 110, 206 })]
					public virtual string getPhysicalLocationString()
					{
						// One-element argument array, filled by whichever branch matches.
						object[] value = new object[1];
						if (isController())
						{
							// Reads the child without a null check, so swizzleReferences must have
							// resolved it first. Example: a controller whose slot name is A yields
							// "Controller A".
							value[0] = m_ControllerInfo.getControllerSlotName();
							return MessageFormat.format("Controller {0}", value);
						}
						if (isMinihub())
						{
							// The minihub's or ESM's own location string is nested in parentheses.
							// Example: an ESM in slot 1 gives "ESM (A (left))".
							value[0] = m_MinihubInfo.getPhysicalLocationString();
							return MessageFormat.format("Minihub ({0})", value);
						}
						if (isEsm())
						{
							value[0] = m_EsmInfo.getPhysicalLocationString();
							return MessageFormat.format("ESM ({0})", value);
						}
						return "Unknown";
					}

					public virtual ManagementObjectReference getReference()
					{
						// Returns null: this object keeps refs to its children but no ref of its
						// own.
						return null;
					}

					public virtual bool isRoot()
					{
						return false;
					}

					[HideFromJava]
					protected ChannelPortParentInfo(SerializationInfo info, StreamingContext cntxt)
						: base(info, cntxt)
					{
					}
				}
			}
		}
	}
}
