/*
 * Represents one member of a concatenated volume. The constructor keeps only reference tokens: its
 * own token becomes the GUID string, and the tokens of the underlying storage volume and of the
 * owning concat volume are kept as references. Each parent object is looked up with findParent in
 * the matching storage system collection on first read and then cached. SYMbolConcatVolume.Members
 * filters on BaseConcatVolume, so building a concat volume's member list resolves this property
 * for every candidate member.
 */
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolConcatVolumeMember : SYMbolStorageObject, IReferencable
    {
        private SYMbolConcatVolume _BaseConcatVolume = null;
        private SYMbolReference _baseConcatVolumeRef;

        private IVolume _BaseVolume = null;
        private SYMbolReference _baseVolumeRef;
        
        private string _GUID = null;

        public SYMbolConcatVolumeMember(global::devmgr.versioned.symbol.ConcatVolumeMember concatVolMember, SYMbolClient client)
            : base(client)
        {
            this._GUID = SYMbolUtility.RefToString(concatVolMember.getMemberRef().getRefToken());
            this._baseVolumeRef = new SYMbolReference(concatVolMember.getStorageVolumeRef().getRefToken());
            this._baseConcatVolumeRef = new SYMbolReference(concatVolMember.getConcatVolRef().getRefToken());
        }

        public SYMbolConcatVolume BaseConcatVolume {
            get {
                // The lookup happens at read time rather than in the constructor. If it yields
                // null, the null check repeats the search on the next read.
                if (_BaseConcatVolume == null) {
                    _BaseConcatVolume = findParent<SYMbolConcatVolume > ( this._baseConcatVolumeRef, SYMbolStorageSystem.ConcatVolumes );
                }
                return _BaseConcatVolume;
            }
        }

        public IVolume BaseVolume {
            get {
                if ( _BaseVolume == null ) {
                    // Looked up in the storage system's volume list by the storage volume
                    // reference and cached after the first non-null result.
                    _BaseVolume = this.findParent<IVolume> ( this._baseVolumeRef, this.StorageSystem.Volumes );
                }
                return _BaseVolume;
            }
        }


        public string GUID
        {
            get { return this._GUID; }
        }
    }
}
