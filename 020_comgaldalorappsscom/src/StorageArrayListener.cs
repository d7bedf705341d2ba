/*
 * A single-method callback through which a StorageArrayEvent is handed to an implementer.
 */
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
    public interface StorageArrayListener
    {
        
        void notify(StorageArrayEvent sae);
    }
}
