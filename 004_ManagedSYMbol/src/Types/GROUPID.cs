/*
 * Declares an enumeration of three group identifiers, numbered 0, 1 and 2 by default, in
 * declaration order.
 */
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using ManagedSYMbol.Utility.Types;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using Utility;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types {
    public enum GROUPID {
        APOLLO,
        AGGREGATION,
        SMIS
    }
}
