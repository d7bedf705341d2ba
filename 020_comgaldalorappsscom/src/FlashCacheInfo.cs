/*
 * Wraps a FlashCache record with a display label and an identity reference, and turns its numeric
 * status, type and configuration codes into readable strings. The constructor converts the label
 * through UnicodeTranslator, or uses an empty string when there is none, and builds a
 * ManagementObjectReference from the cache's ref token. equals compares only that reference, so
 * two instances for the same cache are equal even if their other fields differ. The protection,
 * security and used-capacity accessors read through getFcDriveInfo().getFcWithDrives(), while the
 * maximum size comes from the storage array's feature parameters. As a ManagementObjectVersion,
 * the class reports itself as non-root and its swizzleReferences does nothing.
 */
using devmgr.versioned.symbol;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.galdalor.apps.scom
{
    [Implements(new[]
    {
        "com.galdalor.apps.scom.ManagementObjectVersion"
    })]
    [Serializable]
    public class FlashCacheInfo : FlashCache, ManagementObjectVersion
    {
        // Set in the constructor and never null after it, because a missing label becomes an empty
        // string.
        private string m_UserAssignedLabel;
        // Identity of this cache, built from its ref token; both equals and getReference use it.
        private ManagementObjectReference m_Ref;

        public virtual string getUserAssignedLabel()
        {
            return m_UserAssignedLabel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 71, 177, 191, 0, 102, 165, 102,
            165, 102, 165, 102, 165, 102, 165, 134
        })]
        public virtual string getFlashCacheStatusString()
        {
            // Codes 1 to 4 map to named states; 0 and any unrecognized code both read "Unknown".
            int value = getFlashCacheBase().getStatus().getValue();
            string result;
            switch (value)
            {
                case 1:
                    {
                        result = "Optimal";
                        break;
                    }
                case 2:
                    {
                        result = "Degraded";
                        break;
                    }
                case 3:
                    {
                        result = "Failed";
                        break;
                    }
                case 4:
                    {
                        result = "Suspended";
                        break;
                    }
                case 0:
                    {
                        result = "Unknown";
                        break;
                    }
                default:
                    {
                        result = "Unknown";
                        break;
                    }
            }

            return result;
        }

        // The body is empty, so calling it leaves both this object and the graph unchanged.
        public virtual void swizzleReferences(ObjectGraph objectGraph)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            19, 233, 49, 231, 80, 150, 149, 255, 1, 69,
            139
        })]
        public FlashCacheInfo(FlashCache flashCache)
            : base(flashCache)
        {
            m_UserAssignedLabel = null;
            // The ref is cast to SYMbolRef to reach its token; the cast throws
            // InvalidCastException if getFlashCacheRef returns any other type.
            m_Ref = new ManagementObjectReference(((SYMbolRef)flashCache.getFlashCacheRef()).getRefToken());
            // The raw label is converted only when it is present. Otherwise an empty string is
            // used, so getUserAssignedLabel never returns null.
            if (getFlashCacheBase().getLabel().getValue() != null)
            {
                m_UserAssignedLabel = UnicodeTranslator.getString(getFlashCacheBase().getLabel().getValue());
            }
            else
            {
                m_UserAssignedLabel = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(119)]
        public virtual ProtectionType getProtectionType()
        {
            // Protection, security and used capacity are all read from the same drive-info chain,
            // so each of these getters needs getFcDriveInfo and getFcWithDrives to return non-null
            // values.
            return getFcDriveInfo().getFcWithDrives().getProtectionInformationCapabilities().getProtectionType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(137)]
        public virtual SecurityType getSecurityType()
        {
            return getFcDriveInfo().getFcWithDrives().getSecurityType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(154)]
        public virtual long getCurrentUsedCapacity()
        {
            return getFcDriveInfo().getFcWithDrives().getUsedCapacity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(171)]
        public virtual long getMaxFlashCacheCapacity(StorageArrayInfo saInfo)
        {
            // The limit comes from the saInfo argument, not from this cache, so every cache on the
            // same array gets the same result.
            return saInfo.getFeatureParameters().getMaxFlashCacheSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 113, 177, 187, 102, 165, 102, 165,
            102, 165, 102, 165, 134
        })]
        public virtual string getFlashCacheTypeString()
        {
            // Unlike the status and configuration strings, an unrecognized type code reads "N/A";
            // only 0 reads "Unknown".
            int value = getFcDriveInfo().getFlashCacheType().getValue();
            string result;
            switch (value)
            {
                case 1:
                    {
                        result = "Read Only";
                        break;
                    }
                case 2:
                    {
                        result = "Read Write";
                        break;
                    }
                case 3:
                    {
                        result = "Virtual";
                        break;
                    }
                case 0:
                    {
                        result = "Unknown";
                        break;
                    }
                default:
                    {
                        result = "N/A";
                        break;
                    }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 151, 177, 187, 102, 165, 102, 165,
            102, 165, 102, 165, 134
        })]
        public virtual string getFlashCacheConfigTypeString()
        {
            // Codes 1 to 3 name a workload; 0 and any other code read "Unknown".
            int value = getFlashCacheBase().getConfigType().getValue();
            string result;
            switch (value)
            {
                case 1:
                    {
                        result = "File System";
                        break;
                    }
                case 2:
                    {
                        result = "Database";
                        break;
                    }
                case 3:
                    {
                        result = "Web Server";
                        break;
                    }
                case 0:
                    {
                        result = "Unknown";
                        break;
                    }
                default:
                    {
                        result = "Unknown";
                        break;
                    }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 190, 135, 162, 139, 162
        })]
        public override sealed bool equals(object @object)
        {
            // Same instance returns true at once. The type check then also rejects null, since
            // null is never a FlashCacheInfo, and it accepts subclasses as well.
            if (@object == this)
            {
                return true;
            }

            if (!(@object is FlashCacheInfo))
            {
                return false;
            }

            // Equality rests only on the reference built from the ref token; label, status and
            // capacity are ignored.
            return ((FlashCacheInfo)@object).m_Ref.equals(m_Ref);
        }

        public virtual ManagementObjectReference getReference()
        {
            return m_Ref;
        }

        public virtual bool isRoot()
        {
            // Always reports this object as non-root to ManagementObjectVersion callers.
            return false;
        }

        [HideFromJava]
        protected FlashCacheInfo(SerializationInfo P_0, StreamingContext P_1)
            : base(P_0, P_1)
        {
        }
    }
}
