/*
 * Represents a concatenated volume identified by the string form of its reference token. On first
 * access its member list is found among the storage system's concat volume members, keeping each
 * member whose BaseConcatVolume resolves to this instance.
 */
using System.Collections.Generic;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolConcatVolume : SYMbolStorageObject, IReferencable
    {
        private string _GUID = null;
        IList<SYMbolConcatVolumeMember> _Members = null;

        public SYMbolConcatVolume(global::devmgr.versioned.symbol.ConcatVolume concatVol, SYMbolClient client)
            : base(client)
        {
            _GUID = SYMbolUtility.RefToString(concatVol.getConcatVolRef().getRefToken());
        }

        
        public string GUID
        {
            get { return this._GUID; }
        }

        public IList<SYMbolConcatVolumeMember> Members {
            get {
                // The search runs once and the list is cached. Later reads return the same list,
                // so members that appear in the storage system afterwards are not picked up.
                if ( this._Members == null ) {
                    _Members = findChildren<SYMbolConcatVolumeMember, SYMbolConcatVolume> (
                        SYMbolStorageSystem.ConcatVolumeMembers, this, (member) => member.BaseConcatVolume
                        );
                }

                return _Members;
            }
        }
    }
}
