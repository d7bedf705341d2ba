using System;
using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Defines an object that has a physical location in space.
    /// </summary>
    public interface ILocatable
    {
        /// <summary>
        /// The loation of this entity in space.
        /// </summary>
        ILocation Location { get; }
    }
}
