/*
 * Supplies SYMbolClient instances through the SYMbolClient.Factory interface. The enclosing-method
 * attribute ties it to SYMbolClient.getFactory, and the class keeps no state, so one instance can
 * serve every call.
 */
using System.Runtime.CompilerServices;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.lang;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.SYMbolClient$Factory"
	})]
	[EnclosingMethod("com.galdalor.apps.scom.SYMbolClient", "getFactory", "()Lcom.galdalor.apps.scom.SYMbolClient$Factory;")]
	[SourceFile("SYMbolClient.java")]
	[InnerClass(null, Modifiers.Static)]
	internal sealed class DefaultClientFactory : java.lang.Object, SYMbolClient.Factory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(136)]
		internal DefaultClientFactory()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(139)]
		public SYMbolClient createClient(DiscoveredController discoveredController)
		{
			// Builds a fresh client on each call, and nothing is cached.
			return new SYMbolClient(discoveredController);
		}
	}
}
