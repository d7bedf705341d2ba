/*
 * Shared mirroring helpers and constants. The shown helper finds the world-wide name of the remote
 * array paired with an asynchronous mirror group. The nested type is a Java-style enum of Fibre
 * Channel mirroring connection states. Its static constructor creates the ten constants with
 * ordinals 0 to 9 and stores them in a backing array, which values() copies and valueOf searches
 * by name. The nested __Enum repeats the same names in the same order for .NET callers.
 */
using System;
using System.Runtime.CompilerServices;
using devmgr;
using devmgr.trace;
using devmgr.versioned;
using devmgr.versioned.symbol;
using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using java.awt;
using java.lang;
using java.net;
using java.text;
using java.util;
using javax.swing;
using javax.swing.@event;

namespace com.galdalor.apps.scom
{
	public class MirrorUtils : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static TraceComponent TRACE_COMPONENT = Trace.getComponent(122);

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string NEW_LINE = java.lang.System.getProperty("line.separator");

		public const int NUMBER_OF_ITERATIONS = 1;

		public const int MILLISECONDS_PER_SECOND = 1000;

		public const int MICROSECONDS_PER_SECOND = 1000000;

		/// <summary>
		/// This is the decimal giga, ten to the ninth, not two to the thirtieth. It still fits in
		/// an int, whose limit is about 2.1 billion.
		/// </summary>
		public const int BITS_PER_GIGA_BIT = 1000000000;

		public const int TEST_COMMUNICATION_NOT_RUN = -1;

		public const long SYNC_UPDATE_INITIAL_DELAY_IN_SECONDS = 0L;

		public const long SYNC_UPDATE_REFRESH_RATE_IN_SECONDS = 30L;

		/// <summary>
		/// A double, so multiplying a fraction by it keeps the decimals: 0.25 gives 25.0 instead of
		/// being cut down by integer arithmetic.
		/// </summary>
		public const double HUNDRED_PERCENTAGE_VALUE = 100.0;

		private const string INDENTATION = "   ";

		private const string NOT_AVAILABLE = "";

		private const string HTML_TAG = "<html>";

		private const string BREAK_TAG = "<BR>";

		private const int FC_DATA_TABLE_COLUMNS = 3;

