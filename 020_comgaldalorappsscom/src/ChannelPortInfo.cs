/*
 * Wraps a channel port record as a management object and derives its display name and location
 * keys. These come from the parent component and, for drive-side ports on a controller, from the
 * controller's board ID. swizzleReferences builds both the parent info and the location info.
 * getPortName and getPositionName reach the controller through the parent info, and getParent
 * reads the location, so swizzling has to happen first. getPositionName collects a list of keys,
 * passes it to JALUtil.getPositionName and caches the result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using devmgr.trace;
using devmgr.versioned.symbol;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;


namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class ChannelPortInfo : ChannelPort, ManagementObjectVersion, ComponentWithLocation
	{
		// Built by swizzleReferences from the port parent. getPortName and getPositionName read
		// the controller's board ID through it.
		private ChannelPortParentInfo m_ChannelPortParentInfo;

		private LocationInfo m_LocationInfo;

		private ManagementObjectReference m_Ref;

		// Cached result of getPositionName. It stays null until the first call computes it.
		private string m_PositionName;

		// Key strings handed to JALUtil.getPositionName. The four-character keys group controller
		// board IDs into families.
		private const string HOST_SIDE_KEY = "HOST_SIDE";

		private const string KEY_6XXX = "6XXX";

		private const string KEY_588X = "588X";

		private const string KEY_399X = "399X";

		private const string KEY_2XXX = "2XXX";

		private const string KEY_1XXX = "1XXX";

		private const string DRIVE_SIDE_KEY = "DRIVE_SIDE";

		private const string CONTROLLER_KEY = "CONTROLLER";

		private const string HOSTBOARD_KEY = "HOSTBOARD";

		private const string MINI_HUB_KEY = "MINI_HUB";

		private const string ESM_KEY = "ESM";

		private const int ESM_PORT_1 = 1;

		private const int ESM_PORT_2 = 2;

		private const int DRIVE_CHANNEL_PORT_1 = 1;

		private const int DRIVE_CHANNEL_PORT_2 = 2;

		private const int DRIVE_CHANNEL_PORT_3 = 3;

		private const int DRIVE_CHANNEL_PORT_4 = 4;

		private const int DRIVE_CHANNEL_PORT_5 = 5;

		private const int DRIVE_CHANNEL_PORT_6 = 6;

		private const int DRIVE_CHANNEL_PORT_7 = 7;

		private const int DRIVE_CHANNEL_PORT_8 = 8;

		private const int HOST_CHANNEL_PORT_1 = 1;

		private const int HOST_CHANNEL_PORT_2 = 2;

		private const int HOST_CHANNEL_PORT_3 = 3;

		private const int HOST_CHANNEL_PORT_4 = 4;

		public virtual ChannelPortParentInfo getChannelPortParentInfo()
		{
			return m_ChannelPortParentInfo;
		}

		[LineNumberTable(new byte[]
		{
			41, 233, 50, 103, 231, 78, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChannelPortInfo(ChannelPort ChannelPort)
			: base(ChannelPort)
		{
			m_ChannelPortParentInfo = null;
			m_LocationInfo = null;
			// The token is read from the ref of the port passed in, cast to SYMbolRef.
			m_Ref = new ManagementObjectReference(((SYMbolRef)ChannelPort.getPortRef()).getRefToken());
		}

		[LineNumberTable(new byte[]
		{
			58, 150, 191, 1, 134, 134, 238, 69, 145, 182,
			118, 255, 160, 94, 71, 191, 1, 134, 134, 206,
			191, 1, 134, 134, 238, 69, 191, 3, 134, 134,
			134, 134, 238, 69, 191, 19, 134, 134, 134, 134,
			134, 134, 134, 134, 238, 70, 191, 19, 134, 134,
			134, 134, 134, 134, 134, 134, 238, 69, 191, 19,
			134, 134, 134, 134, 134, 134, 134, 134, 238, 71,
			191, 3, 134, 134, 134, 134, 174
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPortName()
		{
			// A parent of type 1 labels port 1 "In" and port 2 "Out". Any other number is returned
			// as its own text.
			if (getPortParent().getType().getValue() == 1)
			{
				switch (getPortNumber())
				{
					case 1:
					{
						return "In";
					}

					case 2:
					{
						return "Out";
					}

					default:
					{
						return java.lang.String.valueOf(getPortNumber());
					}
				}
			}

			// Channel type 1 under a type 3 parent is labelled by controller board ID. Channel
			// type 1 under any other parent returns the bare port number.
			if (getChannelType().getValue() == 1)
			{
				if (getPortParent().getType().getValue() == 3)
				{
					// The board ID is a string parsed as an integer. A non-numeric ID makes
					// Integer.parseInt throw NumberFormatException.
					var id = Integer.parseInt(getChannelPortParentInfo().getControllerInfo().getBoardID());

					switch (id)
					{
						case 1331:
						case 1332:
						case 1333:
						case 1532:
						case 1932:
						{
							switch (getPortNumber())
							{
								case 1:
								{
									return "Expansion";
								}

								case 2:
								{
									return "Expansion";
								}

								default:
								{
									return java.lang.String.valueOf(getPortNumber());
								}
							}
						}

						case 2882:
						{
							switch (getPortNumber())
							{
								case 1:
								{
									return "Expansion";
								}

								case 2:
								{
									return "Expansion";
								}

								default:
								{
									return java.lang.String.valueOf(getPortNumber());
								}
							}
						}

						case 3992:
						case 3994:
						{
							switch (getPortNumber())
							{
								case 1:
								{
									return "1";
								}

								case 2:
								{
									return "2";
								}

								case 3:
								{
									return "3";
								}

								case 4:
								{
									return "4";
								}

								default:
								{
									return java.lang.String.valueOf(getPortNumber());
								}
							}
						}

						case 5884:
						case 5885:
						{
							// Ports alternate Out and In, so odd numbers give "Out" and even ones
							// "In". Port 9 falls through to "9".
							switch (getPortNumber())
							{
								case 1:
								{
									return "Out";
								}

								case 2:
								{
									return "In";
								}

								case 3:
								{
									return "Out";
								}

								case 4:
								{
									return "In";
								}

								case 5:
								{
									return "Out";
								}

								case 6:
								{
									return "In";
								}

								case 7:
								{
									return "Out";
								}

								case 8:
								{
									return "In";
								}

								default:
								{
									return java.lang.String.valueOf(getPortNumber());
								}
							}
						}

						case 6498:
						case 6091:
						case 6991:
						{
							// Ports 5 to 8 repeat the labels of ports 1 to 4, so port 6 shows as
							// "2".
							switch (getPortNumber())
							{
								case 1:
								{
									return "1";
								}

								case 2:
								{
									return "2";
								}

								case 3:
								{
									return "3";
								}

								case 4:
								{
									return "4";
								}

								case 5:
								{
									return "1";
								}

								case 6:
								{
									return "2";
								}

								case 7:
								{
									return "3";
								}

								case 8:
								{
									return "4";
								}

								default:
								{
									return java.lang.String.valueOf(getPortNumber());
								}
							}
						}

						default:
						{
							switch (getPortNumber())
							{
								case 1:
								{
									return "1";
								}

								case 2:
								{
									return "2";
								}

								case 3:
								{
									return "3";
								}

								case 4:
								{
									return "4";
								}

								case 5:
								{
									return "5";
								}

								case 6:
								{
									return "6";
								}

								case 7:
								{
									return "7";
								}

								case 8:
								{
									return "8";
								}

								default:
								{
									return java.lang.String.valueOf(getPortNumber());
								}
							}
						}
					}
				}

				return java.lang.String.valueOf(getPortNumber());
			}

			// Any other channel type labels ports by number. The explicit cases produce the same
			// text as the default would.
			switch (getPortNumber())
			{
				case 1:
				{
					return "1";
				}

				case 2:
				{
					return "2";
				}

				case 3:
				{
					return "3";
				}

				case 4:
				{
					return "4";
				}

				default:
				{
					return java.lang.String.valueOf(getPortNumber());
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 174, 134, 171, 172, 145, 172, 145, 173, 145,
			141, 140, 145, 140, 118, 255, 160, 80, 71, 108,
			165, 108, 197, 108, 197, 108, 197, 108, 197, 241,
			69, 241, 69, 140, 140, 191, 8
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			var list = new ArrayList();

			// The key list is built and the name resolved only while the cache is empty. After
			// that the stored name is returned.
			if (m_PositionName == null)
			{
				// Parent types are tested in order, and the first match picks the leading key: 5
				// gives ESM, 7 gives MINI_HUB, 13 gives HOSTBOARD and 22 gives CONTROLLER.
				if (JALUtil.isParentType(5, this))
				{
					((List)list).add("ESM");
				}
				else if (JALUtil.isParentType(7, this))
				{
					((List)list).add("MINI_HUB");
				}
				else if (JALUtil.isParentType(13, this))
				{
					((List)list).add("HOSTBOARD");
				}
				else if (JALUtil.isParentType(22, this))
				{
					((List)list).add("CONTROLLER");

					// Under a controller, channel type 1 adds DRIVE_SIDE and then a board-family
					// key, while any other type adds HOST_SIDE. For example, board 3994 yields the
					// keys CONTROLLER, DRIVE_SIDE, 399X.
					if (getChannelType().getValue() == 1)
					{
						((List)list).add("DRIVE_SIDE");

						var controllerId = Integer.parseInt(getChannelPortParentInfo().getControllerInfo().getBoardID());

						switch (controllerId)
						{
							case 1331:
							case 1332:
							case 1333:
							case 1532:
							case 1932:
							{
								((List)list).add("1XXX");
								break;
							}

							case 2882:
							{
								((List)list).add("2XXX");
								break;
							}

							case 3992:
							case 3994:
							{
								((List)list).add("399X");
								break;
							}

							case 5884:
							case 5885:
							{
								((List)list).add("588X");
								break;
							}

							case 6498:
							case 6991:
							{
								((List)list).add("6XXX");
								break;
							}

							// Board IDs not listed above use the wildcard key "*".
							default:
							{
								((List)list).add("*");
								break;
							}
						}
					}
					else
					{
						((List)list).add("HOST_SIDE");
					}
				}
				else
				{
					// An unrecognised parent type still produces a name, with "*" as the only key.
					Trace.println(79, "The parent type of the component was not an ESM, Minihub, Hostboard or Controller.");

					((List)list).add("*");
				}

				// The list is copied into a string array sized to its count and looked up under
				// CHANNEL_PORT_LOCATION.
				m_PositionName = JALUtil.getPositionName((ComponentWithLocation)this, "CHANNEL_PORT_LOCATION", (string[])((List)list).toArray(new string[((List)list).size()]));
			}

			return m_PositionName;
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		[LineNumberTable(new byte[]
		{
			161, 62, 171, 113, 204, 203, 113, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Parent info is set up before location info. Each is created and resolved only on the
			// first call that finds it null.
			if (m_ChannelPortParentInfo == null)
			{
				m_ChannelPortParentInfo = new ChannelPortParentInfo(getPortParent());

				m_ChannelPortParentInfo.swizzleReferences(objectGraph);
			}

			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());

				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		public virtual string getName()
		{
			return "Port";
		}

		[LineNumberTable(496)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// Requires swizzleReferences to have run, because m_LocationInfo is null before that.
			return m_LocationInfo.getParentLocationComponent();
		}

		[HideFromJava]
		protected ChannelPortInfo(SerializationInfo b, StreamingContext i)
			: base(b, i)
		{
		}
	}
}
