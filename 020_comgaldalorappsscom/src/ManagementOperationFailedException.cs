/*
 * An exception that carries a JAL return code and an optional detail message. Every constructor
 * chains down to the one taking a code and a message, which sets both fields. The overloads that
 * take SAData, an operation, a host address or a controller reference keep only the code and the
 * message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr;
using devmgr.versioned;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.lang;
using java.net;

namespace com.galdalor.apps.scom
{
	[Serializable]
	public class ManagementOperationFailedException : java.lang.Exception
	{
		private string m_JalReturnCodeString;

		private JALReturnCode m_JalReturnCode;

		[LineNumberTable(new byte[]
		{
			12,
			232,
			47,
			235,
			82,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ManagementOperationFailedException(JALReturnCode jalReturnCode, string detailedMessage) : base(detailedMessage)
		{
			// The error string is set here, and nothing in this class assigns it again.
			this.m_JalReturnCodeString = "";
			this.m_JalReturnCode = jalReturnCode;
		}

		[LineNumberTable(new byte[]
		{
			26,
			108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ManagementOperationFailedException(JALReturnCode jalReturnCode) : this(jalReturnCode, "")
		{
		}

		/// <summary>
		/// Chains to the code-only form, so the exception ends up with the return code and a blank
		/// detail message.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			43,
			108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ManagementOperationFailedException(JALReturnCode jalReturnCode, SAData sadata) : this(jalReturnCode, "")
		{
		}

		[LineNumberTable(new byte[]
		{
			61,
			104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ManagementOperationFailedException(JALReturnCode jalReturnCode, SAData sadata, string detailedMessage) : this(jalReturnCode, detailedMessage)
		{
		}

		/// <summary>
		/// The operation, host address and controller reference do not reach any field. Only the
		/// return code is kept.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			85,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ManagementOperationFailedException(JALReturnCode jalReturnCode, int operation, InetAddress hostIP, ControllerRef controllerRef) : this(jalReturnCode)
		{
		}

		public virtual string getErrorString()
		{
			return this.m_JalReturnCodeString;
		}

		public virtual JALReturnCode getJALReturnCode()
		{
			return this.m_JalReturnCode;
		}

		/// <summary>
		/// The deserialization constructor passes everything to the base exception type and
		/// restores neither field itself.
		/// </summary>
		[HideFromJava]
		protected ManagementOperationFailedException(SerializationInfo info, StreamingContext context) : 
			base(info, context)
		{
		}
	}
}
