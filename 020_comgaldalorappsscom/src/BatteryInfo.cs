/*
 * Extends a Battery symbol record with two things: a reference built from its battery ref token,
 * and a LocationInfo resolved against an ObjectGraph. It also turns the record's raw codes into
 * display text. The battery type code from getBatteryTypeData drives most choices: whether the
 * battery belongs to one controller, how its location and label read, and which parent controller
 * reference applies. swizzleReferences fills m_LocationInfo once, and getParent and the slot-based
 * strings depend on that call having run first.
 */
namespace com.galdalor.apps.scom
{
	using System;

	[Serializable]
	public class BatteryInfo : devmgr.versioned.symbol.Battery, ManagementObjectVersion, ComponentWithLocation
	{
		protected BatteryInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_LocationInfo;
		}

		private LocationInfo m_LocationInfo;

		private ManagementObjectReference m_Ref;

		private const string CONTROLLER_PARENT = "CONTROLLER_PARENT";

		public virtual bool isControllerSpecific()
		{
			// Type 2, or type 4 whose parent CRU type is not 4, counts as tied to one controller.
			// For these, getLocationSlotName names the controller slot instead of Left or Right.
			int batteryType = getBatteryTypeData().getBatteryType().getValue();
			return batteryType == 2 || batteryType == 2 || (batteryType == 4 && getRtrAttributes().getParentCru().getType().getValue() != 4);
		}

		public virtual string getPositionName()
		{
			if (JALUtil.isParentType(22, this))
			{
			}
			// Position 1 (LOCATION_LEFT_ICC) is reported as "Left" and every other position as
			// "Right". getLocationInfo is null until swizzleReferences has run.
			int pos = getLocationInfo().getLocationPosition();
			return (pos != 1) ? "Right" : "Left";
		}

		public const int LOCATION_RIGHT_ICC = 2;

		public const int LOCATION_LEFT_ICC = 1;

