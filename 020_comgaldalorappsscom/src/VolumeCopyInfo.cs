/*
 * Extends the VolumeCopy data with resolved source, target and managing controller objects, plus
 * text helpers for display. The constructor captures reference tokens for the copy, source, target
 * and current manager. swizzleReferences later turns those tokens into objects by resolving them
 * in an ObjectGraph, so the getters that cast source or target info depend on it having succeeded.
 * equals compares resolved source and target references; hasSameAtributes and
 * hasSameSourceAndTargetAtributes compare copy state; compareTo orders copies by source label with
 * numeric labels first. compareTo also stores this copy's numeric parse in state that isNumeric
 * and getNumericValue return.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.InteropServices;
using IKVM.Internal;
namespace com.galdalor.apps.scom
{
	[Serializable]	[Implements(new string[] {
		"com.galdalor.apps.scom.ManagementObjectVersion",
		"java.lang.Comparable"})]
	public class VolumeCopyInfo : devmgr.versioned.symbol.VolumeCopy, ManagementObjectVersion, java.lang.Comparable
	{
		
		
		
		
		
		// Resolved source object; null until swizzleReferences resolves it. Once it is non-null,
		// later swizzleReferences calls return at once.
		private object m_SourceObjectInfo;
		
		
		
		
		
		private object m_TargetObjectInfo;
		
		
		
		
		
		// Controller object resolved from m_CurrentManagerRef; it stays null when that ref is null
		// or does not resolve.
		private ControllerInfo m_CurrentManagerInfo;
		
		
		
		
		// Set by compareTo: true when this copy's source label parsed as an int in the most recent
		// comparison.
		private bool m_IsNumeric;
		
		
		
		
		
		// Parsed source label from the most recent successful parse in compareTo. After a failed
		// parse it keeps the earlier value, or 0, so it is meaningful only while m_IsNumeric is
		// true.
		private int m_NumericValue;
		
		
		
		
		
		// Token of this copy's own ref, used by toString and by the trace output.
		private ManagementObjectReference m_Ref;
		
		
		
		
		// Captured at construction so that swizzleReferences can resolve it later.
		private ManagementObjectReference m_SourceObjectRef;
		
		
		
		
		private ManagementObjectReference m_TargetObjectRef;
		
		
		
		
		private ManagementObjectReference m_CurrentManagerRef;
		
		
		
		 public virtual object getTargetObjectInfo()
		{
			return m_TargetObjectInfo;
		}
		
		
		
		 public virtual object getSourceObjectInfo()
		{
			return m_SourceObjectInfo;
		}
		
		
		 public virtual bool isNumeric()
		{
			return m_IsNumeric;
		}
		
		
		
		 public virtual int getNumericValue()
		{
			return m_NumericValue;
		}
		
		
		
		
		 public virtual string getTimeString(long time)
		{
			// Zero means no time was recorded, so 0 gives "None"; any other value is formatted
			// through UtilDate.
			if (time != 0L)
			{
				return new UtilDate(time).toString();
			}
			return "None";
		}
		
		
		
		
		[LineNumberTable(new byte[]
			{
				162, 143, 223, 
				4, 201
			})]
		private string getWWNString(VolumeInterface volume)
		{
			// Only volumes of type 0 or 1, or volumes holding role 7, report their world wide
			// name; any other volume gives "Unknown".
			if (volume.getVolumeType() == 0 || volume.getVolumeType() == 1 || volume.hasVolumeRole(7))
			{
				return volume.getWorldWideNameString();
			}
			return "Unknown";
		}
		
		
		
		
		[LineNumberTable(new byte[]
			{
				21, 233, 44, 135, 135, 103, 103, 231, 79, 150, 
				182, 182, 150
			})]
		public VolumeCopyInfo(devmgr.versioned.symbol.VolumeCopy volumeCopy) : base(volumeCopy)
		{
			m_SourceObjectInfo = null;
			m_TargetObjectInfo = null;
			m_CurrentManagerInfo = null;
			m_IsNumeric = false;
			m_NumericValue = 0;
			// Each reference is wrapped from its token now, while the related objects stay null
			// until swizzleReferences resolves them.
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)volumeCopy.getVolcopyRef()).getRefToken());
			m_SourceObjectRef = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)volumeCopy.getSourceVolume()).getRefToken());
			m_TargetObjectRef = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)volumeCopy.getTargetVolume()).getRefToken());
			m_CurrentManagerRef = new ManagementObjectReference(volumeCopy.getCurrentManager().getRefToken());
		}
		
		
		
		
		public override string toString()
		{
			return new java.lang.StringBuilder().append("VolumeCopyInfo | ").append(m_Ref).toString();
		}
		
		
		
		
		
		 public virtual ControllerInfo getCurrentManagerInfo()
		{
			return m_CurrentManagerInfo;
		}
		
		
		
		
		
		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}
		
		
		
		[LineNumberTable(new byte[]
			{
				122, 155, 191, 16, 194, 155, 191, 16, 162
			})]
		public override bool equals(object @object)
		{
			// A side is compared only when both copies have it resolved. An unresolved source or
			// target on either copy counts as matching, so two copies with nothing resolved
			// compare equal.
			if (m_SourceObjectInfo != null && ((VolumeCopyInfo)@object).m_SourceObjectInfo != null && !((VolumeInterface)m_SourceObjectInfo).getReference().equals(((VolumeInterface)((VolumeCopyInfo)@object).m_SourceObjectInfo).getReference()))
			{
				return false;
			}
			if (m_TargetObjectInfo != null && ((VolumeCopyInfo)@object).m_TargetObjectInfo != null && !((VolumeInterface)m_TargetObjectInfo).getReference().equals(((VolumeInterface)((VolumeCopyInfo)@object).m_TargetObjectInfo).getReference()))
			{
				return false;
			}
			return true;
		}
		
		
		
		
		
		
		public virtual bool hasSameAtributes(VolumeCopyInfo volumeCopyInfo)
		{
			// Any difference in status, copy priority, idle target write protection, or source or
			// target display label makes the copies differ; labels are compared case-sensitively.
			if (getStatus().getValue() != volumeCopyInfo.getStatus().getValue() || getCopyPriority().getValue() != volumeCopyInfo.getCopyPriority().getValue() || getIdleTargetWriteProt() != volumeCopyInfo.getIdleTargetWriteProt() || !java.lang.String.instancehelper_equals(((VolumeInterface)getSourceObjectInfo()).getDisplayLabel(), ((VolumeInterface)volumeCopyInfo.getSourceObjectInfo()).getDisplayLabel()) || !java.lang.String.instancehelper_equals(((VolumeInterface)getTargetObjectInfo()).getDisplayLabel(), ((VolumeInterface)volumeCopyInfo.getTargetObjectInfo()).getDisplayLabel()))
			{
				return false;
			}
			return true;
		}
		
		
		
		[LineNumberTable(new byte[]
			{
				160, 132, 98, 162, 255, 11, 69, 191, 1, 167, 
				255, 13, 69, 108, 108, 155, 226, 69, 255, 11, 
				69, 191, 1, 194, 140, 194
			})]
		public virtual bool hasSameSourceAndTargetAtributes(VolumeCopyInfo volumeCopyInfo)
		{
			// num and num2 record whether the sources and the targets matched.
			int num = 0;
			int num2 = 0;
			// Sources match when both are type 0 and equal as VolumeInfo, or when both are type 1
			// and their snapshot statuses have the same value; mixed types never match.
			if (((VolumeInterface)getSourceObjectInfo()).getVolumeType() == 0 && ((VolumeInterface)volumeCopyInfo.getSourceObjectInfo()).getVolumeType() == 0)
			{
				if (((VolumeInfo)getSourceObjectInfo()).equals((VolumeInfo)volumeCopyInfo.getSourceObjectInfo()))
				{
					num = 1;
				}
			}
			else if (((VolumeInterface)getSourceObjectInfo()).getVolumeType() == 1 && ((VolumeInterface)volumeCopyInfo.getSourceObjectInfo()).getVolumeType() == 1)
			{
				SnapshotVolumeInfo snapshotVolumeInfo = (SnapshotVolumeInfo)getSourceObjectInfo();
				SnapshotVolumeInfo snapshotVolumeInfo2 = (SnapshotVolumeInfo)volumeCopyInfo.getSourceObjectInfo();
				if (snapshotVolumeInfo.getStatus().getValue() == snapshotVolumeInfo2.getStatus().getValue())
				{
					num = 1;
				}
			}
			// Targets match only when both are type 0 and equal as VolumeInfo; any other target
			// type leaves num2 at 0, so the result is false.
			if (((VolumeInterface)getTargetObjectInfo()).getVolumeType() == 0 && ((VolumeInterface)volumeCopyInfo.getTargetObjectInfo()).getVolumeType() == 0 && ((VolumeInfo)getTargetObjectInfo()).equals((VolumeInfo)volumeCopyInfo.getTargetObjectInfo()))
			{
				num2 = 1;
			}
			if (num != 0 && num2 != 0)
			{
				return true;
			}
			return false;
		}
		
		
		
		
		
		 public virtual bool isRoot()
		{
			return false;
		}
		
		
		
		[LineNumberTable(new byte[]
			{
				160, 216, 139, 193, 191, 1, 225, 69, 114, 139, 
				145, 255, 56, 73, 246, 72, 140, 255, 48, 73, 
				114, 139, 145, 191, 11, 246, 72, 140, 255, 48, 
				72, 139, 240, 69, 151, 139, 108, 246, 70, 140, 
				255, 48, 72
			})]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Source info that is already set marks a completed earlier pass, so the graph is not
			// walked again.
			if (m_SourceObjectInfo != null)
			{
				return;
			}
			// When either ref is null, nothing is resolved and all info fields stay null.
			if (m_SourceObjectRef.isNull() || m_TargetObjectRef.isNull())
			{
				return;
			}
			// Each resolved object is swizzled in turn, so its own references are ready before a
			// role is assigned to it.
			m_SourceObjectInfo = objectGraph.resolveReference(m_SourceObjectRef);
			if (m_SourceObjectInfo != null)
			{
				((ManagementObjectVersion)m_SourceObjectInfo).swizzleReferences(objectGraph);
				// A source of type 0 or 1 gets role 3 only when it holds neither role 2 nor role
				// 6.
				if ((((VolumeInterface)m_SourceObjectInfo).getVolumeType() == 0 || ((VolumeInterface)m_SourceObjectInfo).getVolumeType() == 1) && (!((VolumeInterface)m_SourceObjectInfo).hasVolumeRole(2) && !((VolumeInterface)m_SourceObjectInfo).hasVolumeRole(6)))
				{
					((VolumeInterface)m_SourceObjectInfo).setVolumeRole(3);
				}
			}
			else if (devmgr.trace.Trace.isTracing(79))
			{
				// A source ref that does not resolve is traced at level 79 and leaves the source
				// null, so a later call runs the whole resolution again.
				devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("**** VolumeCopyInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad SourceObjectRef ").append(devmgr.trace.Trace.bytesToString(m_SourceObjectRef.getRawRef())).toString());
			}
			// The target is resolved even when the source failed to resolve.
			m_TargetObjectInfo = objectGraph.resolveReference(m_TargetObjectRef);
			if (m_TargetObjectInfo != null)
			{
				((ManagementObjectVersion)m_TargetObjectInfo).swizzleReferences(objectGraph);
				// Basic and basic ghost targets get role 4.
				if (((VolumeInterface)m_TargetObjectInfo).isBasicVolume() || ((VolumeInterface)m_TargetObjectInfo).isBasicGhostVolume())
				{
					((VolumeInterface)m_TargetObjectInfo).setVolumeRole(4);
				}
			}
			else if (devmgr.trace.Trace.isTracing(79))
			{
				devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("**** VolumeCopyInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad TargetObjectRef ").append(devmgr.trace.Trace.bytesToString(m_TargetObjectRef.getRawRef())).toString());
			}
			// The manager is resolved at most once: an earlier success or a null ref skips this
			// block.
			if (m_CurrentManagerInfo == null && !m_CurrentManagerRef.isNull())
			{
				m_CurrentManagerInfo = (ControllerInfo)objectGraph.resolveReference(m_CurrentManagerRef);
				if (m_CurrentManagerInfo != null)
				{
					m_CurrentManagerInfo.swizzleReferences(objectGraph);
					// Writes the resolved controller's ref back into the base VolumeCopy's current
					// manager.
					setCurrentManager(m_CurrentManagerInfo.getControllerRef());
				}
				else if (devmgr.trace.Trace.isTracing(79))
				{
					devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("**** VolumeCopyInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad currentManagerRef ").append(devmgr.trace.Trace.bytesToString(m_CurrentManagerRef.getRawRef())).toString());
				}
			}
		}
		
		
		
		
		
		[LineNumberTable(new byte[]
			{
				161, 80, 103, 128, 224, 69, 103, 172, 103, 205, 
				167, 255, 12, 71, 229, 61, 129, 167, 139, 171, 
				238, 69, 194, 171, 194, 106, 135, 195
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object otherObject)
		{
			// Both source labels are parsed as ints, and a NumberFormatException marks that side
			// as non-numeric. Example: "10" against "9" returns 10 - 9 = 1.
			VolumeCopyInfo volumeCopyInfo = (VolumeCopyInfo)otherObject;
			object sourceObjectInfo = getSourceObjectInfo();
			string displayLabel = ((VolumeInterface)sourceObjectInfo).getDisplayLabel();
			object sourceObjectInfo2 = volumeCopyInfo.getSourceObjectInfo();
			string displayLabel2 = ((VolumeInterface)sourceObjectInfo2).getDisplayLabel();
			// This side's parse result is kept in fields, so each call changes what isNumeric and
			// getNumericValue report.
			m_IsNumeric = true;
			try
			{
				m_NumericValue = new java.lang.Integer(displayLabel).intValue();
			}
			catch (java.lang.NumberFormatException)
			{
				m_IsNumeric = false;
			}
			bool otherIsNumeric = true;
			int otherNumericValue = 0;
			try
			{
				otherNumericValue = new java.lang.Integer(displayLabel2).intValue();
			}
			catch (java.lang.NumberFormatException)
			{
				otherIsNumeric = false;
			}
			// Numeric labels sort before non-numeric ones: "5" against "abc" returns -1, and "abc"
			// against "5" returns 1.
			if (otherIsNumeric)
			{
				if (m_IsNumeric)
				{
					return m_NumericValue - otherNumericValue;
				}
				return 1;
			}
			else
			{
				if (m_IsNumeric)
				{
					return -1;
				}
				// Non-numeric labels are compared ignoring case first, and the case-sensitive
				// comparison decides only on a tie. For example, "Abc" against "abc" gives 'A' -
				// 'a' = -32, so the upper-case label comes first.
				int num = java.lang.String.instancehelper_compareToIgnoreCase(displayLabel, displayLabel2);
				if (num != 0)
				{
					return num;
				}
				return java.lang.String.instancehelper_compareTo(displayLabel, displayLabel2);
			}
		}
		
		
		
		
		
		[LineNumberTable(new byte[]
			{
				161, 180, 191, 12, 166, 166, 166, 166, 166
			})]
		public virtual string getStatusString()
		{
			// Status values 1 to 5 map to labels; any other value, including 0, shows "Unknown".
			switch (getStatus().getValue())
			{
			case 1:
				return "In progress";
			case 2:
				return "Completed";
			case 3:
				return "Stopped";
			case 4:
				return "Failed";
			case 5:
				return "Pending";
			default:
				return "Unknown";
			}
		}
		
		
		
		[LineNumberTable(582)]
		public virtual string getCopyCompleteTimeString()
		{
			return getTimeString(getCopyCompleteTime());
		}
		
		
		
		[LineNumberTable(595)]
		public virtual string getCopyStartTimeString()
		{
			return getTimeString(getCopyStartTime());
		}
		
		
		
		[LineNumberTable(new byte[]
			{
				161, 235, 191, 10, 166, 166, 166, 166, 166
			})]
		public virtual string getCopyPriorityString()
		{
			// Priority values 0 to 4 run from "Lowest" to "Highest"; any other value shows
			// "Unknown".
			switch (getCopyPriority().getValue())
			{
			case 0:
				return "Lowest";
			case 1:
				return "Low";
			case 2:
				return "Medium";
			case 3:
				return "High";
			case 4:
				return "Highest";
			default:
				return "Unknown";
			}
		}
		
		
		[LineNumberTable(new byte[]
			{
				162, 11, 198, 167, 223, 19, 172, 177, 134
			})]
		public virtual string getSourceObjectName()
		{
			// The display label is used only for a source of type 0 or 1 or with role 7. Otherwise
			// the name stays empty and becomes "<unnamed>", as an empty label does; a null label
			// is returned as null.
			string text = "";
			object sourceObjectInfo = getSourceObjectInfo();
			if (((VolumeInterface)sourceObjectInfo).getVolumeType() == 0 || ((VolumeInterface)sourceObjectInfo).getVolumeType() == 1 || ((VolumeInterface)sourceObjectInfo).hasVolumeRole(7))
			{
				text = ((VolumeInterface)sourceObjectInfo).getDisplayLabel();
			}
			if (text != null && text.Length == 0)
			{
				text = "<unnamed>";
			}
			return text;
		}
		
		
		[LineNumberTable(670)]
		public virtual string getSourceObjectWWN()
		{
			return getWWNString((VolumeInterface)getSourceObjectInfo());
		}
		
		
		[LineNumberTable(684)]
		public virtual string getTargetObjectWWN()
		{
			return getWWNString((VolumeInterface)getTargetObjectInfo());
		}
		
		
		[LineNumberTable(new byte[]
			{
				162, 71, 198, 167, 191, 2, 172, 177, 134
			})]
		public virtual string getTargetObjectName()
		{
			string text = "";
			object targetObjectInfo = getTargetObjectInfo();
			// Target naming is narrower than source naming: a type 1 target without role 7 falls
			// through to "<unnamed>".
			if (((VolumeInterface)targetObjectInfo).hasVolumeRole(7) || ((VolumeInterface)targetObjectInfo).getVolumeType() == 0)
			{
				text = ((VolumeInterface)targetObjectInfo).getDisplayLabel();
			}
			if (text != null && text.Length == 0)
			{
				text = "<unnamed>";
			}
			return text;
		}
		
		
		[LineNumberTable(new byte[]
			{
				162, 102, 139, 198
			})]
		public virtual string getTargetReadOnlyString()
		{
			if (getIdleTargetWriteProt())
			{
				return "Enabled";
			}
			return "Disabled";
		}
		
		[HideFromJava]
		int System.IComparable.CompareTo(object other)
		{
			// The .NET IComparable interface forwards to compareTo, so sorting through either
			// interface gives the same order and the same side effect on m_IsNumeric.
			return compareTo(other);
		}
		
		[HideFromJava]
		protected VolumeCopyInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
