/*
 * Defines integer result codes for this component, numbered from 1000 upward, and a ReturnCode
 * subclass that carries one of them. The constructor hands the code straight to ReturnCode without
 * checking it against the range below. The serialization constructor only forwards to the base, so
 * the class adds no state of its own. Because the codes are const, their values are compiled into
 * every caller, and a changed value reaches a caller only when it is rebuilt.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.versioned.symbol;
using IKVM.Attributes;

namespace com.galdalor.apps.scom
{
	[System.Serializable]
	public class JALReturnCode : ReturnCode
	{
		/// <summary>
		/// Start of this class's block of codes; the first code equals it and each following code
		/// is exactly one higher.
		/// </summary>
		public const int JAL_RETCODE_BASE = 1000;

		public const int RETCODE_SYMBOL_SERVER_UNREACHABLE = 1000;

		public const int RETCODE_INVALID_REFERENCE = 1001;

		public const int RETCODE_ENCRYPTION_ALGORITHM_ERROR = 1002;

		public const int RETCODE_MANAGEMENT_CLASS_MISMATCH = 1003;

		public const int RETCODE_CLOCKS_OUT_OF_SYNC = 1004;

		public const int RETCODE_REBOOT_WAIT_TIMEOUT_CNTLR1 = 1005;

		public const int RETCODE_REBOOT_WAIT_TIMEOUT_CNTLR2 = 1006;

		public const int RETCODE_CNTLR_A_UNREACHABLE = 1007;

		public const int RETCODE_CNTLR_B_UNREACHABLE = 1008;

		public const int RETCODE_MGMT_PATH_NOT_PROVIDED = 1009;

		public const int RETCODE_NO_PATH_TO_CNTLR_A = 1010;

		public const int RETCODE_NO_PATH_TO_CNTLR_B = 1011;

		public const int RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTLR1 = 1012;

		public const int RETCODE_CLEAR_SA_CFG_TIMEOUT_CNTLR2 = 1013;

		public const int RETCODE_DOWNLOAD_CNTLR_A_UNREACHABLE = 1014;

		public const int RETCODE_DOWNLOAD_CNTLR_B_UNREACHABLE = 1015;

		public const int RETCODE_DOWNLOAD_NO_PATH_TO_CNTLR_A = 1016;

		public const int RETCODE_DOWNLOAD_NO_PATH_TO_CNTLR_B = 1017;

		public const int RETCODE_DOWNLOAD_TIMEOUT_CNTLR1 = 1018;

		public const int RETCODE_DOWNLOAD_TIMEOUT_CNTLR2 = 1019;

		public const int RETCODE_RESET_CONTROLLER_TIMEOUT_CNTLR1 = 1020;

		public const int RETCODE_RESET_CONTROLLER_TIMEOUT_CNTLR2 = 1021;

		public const int RETCODE_SET_CTLR_OPTIMAL_TIMEOUT_CNTLR1 = 1022;

		public const int RETCODE_SET_CTLR_OPTIMAL_TIMEOUT_CNTLR2 = 1023;

		public const int RETCODE_ACTIVATE_FIRMWARE_TIMEOUT_CNTLR1 = 1024;

		public const int RETCODE_ACTIVATE_FIRMWARE_TIMEOUT_CNTLR2 = 1025;

		public const int RETCODE_PROC_UNAVAILABLE = 1026;

		public const int RETCODE_OPERATION_PROHIBITED_BY_HOST_SW = 1027;

		public const int RETCODE_UNSUPPORTED_ENCODING = 1028;

		/// <summary>
		/// Equals the last code, so valid values run from 1000 to 1028 inclusive, which is 29
		/// codes; adding a code means raising this as well.
		/// </summary>
		public const int MAX_JAL_RETCODE = 1028;

		[LineNumberTable(new byte[] { 63, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JALReturnCode(int code)
			: base(code)
		{
		}

		[HideFromJava]
		protected JALReturnCode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
