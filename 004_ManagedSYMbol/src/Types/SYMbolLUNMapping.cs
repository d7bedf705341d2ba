/*
 * Wraps one LUN mapping read from the storage system, copying its volume reference, LUN number,
 * SSID and own reference once in the constructor. It exposes them as read-only values, with a GUID
 * derived from the mapping's own reference.
 */
using System.Collections.Generic;

using devmgr.versioned.symbol;

using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Types
{
public class SYMbolLUNMapping : SYMbolStorageObject, IReferencable
{
    public SYMbolLUNMapping(LUNMapping lunMapping, SYMbolClient client) : base(client)
    {
        VolumeReference = new SYMbolReference(lunMapping.getVolumeRef().getRefToken());
        LUN = lunMapping.getLun();
        SSID = lunMapping.getSsid();
        Reference = new SYMbolReference(lunMapping.getLunMappingRef().getRefToken());
    }

    public SYMbolReference VolumeReference { get; private set; }
    public int LUN { get; private set; }
    public long SSID { get; private set; }
    public SYMbolReference Reference { get; private set; }

    /// <summary>
    /// Only the mapping reference, LUN and volume reference appear in the text form; SSID is left
    /// out.
    /// </summary>
    protected override IList<object> FieldValuesForToString()
    {
        return new List<object> { Reference, LUN, VolumeReference };
    }

    /// <summary>
    /// Formatted from the reference's raw value on each read, so it always matches Reference.
    /// </summary>
    public string GUID { get { return SYMbolUtility.RefToString(Reference.Value); } }
}
}
