/*
 * Contract for a volume, covering its labels, world wide name, references, type, role,
 * permissions, capacity, volume group and RAID level. setVolumeRole is its only mutator.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
    public interface VolumeInterface
    {
        
        string getDisplayLabel();
        
        ComparableUserLabel getComparableUserLabel();
        
        string getWorldWideNameString();
        
        string toString();
        
        ManagementObjectReference getReference();
        
        devmgr.versioned.symbol.AbstractVolRef getSymbolReference();
        
        int getVolumeType();
        
        VolumeRole getVolumeRole();
        
        /// <summary>
        /// A role is passed as an int type code here and in setVolumeRole, while getVolumeRole
        /// returns a VolumeRole object.
        /// </summary>
        bool hasVolumeRole(int volumeRoleType);
        
        bool isBasicVolume();
        
        bool isBasicGhostVolume();
        
        void setVolumeRole(int volumeRoleType);
        
        devmgr.versioned.symbol.VolumePerms getPerms();
        
        /// <summary>
        /// Because getCapacity is marked Obsolete, each caller gets a compiler warning.
        /// </summary>
        [Obsolete()]
        long getCapacity();
        
        VolumeGroupInfo getVolumeGroupInfo();
        
        devmgr.versioned.symbol.RAIDLevel getRaidLevel();
    }
}
