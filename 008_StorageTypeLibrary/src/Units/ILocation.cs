using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;

namespace StorageTypeLibrary.Units
{
    /// <summary>
    /// Where a component sits: its tray, slot, drawer and the nearest ancestor that can be located.
    /// </summary>
    public interface ILocation
    {
        /// <summary>
        /// The tray containing this storage component.
        /// </summary>
        ITray Tray { get; }

        /// <summary>
        /// The slot number for the storage component.
        /// </summary>
        int SlotNumber { get; }

        /// <summary>
        /// The drawer containing this storage component.
        /// </summary>
        IDrawer Drawer { get; }

        /// <summary>
        /// The location parent is guaranteed to have the method Locate().
        /// For example, PROCESSOR do not have Locate(), so PROCESSOR
        /// would get the containing CONTROLLER instead.  SUPERCAP,
        /// and EXPANDER_CABLE get their parents, etc.
        /// </summary>
        ILocatable ParentComponent { get; }
    }
}
