/*
 * Declares an empty internal SYMbolTypeFactory class with no members.
 */
namespace ManagedSYMbol.Types
{
    class SYMbolTypeFactory
    {
    }
}
