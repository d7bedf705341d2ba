/*
 * Declares an internal class with no members, so it holds no state and provides no operations.
 */
using StorageTypeLibrary;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Client;
using System.Runtime.CompilerServices;
using StorageTypeLibrary.Type.TrayComponents;
using ManagedSYMbol;
using ManagedSYMbol.Client;
using StorageTypeLibrary.Utility;
using com.galdalor.apps.scom;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    internal class SYMbolTypeFactory
    {

    }
}
