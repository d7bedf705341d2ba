/*
 * A storage object built from a volume and a client, of which only the client is passed to the
 * base class.
 */
using ManagedSYMbol.Client;

using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    public class SYMbolStoragePoolBundle : SYMbolStorageObject
    {
        public SYMbolStoragePoolBundle(Volume vol, SYMbolClient client): base(client)
        {

        }
    }
}
