/*
 * Extends Target with management-object behaviour. It copies a given Target through the base
 * constructor and keeps a ManagementObjectReference built from the target's reference token.
 * Helpers decode the iSCSI node name and alias bytes as UTF-8 text and test whether an
 * authentication method is configured.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.versioned.symbol;
using IKVM.Attributes;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion"
	})]
	[Serializable]
	public class TargetInfo : Target, ManagementObjectVersion
	{
		private ManagementObjectReference m_Ref;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			4,
			137,
			118
		})]
		public TargetInfo(Target target) : base(target)
		{
			// The target reference must be a SYMbolRef; the cast fails otherwise.
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)target.getTargetRef()).getRefToken());
		}

		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(87)]
		public virtual string getNodeNameAsString()
		{
			// Decodes the raw byte value as UTF-8, whatever the platform's default encoding is.
			return java.lang.String.newhelper(getNodeName().getIscsiNodeName().getValue(), "UTF-8");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(101)]
		public virtual string getAliasAsString()
		{
			return java.lang.String.newhelper(getAlias().getIscsiAlias().getValue(), "UTF-8");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66,
			140,
			140,
			147,
			226,
			60,
			230,
			72
		})]
		public virtual bool isAuthenticationEnabled(int authenticationMethod)
		{
			AuthMethodTypeData[] authMethodData = getConfiguredAuthMethods().getAuthMethodData();
			// Scans from the last entry backwards and stops at the first match; an empty list
			// returns false.
			for (int i = authMethodData.Length - 1; i >= 0; i += -1)
			{
				if (authMethodData[i].getAuthMethod().getValue() == authenticationMethod)
				{
					return true;
				}
			}
			return false;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		[HideFromJava]
		protected TargetInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
