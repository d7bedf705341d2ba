/*
 * Base for statuses: ToString returns the subclass's AsString text, and subclasses also define
 * isOK.
 */
using StorageTypeLibrary.Units;

namespace ManagedSYMbol.Utility
{
    public abstract class StorageObjectStatus : IStatus
    {
        public override string ToString()
        {
            return AsString();
        }
        public abstract bool isOK();
        public abstract string AsString();
    }
}
