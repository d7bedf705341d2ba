using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
    /// <summary>
    /// A feature as the configuration text shows it: the bundled feature with its state and
    /// activation on one array.
    /// </summary>
    public class FeatureView : Feature
    {
        private const int ARVM_FEATURE_ID = 50;
        private readonly StorageArrayInfo m_StorageArrayInfo;

        public FeatureView(BundledFeature bundledFeature, StorageArrayInfo storageArrayInfo)
            : base(bundledFeature, storageArrayInfo)
        {
            m_StorageArrayInfo = storageArrayInfo;
        }

        public virtual FeatureRef getFeatureRef()
        {
            FeatureState state = getFeatureState();
            return state == null ? null : state.getFeatureRef();
        }

        /// <summary>
        /// The word the feature's limits count in.
        /// </summary>
        public virtual string getUnit()
        {
            return "objects";
        }

        /// <summary>
        /// Whether the asynchronous mirroring feature is activated; null for features that have
        /// no activation.
        /// </summary>
        public virtual java.lang.Boolean getActivatedStatus()
        {
            return getFeatureId().getValue() == ARVM_FEATURE_ID
                ? java.lang.Boolean.valueOf(m_StorageArrayInfo.isARVMFeatureActivated())
                : null;
        }

        public virtual string getARVMActivationStatusString()
        {
            return m_StorageArrayInfo.isARVMFeatureActivated() ? "/Activated" : "/Deactivated";
        }
    }
}
