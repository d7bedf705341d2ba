using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using ManagedSYMbol.Utility.Types;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Exceptions;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using devmgr.versioned.c_symbol.util.client;
using Utility;
using devmgr.versioned.symbol;
using StorageArrayInfoType = devmgr.versioned.symbol.StorageArrayInfo;

namespace ManagedSYMbol.Types {
    /// <summary>
    /// Values take 0, 1 and 2 in declaration order, so reordering the members changes their
    /// numbers.
    /// </summary>
    public enum GROUPID {
        APOLLO,
        AGGREGATION,
        SMIS
    }
}
