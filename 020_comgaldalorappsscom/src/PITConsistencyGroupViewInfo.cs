namespace com.galdalor.apps.scom {
    [System.Serializable]
    public class PITConsistencyGroupViewInfo : devmgr.versioned.symbol.PITConsistencyGroupView, ManagementObjectVersion {
        private java.util.ArrayList m_PitViewInfoList;
        private ManagementObjectReference m_Ref;
        private string m_UserAssignedLabel;
        private ComparableUserLabel m_ComparableUserLabel;
        private PITConsistencyGroupInfo m_PITConsistencyGroupInfo;

        /// <remarks>
        /// Constructor that initalizes PITConsistencyGroup view.
        /// </remarks>
        /// <param name="pitConsistencyGroupView">PITConsistencyGroup view from SYMbol.</param>
        public PITConsistencyGroupViewInfo(devmgr.versioned.symbol.PITConsistencyGroupView pitConsistencyGroupView) : base(pitConsistencyGroupView) {
            // The list begins empty and is filled only through addPITViewInfo, so status and
            // pit-time queries see no views until views have been added.
            m_PitViewInfoList = new java.util.ArrayList();
            // Equality, hashing and getReference all rest on this reference, so two wrappers of
            // the same SYMbol view compare equal even when their other fields differ.
            m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)getCgViewRef()).getRefToken());
            // The label is decoded once at construction, so later changes to the underlying label
            // are not reflected here or in sorting.
            m_UserAssignedLabel = devmgr.versioned.symbol.UnicodeTranslator.getString(getLabel().getValue());
            m_ComparableUserLabel = new ComparableUserLabel(m_UserAssignedLabel);
        }

        /// <returns>The ComparableUserLabel for this PITConsistencyGroup view.</returns>
        public virtual ComparableUserLabel getComparableUserLabel() {
            return m_ComparableUserLabel;
        }
        /// <returns>An array of PITViewInfo object associated with this PITConsistencyGroup view.</returns>
        public virtual PITViewInfo[] getAssociatedViewInfos() {
            return (PITViewInfo[])m_PitViewInfoList.toArray(new PITViewInfo[m_PitViewInfoList.size()]);
        }

        /// <returns>Whether the consistency group view is offline. All individual views must be offline to be considered offline.</returns>
        /// <seealso cref="PITViewInfo"/>
        public virtual bool getOffline() {
            PITViewInfo[] pitViewInfoArray = getAssociatedViewInfos();
            bool offline = false;
            if( pitViewInfoArray.Length > 0 ) {
                // With exactly one view the result is that view's own offline flag; with none it
                // stays false, so an empty group never reports offline.
                offline = pitViewInfoArray[0].getOffline();
                foreach(PITViewInfo viewInfo in pitViewInfoArray) {
                    if ( pitViewInfoArray.Length > 1 ) {
                        // Offline only if every view is offline; one online view makes the group
                        // online.
                        offline = offline && viewInfo.getOffline();
                    }
                }
            }
            return offline;
        }
        /// <returns>The status of the consistency group view. All individual views must have the same status and
        /// the same offline state, else the CG view is considered mixed. A CG with no views is considered empty.</returns>
        public virtual int getStatus() {
            PITViewInfo[] pitViewInfoArray = getAssociatedViewInfos();
            int infoArrayLength = pitViewInfoArray.Length;
            // An empty group returns the negative sentinel rather than a SYMbol status, so callers
            // must treat -1 as its own state.
            if ( infoArrayLength == 0) {
                return CG_VIEW_EMPTY_STATE;
            }
            // The first view's status and offline flag are the baseline; any later view that
            // differs in either makes the group mixed.
            int status = pitViewInfoArray[0].getStatus().getValue();
            bool offline = pitViewInfoArray[0].getOffline();
            if ( pitViewInfoArray.Length > 1 ) {
                for ( int infoArrayIndex = 1; infoArrayIndex < pitViewInfoArray.Length; infoArrayIndex++ ) {
                    // Status is checked for every view before offline state, so a status mismatch
                    // always yields MIXED even when offline states also differ.
                    if ( pitViewInfoArray[ infoArrayIndex ].getStatus().getValue () != status )
                        return CG_VIEW_MIXED_STATE;
                }
                for ( int infoArrayIndex = 1; infoArrayIndex < pitViewInfoArray.Length; infoArrayIndex++ ) {
                    if ( pitViewInfoArray[ infoArrayIndex ].getOffline() != offline )
                        return CG_VIEW_MIXED_STATE;
                }
            }
            return status;

        }
        /// <summary>
        /// Copy constructor for the PITConsistencyGroupViewInfo class.
        /// </summary>
        /// <param name="cgViewInfo">The method to copy from.</param>
        public PITConsistencyGroupViewInfo(PITConsistencyGroupViewInfo cgViewInfo) : this((devmgr.versioned.symbol.PITConsistencyGroupView)cgViewInfo) {
            // The list is shared with the source rather than copied, so views added through either
            // object appear in both.
            m_PitViewInfoList = cgViewInfo.m_PitViewInfoList;
            m_PITConsistencyGroupInfo = cgViewInfo.m_PITConsistencyGroupInfo;
        }

        /// <summary>
        /// Swizzles pit CG attached to the physical group with this PITConsistencyGroup view.
        /// <p>Swizzling is needed on registration where the group information might not be ready before 
        /// the pit views are processed.
        /// </summary>
        /// <param name="objectGraph">The type SDKObjectGraph reference.</param>
        public virtual void swizzleReferences(ObjectGraph objectGraph) {
            // Once a group has been linked this returns at once, so repeated calls never register
            // this view twice.
            if( m_PITConsistencyGroupInfo != null )
                return;

            ManagementObjectReference refToGroup = new ManagementObjectReference(getGroupRef());
            if( !refToGroup.isNull() ) {
                // The resolved group gets this view added to it, so a null result leaves both
                // sides unlinked and a later call may try again.
                m_PITConsistencyGroupInfo = (PITConsistencyGroupInfo) objectGraph.resolveReference(refToGroup);
                if( m_PITConsistencyGroupInfo != null )
                    m_PITConsistencyGroupInfo.addPITConsistencyGroupViewInfo(this);
            }
        }

        /// <returns>The reference for this object.</returns>
        public virtual ManagementObjectReference getReference() {
            return m_Ref;
        }

        /// <remarks>
        /// Equality is determined if 1) the objects are identical or 2) the PITConsistencyGroupView have the same reference.
        /// </remarks>
        /// <param name="object">The object compared to this one.</param>
        public sealed override bool equals(object @object) {
            if( @object == this )
                return true;
            if( !(@object is PITConsistencyGroupViewInfo) )
                return false;
            return ((PITConsistencyGroupViewInfo)@object).m_Ref.equals(m_Ref);
        }

        public sealed override int hashCode() {
            return m_Ref.hashCode();
        }

        /// <summary>
        /// Ordering is by label while equality is by reference, so two distinct views with the same
        /// label compare as 0 without being equal.
        /// </summary>
        public virtual int compareTo(PITConsistencyGroupViewInfo otherObject) {
            return m_ComparableUserLabel.compareTo(otherObject.getComparableUserLabel());
        }

        public virtual string getUserAssignedLabel() {
            return m_UserAssignedLabel;
        }

        public override long getViewTime() {
            // The base value is in seconds; multiplying by 1000 gives milliseconds, as Java date
            // APIs expect.
            return base.getViewTime() * 1000L;
        }

        public virtual long getPitTime() {
            if (m_PitViewInfoList != null) {
                java.util.Iterator iterator = m_PitViewInfoList.iterator();
                while (iterator.hasNext()) {
                    PITViewInfo pitViewInfo = (PITViewInfo) iterator.next();
                    BasePITInfo basePitInfo = pitViewInfo.getBasePITInfo();
                    // The timestamp comes from the first view that has a base PIT; views without
                    // one are skipped, and -1 means no view had one.
                    if( basePitInfo != null )
                        return basePitInfo.getPitTimestamp();
                }
            }
            return -1;
        }

        /// <returns>the status of the Consistency Group View as a string.</returns>
        public virtual string getStatusString() {
            // Offline is checked before status, so an offline group shows "Offline" even when its
            // status is mixed or empty.
            if( getOffline() )
                return "Offline";
            switch(getStatus()) {
                case 2:
                    return "Disabled";
                case 3:
                    return "Failed";
                case 1:
                    return "Optimal";
                case 4:
                    return "Over Threshold";
                case 5:
                    return "Full";
                case 0:
                    return "Unknown";
                // The negative sentinels cannot clash with the SYMbol status values 0 to 5 handled
                // above.
                case CG_VIEW_MIXED_STATE: 
                    return "Mixed";
                case CG_VIEW_EMPTY_STATE:
                    return "Empty";
                default:
                    return "Not Available";
            }
        }

        public virtual void addPITViewInfo(PITViewInfo pitViewInfo) {
            m_PitViewInfoList.add(pitViewInfo);
        }

        public virtual PITConsistencyGroupInfo getAsscosiatedConsistencyGroup() {
            return m_PITConsistencyGroupInfo;
        }

        /// <returns>whether this SDKObject represents the Storage Array root object it sits under.</returns>
        public virtual bool isRoot() {
            return false;
        }

        [IKVM.Attributes.HideFromJava]
        protected PITConsistencyGroupViewInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
        public const int CG_VIEW_EMPTY_STATE = -1;
        public const int CG_VIEW_MIXED_STATE = -2;
    }
}
