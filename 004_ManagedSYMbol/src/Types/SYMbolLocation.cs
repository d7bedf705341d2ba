/*
 * Describes where a tray component sits, as a tray reference plus either a drawer reference and a
 * position inside that drawer, or a plain slot number. The constructor reads the raw location
 * once. The Tray and Drawer properties resolve references against the client's storage system
 * collections when they are read. A location whose parent is not a drawer is marked as already
 * searched, so Drawer returns null for it without a lookup.
 */
using devmgr.versioned.symbol;

using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;

namespace ManagedSYMbol.Types
{
public class SYMbolLocation : SYMbolStorageObject, ILocation
{
    public SYMbolLocation(SYMbolClient client, Location compLocation): base(client)
    {
        ParentTrayRef = new SYMbolReference(compLocation.getTrayRef().getRefToken());
        ParentReference = SYMbolReference.FromObjectReference(compLocation.getLocationParent());
        ParentDrawerRef = GetDrawerReference(compLocation);
        // A missing drawer reference counts as a finished search, which makes the Drawer getter
        // skip findItem and return the unset null field.
        if ((ParentDrawerRef == null) || ParentDrawerRef.IsNull) {
            DidSearchForDrawer = true;
        }
        // Inside a drawer the slot is the position within that drawer, for example position 3 of
        // drawer X. Otherwise it is the tray-level slot number.
        SlotNumber =  (ParentDrawerRef != null && !ParentDrawerRef.IsNull) ? compLocation.getLocationPosition() : compLocation.getSlot();
    }

    /// <summary>
    /// Looks the tray up by ParentTrayRef in the storage system's tray list, and returns the result
    /// of that lookup.
    /// </summary>
    public ITray Tray
    {          
        get
        {
            if (_ParentTray == null) {
                _ParentTray = findItem<ITray>(ParentTrayRef, SYMbolStorageSystem.Trays);
            }
            return findItem<ITray>(ParentTrayRef, SYMbolStorageSystem.Trays);
        }
    }

    public int SlotNumber { get; private set; }

    public override string ToString()
    {
        // Reads Tray.ID, so it relies on the tray reference resolving to an existing tray.
        return string.Format("Tray {0} Slot {1}", Tray.ID, SlotNumber);
    }
    
    public virtual ILocatable ParentComponent { get { return null; } }
    
    private SYMbolReference ParentReference { get; set; }

    private ITray _ParentTray;
    private IDrawer _ParentDrawer;
    private SYMbolReference ParentTrayRef;
    private SYMbolReference ParentDrawerRef;
    private bool FoundParentLocation;
    private bool DidSearchForDrawer = false;

    /// <summary>
    /// Unit Type Attribute: UTYPE_DRAWER
    /// </summary>
    public IDrawer Drawer
    {
        // For a location inside a drawer, the drawer is looked up by reference in the storage
        // system's drawer list.
        get {
            if (!DidSearchForDrawer) 
                _ParentDrawer = findItem<SYMbolDrawer>(ParentDrawerRef, SYMbolStorageSystem.TrayComponents.Drawers);
            return _ParentDrawer;
        }
    }

    /// <summary>
    /// Returns a reference only when the location's parent is typed as a drawer component; for any
    /// other parent type it returns null.
    /// </summary>
    private static SYMbolReference GetDrawerReference(Location compLocation)
    {
        TypedSYMbolReference trayCompRef = compLocation.getLocationParent().getTypedReference();
        bool isDrawer = trayCompRef.getComponentType().getValue() == (int)ComponentType.eType.DRAWER;
        SYMbolReference drawerSymRef = null;

        if (isDrawer) {
            drawerSymRef = new SYMbolReference(trayCompRef.getSymbolRef().getRefToken());
        }
        return drawerSymRef;
    }
}
}
