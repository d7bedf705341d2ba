// Stands in for the IKVM namespaces that converted files import without using a member of them (ikvm.extensions, ikvm.lang, IKVM.Internal).
namespace ikvm.extensions
{
	internal static class NamespaceAnchor { }
}

namespace ikvm.lang
{
	internal static class NamespaceAnchor { }
}

namespace IKVM.Internal
{
	internal static class NamespaceAnchor { }
}