		[LineNumberTable(new byte[]
		{
			165,
			217,
			136,
			103,
			180
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string getRemoteArrayWorldWideNumber(StorageArrayInfo info, AsyncMirrorGroupInfo mirrorGroupInfo)
		{
			// The lookup goes through the local array's info. A null result means no remote array
			// is tied to this mirror group, and the method then returns the literal "Unknown"
			// instead of failing. A null info argument throws before any lookup.
			RemoteArray associatedRemoteArrayFor = info.getAssociatedRemoteArrayFor(mirrorGroupInfo);
			if (null != associatedRemoteArrayFor)
			{
				// The remote array's identifier supplies the world-wide name bytes, and
				// JALUtil.byteToString turns them into text.
				return JALUtil.byteToString(associatedRemoteArrayFor.getSaId().getWorldWideName(), false);
			}
			return "Unknown";
		}

		[LineNumberTable(new byte[]
		{
			36,
			230,
			88
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public MirrorUtils()
		{
		}

		[LineNumberTable(new byte[]
		{
			48,
			108
		})]
		static MirrorUtils()
		{
		}

		/// <summary>
		/// Built like a compiled Java enum. Each constant is a single shared instance with a name
		/// and an ordinal, so constants can be compared by reference.
		/// </summary>
		[Serializable]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Signature("Ljava/lang/Enum<Lcom/galdalor/apps/scom/MirrorUtils$FibreChannelMirroringConnectionsState;>;")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[SourceFile("MirrorUtils.java")]
		public sealed class FibreChannelMirroringConnectionsState : java.lang.Enum
		{
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static FibreChannelMirroringConnectionsState[] ar;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState OK;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState LOCAL_CONTROLLER_A_DISCONNECTED;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState LOCAL_CONTROLLER_B_DISCONNECTED;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState BOTH_LOCAL_CONTROLLERS_DISCONNECTED;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState REMOTE_CONTROLLER_A_DISCONNECTED;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState REMOTE_CONTROLLER_B_DISCONNECTED;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState BOTH_REMOTE_CONTROLLERS_DISCONNECTED;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState LOCAL_A_CANNOT_COMMUNICATE_WITH_REMOTE_A;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState LOCAL_B_CANNOT_COMMUNICATE_WITH_REMOTE_B;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static FibreChannelMirroringConnectionsState LOCAL_A_B_CANNOT_COMMUNICATE_WITH_REMOTE_A_B;

			/// <summary>
			/// The constructor is private, and only the static constructor below calls it, so the
			/// ten constants are the only instances.
			/// </summary>
			[LineNumberTable(110), Signature("()V"), MethodImpl(MethodImplOptions.NoInlining)]
			private FibreChannelMirroringConnectionsState(string name, int ordinal) : 
				base(name, ordinal)
			{
			}

			[LineNumberTable(110), MethodImpl(MethodImplOptions.NoInlining)]
			public static FibreChannelMirroringConnectionsState[] values()
			{
				// Array.Clone gives a shallow copy. Callers cannot reorder or replace entries in
				// the shared array, but they get the same constant instances.
				return (FibreChannelMirroringConnectionsState[])ar.Clone();
			}

			[LineNumberTable(110), MethodImpl(MethodImplOptions.NoInlining)]
			public static FibreChannelMirroringConnectionsState valueOf(string name)
			{
				// Delegates to java.lang.Enum.valueOf with this type's class literal. The name
				// must match a constant exactly, for example "OK", and an unknown name throws
				// IllegalArgumentException.
				return (FibreChannelMirroringConnectionsState)java.lang.Enum.valueOf(ClassLiteral<MirrorUtils.FibreChannelMirroringConnectionsState>.Value, name);
			}

			[LineNumberTable(new byte[]
			{
				61,
				255,
				97,
				69,
				144,
				241,
				56
			})]
			static FibreChannelMirroringConnectionsState()
			{
				// Ordinals follow declaration order, from 0 for OK to 9 for the last constant.
				OK = new FibreChannelMirroringConnectionsState("OK", 0);
				LOCAL_CONTROLLER_A_DISCONNECTED = new FibreChannelMirroringConnectionsState("LOCAL_CONTROLLER_A_DISCONNECTED", 1);
				LOCAL_CONTROLLER_B_DISCONNECTED = new FibreChannelMirroringConnectionsState("LOCAL_CONTROLLER_B_DISCONNECTED", 2);
				BOTH_LOCAL_CONTROLLERS_DISCONNECTED = new FibreChannelMirroringConnectionsState("BOTH_LOCAL_CONTROLLERS_DISCONNECTED", 3);
				REMOTE_CONTROLLER_A_DISCONNECTED = new FibreChannelMirroringConnectionsState("REMOTE_CONTROLLER_A_DISCONNECTED", 4);
				REMOTE_CONTROLLER_B_DISCONNECTED = new FibreChannelMirroringConnectionsState("REMOTE_CONTROLLER_B_DISCONNECTED", 5);
				BOTH_REMOTE_CONTROLLERS_DISCONNECTED = new FibreChannelMirroringConnectionsState("BOTH_REMOTE_CONTROLLERS_DISCONNECTED", 6);
				LOCAL_A_CANNOT_COMMUNICATE_WITH_REMOTE_A = new FibreChannelMirroringConnectionsState("LOCAL_A_CANNOT_COMMUNICATE_WITH_REMOTE_A", 7);
				LOCAL_B_CANNOT_COMMUNICATE_WITH_REMOTE_B = new FibreChannelMirroringConnectionsState("LOCAL_B_CANNOT_COMMUNICATE_WITH_REMOTE_B", 8);
				LOCAL_A_B_CANNOT_COMMUNICATE_WITH_REMOTE_A_B = new FibreChannelMirroringConnectionsState("LOCAL_A_B_CANNOT_COMMUNICATE_WITH_REMOTE_A_B", 9);
				// The array must list the constants in ordinal order, so that values()[i] has
				// ordinal i: values()[3] is BOTH_LOCAL_CONTROLLERS_DISCONNECTED.
				ar = new FibreChannelMirroringConnectionsState[]
				{
					OK,
					LOCAL_CONTROLLER_A_DISCONNECTED,
					LOCAL_CONTROLLER_B_DISCONNECTED,
					BOTH_LOCAL_CONTROLLERS_DISCONNECTED,
					REMOTE_CONTROLLER_A_DISCONNECTED,
					REMOTE_CONTROLLER_B_DISCONNECTED,
					BOTH_REMOTE_CONTROLLERS_DISCONNECTED,
					LOCAL_A_CANNOT_COMMUNICATE_WITH_REMOTE_A,
					LOCAL_B_CANNOT_COMMUNICATE_WITH_REMOTE_B,
					LOCAL_A_B_CANNOT_COMMUNICATE_WITH_REMOTE_A_B
				};
			}

			[HideFromJava]
			[Serializable]
			public enum __Enum
			{
				OK,
				LOCAL_CONTROLLER_A_DISCONNECTED,
				LOCAL_CONTROLLER_B_DISCONNECTED,
				BOTH_LOCAL_CONTROLLERS_DISCONNECTED,
				REMOTE_CONTROLLER_A_DISCONNECTED,
				REMOTE_CONTROLLER_B_DISCONNECTED,
				BOTH_REMOTE_CONTROLLERS_DISCONNECTED,
				LOCAL_A_CANNOT_COMMUNICATE_WITH_REMOTE_A,
				LOCAL_B_CANNOT_COMMUNICATE_WITH_REMOTE_B,
				LOCAL_A_B_CANNOT_COMMUNICATE_WITH_REMOTE_A_B
			}
		}
	}
}
