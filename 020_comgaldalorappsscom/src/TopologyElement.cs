/*
 * Contract for one node in a tree of topology elements. A node reports its integer type code, its
 * child nodes and its management reference. It also reports its LUN mappings, or whether it has a
 * UTM mapping, for the storage array passed in.
 */
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
    public interface TopologyElement
    {
        
        
        
        /// <summary>
        /// The element type codes are 0 to 3, with no gaps.
        /// </summary>
        public const int TOPOLOGY_ELEMENT_TYPE_CLUSTER = 0;
        
        
        public const int TOPOLOGY_ELEMENT_TYPE_HOST = 1;
        
        
        public const int TOPOLOGY_ELEMENT_TYPE_HOST_PORT = 2;
        
        
        public const int TOPOLOGY_ELEMENT_TYPE_INITIATOR = 3;
        
        ManagementObjectReference getReference();
        
        /// <summary>
        /// The result depends on the StorageArrayInfo argument, so the same element can report
        /// different mappings per array.
        /// </summary>
        LunMappingInfo[] getMappings(StorageArrayInfo storageArrayInfo);
        
        bool hasUTMMapping(StorageArrayInfo storageArrayInfo);
        
        int getType();
        
        TopologyElement[] getChildren();
        
        /// <summary>
        /// The __Fields class repeats the four type codes with identical values, and both sets must
        /// be changed together.
        /// </summary>
        [IKVM.Attributes.HideFromJavaAttribute()]
        public static class __Fields
        {
            
            
            
            public const int TOPOLOGY_ELEMENT_TYPE_CLUSTER = 0;
            
            
            public const int TOPOLOGY_ELEMENT_TYPE_HOST = 1;
            
            
            public const int TOPOLOGY_ELEMENT_TYPE_HOST_PORT = 2;
            
            
            public const int TOPOLOGY_ELEMENT_TYPE_INITIATOR = 3;
        }
    }
}
