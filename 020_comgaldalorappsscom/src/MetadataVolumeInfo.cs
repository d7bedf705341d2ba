/*
 * Wraps a metadata volume record as a management object that refers to itself and to one
 * associated volume, and later links to that volume through an object graph. The constructor turns
 * both raw refs into ManagementObjectReference values. Until swizzleReferences runs,
 * getAssociatedVolumeInfo returns null and getPreferredManagerSlot returns -1. During that call an
 * associated volume of type 0 gets role 2 and has its own references resolved. An ordinary volume
 * is also labelled with the slot of the preferred controller.
 */
using System;

namespace com.galdalor.apps.scom
{
	using ControllerNameLabelView = devmgr.versioned.symbol.ControllerNameLabelView;
	using MetadataVolume = devmgr.versioned.symbol.MetadataVolume;
	using SYMbolRef = devmgr.versioned.symbol.SYMbolRef;
	using UnicodeTranslator = devmgr.versioned.symbol.UnicodeTranslator;
	using UserAssignedLabel = devmgr.versioned.symbol.UserAssignedLabel;
	using Integer = java.lang.Integer;
	using String = java.lang.String;
	using StringBuilder = java.lang.StringBuilder;
	using MessageFormat = java.text.MessageFormat;
	using Trace = devmgr.trace.Trace;

	using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
	using StreamingContext = System.Runtime.Serialization.StreamingContext;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

	[Serializable, ImplementsAttribute(new string[]{ "com.galdalor.apps.scom.ManagementObjectVersion" })]
	public class MetadataVolumeInfo : MetadataVolume, ManagementObjectVersion
	{
		// Slot of the preferred controller, or -1 until swizzleReferences finds that controller as
		// a ControllerInfo in the graph.
		private int m_PreferredManagerSlot;
		private ManagementObjectReference m_Ref;
		private ManagementObjectReference m_AssociatedVolRef;
		// Resolved form of m_AssociatedVolRef; stays null when that ref is null or the graph
		// cannot resolve it.
		private VolumeInterface m_AssociatedVolumeInfo;

		public virtual VolumeInterface getAssociatedVolumeInfo()
		{
			return m_AssociatedVolumeInfo;
		}

		[LineNumberTable(new byte[]{16, 233, 49, 231, 80, 118, 150}), MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataVolumeInfo(MetadataVolume metadataVolume) : base(metadataVolume)
		{
			m_PreferredManagerSlot = -1;
			// Both references come from the base record's ref tokens, so they exist before any
			// graph resolution.
			m_Ref = new ManagementObjectReference(((SYMbolRef)metadataVolume.getMetadataVolRef()).getRefToken());
			m_AssociatedVolRef = new ManagementObjectReference(((SYMbolRef)metadataVolume.getAssociatedVolume()).getRefToken());
		}

		[LineNumberTable(86), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("MetadataVolumeInfo | ").append(m_Ref).append(" | volume=").append(m_AssociatedVolRef).toString();
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[]{110, 96, 160, 139, 193, 176, 225, 69, 119, 139, 191, 2, 177, 150, 191, 2, 145, 177, 102, 135, 113, 104, 145, 150, 115, 173, 109, 246, 73, 140, 255, 48, 70}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// A volume already resolved is not processed again, so the role change and label
			// happen once; a failed resolution leaves the field null, so a later call tries again.
			if (m_AssociatedVolumeInfo != null) 
				return;

			if (m_AssociatedVolRef.isNull())
			{
				return;
			}
			m_AssociatedVolumeInfo = (VolumeInterface)objectGraph.resolveReference(m_AssociatedVolRef);
			if (m_AssociatedVolumeInfo != null)
			{
				// The ghost check comes first: a type 0 volume with role 7 is cast to
				// GhostVolumeInfo, and any other type 0 volume without role 6 is cast to
				// VolumeInfo; a type 0 volume with role 6, or any other type, is left as is.
				if (m_AssociatedVolumeInfo.getVolumeType() == 0 && m_AssociatedVolumeInfo.hasVolumeRole(7))
				{
					((GhostVolumeInfo)m_AssociatedVolumeInfo).setVolumeRole(2);
					((GhostVolumeInfo)m_AssociatedVolumeInfo).swizzleReferences(objectGraph);
				}
				else if (m_AssociatedVolumeInfo.getVolumeType() == 0 && !m_AssociatedVolumeInfo.hasVolumeRole(6))
				{
					((VolumeInfo)m_AssociatedVolumeInfo).setVolumeRole(2);
					((VolumeInfo)m_AssociatedVolumeInfo).swizzleReferences(objectGraph);
					UserAssignedLabel userAssignedLabel = new UserAssignedLabel();
					object[] array = new object[1];
					// The preferred manager ref from the base record is resolved through the same
					// graph, and the label is set only when it is a ControllerInfo, e.g. slot 1
					// gives "Mirror Repository 1".
					ManagementObjectReference managementObjectReference = new ManagementObjectReference(getPreferredManager().getRefToken());
					ManagementObjectVersion managementObjectVersion = objectGraph.resolveReference(managementObjectReference);
					if (managementObjectVersion != null && managementObjectVersion is ControllerInfo)
					{
						m_PreferredManagerSlot = ((ControllerInfo)managementObjectVersion).getLocationInfo().getSlot();
						array[0] = new Integer(m_PreferredManagerSlot);
						string value = MessageFormat.format("Mirror Repository {0}", array);
						userAssignedLabel.setValue(UnicodeTranslator.getBytes(value));
						((VolumeInfo)m_AssociatedVolumeInfo).setLabel(userAssignedLabel);
					}
				}
			}
			else if (Trace.isTracing(79))
			{
				// An unresolvable associated ref is only logged, and only while trace channel 79
				// is on.
				Trace.println(79, new StringBuilder().append("**** MetadataVolumeInfo: ref ").append(Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad LegacyVolumeRef ").append(Trace.bytesToString(m_AssociatedVolRef.getRawRef())).toString());
			}
		}

		public virtual int getPreferredManagerSlot()
		{
			return m_PreferredManagerSlot;
		}

		[HideFromJava]
		protected MetadataVolumeInfo(SerializationInfo P_1, StreamingContext P_2) : base(P_1, P_2)
		{
		}
	}
}