		public BatteryInfo(devmgr.versioned.symbol.Battery battery) : base(battery)
		{
			m_LocationInfo = null;
			// The reference is keyed by the battery ref token, and toString shows it after
			// "BatteryInfo | ".
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)battery.getBatteryRef()).getRefToken());
		}

		public override string toString()
		{
			return new java.lang.StringBuilder().append("BatteryInfo | ").append((object)m_Ref).toString();
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Only the first call builds the LocationInfo from getPhysicalLocation and resolves
			// it; later calls keep the existing one.
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}
		}

		public virtual string getStatusString()
		{
			switch (getStatus().getValue())
			{
			case 1:  return "Optimal ";
			case 3:  return "Near expiration";
			case 4:  return "Failed ";
			case 5:  return "Removed ";
			case 6:  return "Unknown";
			case 7:  return "Not authorized";
			case 8:  return "Battery settings mismatch";
			case 9:  return "Battery learning";
			case 10:  return "Battery over temperature";
			case 11:  return "Battery expired";
			case 2:  return "Battery full charging";
			case 13:  return "Battery maintenance charging";
			case 14:  return "Battery replacement required";
			}
			// Any code not listed above, such as 0 or 12, is traced and shown as "Not Available".
			if (devmgr.trace.Trace.isTracing(79))
			{
				devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("Encountered unexpected battery status of : ").append(getStatus().getValue()).toString());
			}
			return "Not Available";
		}

		public virtual string getBatteryAgeString()
		{
			object[] @params = new object[1];
			@params[0] = new java.lang.Integer(getBatteryAge());
			// MessageFormat formats the Integer with the default locale's number format, so an age
			// of 1200 can read "1,200 days".
			String result = java.text.MessageFormat.format("{0} days", @params);
			return result;
		}

		public virtual string getBatteryLifeRemainingString()
		{
			object[] @params = new object[1];
			int blr = getBatteryLifeRemaining();
			// -1 and 0 have their own wording, and those patterns have no placeholder, so they
			// come back unchanged. Any other value, such as 30, reads "30 days".
			if (blr == -1)
			{
				return java.text.MessageFormat.format("Not applicable", @params);
			}
			if (blr == 0)
			{
				return java.text.MessageFormat.format("Battery end-of-life reached", @params);
			}
			@params[0] = new java.lang.Integer(getBatteryLifeRemaining());
			String result = java.text.MessageFormat.format("{0} days", @params);
			return result;
		}

		public virtual string getManufacturerDateString()
		{
			long manufacturerDate = getManufacturerDate();
			// A date below 1 is treated as absent: the method traces it and returns null, so
			// callers must handle a null result.
			if (manufacturerDate >= 1L)
			{
				return JALUtil.getDateString(manufacturerDate);
			}
			devmgr.trace.Trace.println(79, "getManufacturerDateString returned 0, so no Manufacture date will be displayed on the Battery Profile.");
			return null;
		}

		public virtual string getLocationString()
		{
			object[] @params = new object[1];
			int batteryType = getBatteryTypeData().getBatteryType().getValue();
			// Type 3, or type 4 whose parent CRU type is 4, is named by slot within the shared
			// canister. The next branch takes the remaining type 2 and type 4 cases and names the
			// controller slot.
			if (batteryType == 3 || batteryType == 3 || (batteryType == 4 && getRtrAttributes().getParentCru().getType().getValue() == 4))
			{
				if (getLocationInfo().getSlot() == 1)
				{
					return "Interconnect-battery canister (left pack)";
				}
				if (getLocationInfo().getSlot() == 2)
				{
					return "Interconnect-battery canister (right pack)";
				}
				devmgr.trace.Trace.println(79, "Unexpected battery location slot returned  for  BATTERY_TYPE_SINGLE_SHARED_CRU");
				return "Interconnect-battery canister";
			}
			if (batteryType == 2 || batteryType == 4)
			{
				if (getLocationInfo().getSlot() == 1)
				{
					@params[0] = ControllerInfo.getControllerSlotName(1);
					return java.text.MessageFormat.format("Controller {0}", @params);
				}
				if (getLocationInfo().getSlot() == 2)
				{
					@params[0] = ControllerInfo.getControllerSlotName(2);
					return java.text.MessageFormat.format("Controller {0}", @params);
				}
				devmgr.trace.Trace.println(79, "Unexpected battery location slot returned for BATTERY_TYPE_DUAL_INDIVIDUAL_CRUS");
				return "Controller Unknown";
			}
			// Type 1 and any unknown type end here. hasLocationString returns false for type 1, so
			// callers that check it first never show this text for that type.
			if (devmgr.trace.Trace.isTracing(79))
			{
				devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("Unexpected battery pack location slot returned : ").append(getLocationInfo().getSlot()).toString());
			}
			return "Not Available";
		}

		public virtual string getName()
		{
			return "Battery";
		}

		public virtual string getLocationSlotName()
		{
			if (isControllerSpecific())
			{
				return ControllerInfo.getControllerSlotName(getLocationInfo().getSlot());
			}
			return getPositionName();
		}

		public virtual string getBatteryLabel()
		{
			int batteryType = getBatteryTypeData().getBatteryType().getValue();
			if (batteryType == 3 || batteryType == 1)
			{
				return "Battery pack";
			}
			else if (batteryType == 2 || batteryType == 2)
			{
				return "Battery";
			}
			else if (batteryType == 4 || batteryType == 3)
			{
				return "Battery canister";
			}
			else
			{
				return "Battery";
			}
		}

		public virtual devmgr.versioned.symbol.ControllerRef getParentControllerRef()
		{
			int batteryType = getBatteryTypeData().getBatteryType().getValue();
			// Type 2 reads the parent controller, and type 4 reads the CRU parent controller
			// whatever its parent CRU type is. Any other type returns null.
			if (batteryType == 2 || batteryType == 2)
			{
				return getBatteryTypeData().getParentController();
			}
			else if (batteryType == 4)
			{
				return getBatteryTypeData().getCruParentController();
			}
			else
			{
				return null;
			}
		}

		public virtual bool hasLocationString()
		{
			int batteryType = getBatteryTypeData().getBatteryType().getValue();
			return !(batteryType == 1 || batteryType == 1);
		}

		public virtual ComponentWithLocation getParent()
		{
			// Throws a NullReferenceException until swizzleReferences has set m_LocationInfo.
			return m_LocationInfo.getParentLocationComponent();
		}
	}
}
