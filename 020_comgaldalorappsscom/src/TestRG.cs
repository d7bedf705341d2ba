/*
 * Runs a command-line check of one storage array. It resolves the host named in args[0], connects
 * with SYMbolAPIClientV1, and fetches the object graph and the recovery failure list. It then
 * prints either an optimal message or, for each failure, its type and detailed description.
 * Exceptions that map to java.lang.Exception are printed, and any other throwable is rethrown.
 */
using System;
using System.Runtime.CompilerServices;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.net;
using java.lang;

namespace com.galdalor.apps.scom
{
	public class TestRG : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(9)]
		public TestRG()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			158,
			105,
			141,
			135,
			103,
			104,
			104,
			148,
			127,
			50,
			135,
			109,
			127,
			19,
			223,
			27,
			255,
			48,
			61,
			98,
			103,
			255,
			64,
			56,
			235,
			80,
			229,
			61,
			130,
			167
		})]
		public static void main(string[] args)
		{
			try
			{
				InetAddress address = InetAddress.getByName(args[0]);
				SYMbolAPIClientV1 client = new SYMbolAPIClientV1(address, 2463, true);
				// The graph is fetched once and reused to build the detail text of every failure.
				ObjectBundle objectGraph = client.getObjectGraph();
				FailureTypeList recoveryFailureList = client.getRecoveryFailureList();
				FailureTypeEntry[] failureList = recoveryFailureList.getFailureList();
				if (failureList.Length == 0)
				{
					java.lang.System.@out.println("The storage array is optimal.");
				}
				else
				{
					for (int i = 0; i < failureList.Length; i++)
					{
						DetailedInfo detailedInfo = new DetailedInfo();
						// This per-failure try means a failure that cannot be described prints its
						// trace and message while the loop continues with the rest.
						try
						{
							detailedInfo.buildInfo(failureList[i], objectGraph);
							java.lang.System.@out.println(new java.lang.StringBuilder().append("* * * Failure type: ").append(failureList[i].getRecFailureType().getValue()).ToString());
							java.lang.System.@out.println(detailedInfo.getDetailedInfoString());
						}
						catch (System.Exception ex)
						{
							Throwable failure = ikvm.runtime.Util.mapException(ex);
							if (!(failure is java.lang.Exception))
							{
								throw;
							}
							failure.printStackTrace();
							java.lang.System.err.println(new java.lang.StringBuilder().append("Message: ").append(failure.getMessage()).ToString());
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Throwable failure = ikvm.runtime.Util.mapException(ex);
				if (!(failure is java.lang.Exception))
				{
					throw;
				}
				failure.printStackTrace();
			}
		}
	}
}
