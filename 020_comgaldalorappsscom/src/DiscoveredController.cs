/*
 * Holds one discovered controller: its controller reference, its storage array identifier and its
 * server addresses. The addresses can be built from plain InetAddress values or passed in
 * ready-made, and getIPAddresses turns them back into InetAddress values. isManageable reports
 * whether any address is held. .NET serialization in both directions is handed to the IKVM
 * Serialization helper, so the Java serializable contract and ISerializable share one path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.versioned.symbol;
using ikvm.@internal;
using IKVM.Attributes;
using java.io;
using java.net;

namespace com.galdalor.apps.scom
{
	[System.Serializable]
	[Implements(new string[]
	{
		"java.io.Serializable"
	})]
	public class DiscoveredController : java.lang.Object, java.io.Serializable.__Interface, ISerializable
	{
		private ControllerRef m_ControllerRef;

		private SAIdentifier m_SaId;

		private SYMbolServerAddress[] m_ServerAddress;

		[LineNumberTable(new byte[]
		{
			20,
			168,
			103,
			135,
			104,
			138,
			11,
			230,
			69,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public DiscoveredController(ControllerRef controllerRef, SAIdentifier storageArrayIdentifier, InetAddress[] inetAddress)
		{
			this.m_ControllerRef = controllerRef;
			this.m_SaId = storageArrayIdentifier;
			// Each InetAddress is wrapped in a new SYMbolServerAddress at the same index, so order
			// is kept: three inputs give three wrappers in the same sequence. A null array throws
			// at the Length read.
			SYMbolServerAddress[] value = new SYMbolServerAddress[inetAddress.Length];
			int count = 0;
			while (true)
			{
				if (count >= inetAddress.Length)
				{
					break;
				}
				value[count] = new SYMbolServerAddress(inetAddress[count]);
				count++;
			}
			this.m_ServerAddress = value;
		}

		[LineNumberTable(new byte[]
		{
			54,
			104,
			103,
			103,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public DiscoveredController(ControllerRef controllerRef, SAIdentifier storageArrayIdentifier, SYMbolServerAddress[] addresses)
		{
			this.m_ControllerRef = controllerRef;
			this.m_SaId = storageArrayIdentifier;
			// The caller's array is stored by reference, not copied, so later changes to it show
			// through getSYMbolServerAddresses and getIPAddresses.
			this.m_ServerAddress = addresses;
		}

		public virtual SAIdentifier getSaId()
		{
			return this.m_SaId;
		}

		public virtual ControllerRef getControllerRef()
		{
			return this.m_ControllerRef;
		}

		[LineNumberTable(new byte[]
		{
			107,
			109,
			143,
			16,
			198
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual InetAddress[] getIPAddresses()
		{
			// A fresh array is built on every call, of the same length and in the same order as
			// the stored addresses; changing the result does not touch this object.
			InetAddress[] value = new InetAddress[this.m_ServerAddress.Length];
			int count = 0;
			while (true)
			{
				if (count >= this.m_ServerAddress.Length)
				{
					break;
				}
				value[count] = this.m_ServerAddress[count].getInetAddress();
				count++;
			}
			return value;
		}

		public virtual SYMbolServerAddress[] getSYMbolServerAddresses()
		{
			return this.m_ServerAddress;
		}

		[LineNumberTable(new byte[]
		{
			160,
			81,
			162,
			141,
			130
		})]
		public virtual bool isManageable()
		{
			// Only an empty address array makes the controller unmanageable: length 0 gives false,
			// and length 1 or more gives true.
			int manageable = 1;
			if (this.m_ServerAddress.Length < 1)
			{
				manageable = 0;
			}
			return manageable != 0;
		}

		public static implicit operator java.io.Serializable(DiscoveredController _arg1)
		{
			// Wraps the instance in the java.io.Serializable value type, so it can be passed where
			// the Java interface type is expected.
			java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = _arg1;
			return result;
		}

		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			// The explicit interface member forwards to the protected virtual method, so a
			// subclass can override how data is written.
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected DiscoveredController(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject(this, info);
		}
	}
}
