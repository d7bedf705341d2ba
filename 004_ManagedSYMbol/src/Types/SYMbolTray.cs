/*
 * Represents one enclosure tray of a storage system. The constructor reads its fixed identity and
 * location values once from a tray record. Child component lists are found the first time each
 * property is read and then cached, so later changes on the array are not seen by this object.
 * Most component lists come from findAllChildren. It matches components whose location names this
 * tray and then adds matching items held by this tray's support CRUs. Disk drives and support CRUs
 * are matched by tray location only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using Utility;

namespace ManagedSYMbol.Types
{
	public class SYMbolTray : SYMbolStorageObject, ITray
	{
		/// <summary>
		/// Prefix removed from serial numbers read from the tray record.
		/// </summary>
		private const string SERIAL_NUMBER_PREFIX = "SN ";

		private string _SerialNumber;
		private string _VendorName;
		private IList<IDiskDrive> _DiskDrives;
		private IList<IAlarm> _Alarms;
		private IList<IFan> _Fans;
		private IList<IThermalSensor> _ThermalSensors;
		private IList<IPowerSupply> _PowerSupplies;
		private IList<SYMbolSupportCRU> _SupportCRUs;
		private IList<ISfp> _SFPs;
		private DateTime _ManufactureDate;
		private string _UID;
		/// <summary>
		/// The constructor always overwrites this -1 with the record's slot count.
		/// </summary>
		private int _NumDriveSlots = -1;
		private int _ID;
		private string _PartNumber;
		private bool _TrayPathRedundancy;
		private IList<IDrawer> _Drawers;
		private IList<IBattery> _Batteries;

		public SYMbolTray(devmgr.versioned.symbol.Tray tray, SYMbolClient client)
			: base(client)
		{
			// The GUID is derived from the token of the tray reference.
			_UID = SYMbolUtility.RefToGUID(((devmgr.versioned.symbol.SYMbolRef)tray.getTrayRef()).getRefToken());
			// Replace removes every occurrence of the prefix, not only a leading one, and Trim
			// then strips the outer spaces. For example, "SN 123 " becomes "123".
			_SerialNumber = tray.getSerialNumber().Replace(SERIAL_NUMBER_PREFIX, string.Empty).Trim();
			_VendorName = tray.getVendorName();
			_NumDriveSlots = tray.getNumDriveSlots();
			_ID = tray.getTrayId();
			_ManufactureDate = tray.getManufacturerDate().UnixSecondsToDateTime();
			_PartNumber = tray.getPartNumber();
			// Redundancy is stored as the inverse of the record's non-redundant-access flag.
			_TrayPathRedundancy = !tray.getNonRedundantAccess();

			this.ESMCardCollection = new SYMbolESMCardCollection(this, tray);

			// TrayNumber comes from the physical location position and is kept apart from ID,
			// which is the tray id.
			this.TrayNumber = tray.getPhysicalLocation().getLocationPosition();
		}

		/// <summary>
		/// Returns the components of type T that belong to this tray. It uses two sources: direct
		/// matches by Location.Tray, and the children of this tray's support CRUs.
		/// </summary>
		private IList<T> findAllChildren<T>(IList<T> possibleChildren) where T : TrayComponent
		{
			List<T> children = new List<T>();

			// Errors from direct matching are written to the console and swallowed. The result
			// then holds only the support CRU children.
			try
			{
				children.AddRange(findChildren<T, ITray>(possibleChildren, this, traycomponent => traycomponent.Location.Tray));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				Console.WriteLine(e.StackTrace);
			}

			// Reading SupportCRUs here loads and caches that list if it has not been loaded yet.
			// Errors from that load are not caught.
			foreach (var scru in SupportCRUs)
			{
				// Each child is kept or dropped by comparing its runtime type with T through
				// IsAssignableFrom. The kept items are then cast to T.
				children.AddRange(scru.Children.Where(item => item.GetType().IsAssignableFrom(typeof(T))).Cast<T>().ToList<T>());
			}
			return children;
		}
	#region ITray properties implementation

		public SYMbolESMCardCollection ESMCardCollection { get; private set; }

		public override string ToString()
		{
			return this._SerialNumber;
		}

		public string GUID
		{
			get
			{
				return this._UID;
			}
		}

		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
		}

		public string VendorName
		{
			get
			{
				return this._VendorName;
			}
		}

		public int NumDriveSlots
		{
			get
			{
				return this._NumDriveSlots;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		[System.ComponentModel.Browsable(false)] 
		public IList<IDiskDrive> EnclosedDrives
		{
			get
			{
				// Null means not loaded yet. Once set, the list is returned as is on every later
				// read.
				if (this._DiskDrives == null)
				{
					// Drives come from this instance's storage system. The other component lists
					// come from the shared TrayComponents collections.
					this._DiskDrives = this.findChildren<IDiskDrive, ITray>(this.StorageSystem.DiskDrives, this, drive => drive.Location.Tray);
				}

				return this._DiskDrives;
			}
		}

		public int ID
		{
			get
			{
				return this._ID;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		[System.ComponentModel.Browsable(false)]
		public IList<IAlarm> Alarms
		{
			get
			{
				if (this._Alarms == null)
				{
					// The shared alarm list is filtered down to this tray, and the result is
					// exposed through the interface type. The fan, sensor, power supply, SFP,
					// battery and drawer properties follow the same pattern.
					this._Alarms = this.findAllChildren<SYMbolAlarm>(SYMbolStorageSystem.TrayComponents.Alarms).Cast<IAlarm>().ToList();
				}

				return this._Alarms;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		[System.ComponentModel.Browsable(false)]
		public IList<IFan> Fans
		{
			get
			{
				if (this._Fans == null)
				{
					this._Fans = this.findAllChildren<SYMbolFan>(SYMbolStorageSystem.TrayComponents.Fans).Cast<IFan>().ToList();
				}

				return this._Fans;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		[System.ComponentModel.Browsable(false)]
		public IList<IThermalSensor> ThermalSensors
		{
			get
			{
				if (this._ThermalSensors == null)
				{
					this._ThermalSensors = this.findAllChildren<SYMbolThermalSensor>(SYMbolStorageSystem.TrayComponents.ThermalSensors).Cast<IThermalSensor>().ToList();
				}

				return this._ThermalSensors;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		[System.ComponentModel.Browsable(false)]
		public IList<IPowerSupply> PowerSupplies
		{
			get
			{
				if (this._PowerSupplies == null)
				{
					this._PowerSupplies = this.findAllChildren<SYMbolPowerSupply>(SYMbolStorageSystem.TrayComponents.PowerSupplies).Cast<IPowerSupply>().ToList();
				}

				return this._PowerSupplies;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		public IList<ISfp> SFPs
		{
			get
			{
				if (this._SFPs == null)
				{
					this._SFPs = this.findAllChildren<SYMbolSFP>(SYMbolStorageSystem.TrayComponents.SFPs).Cast<ISfp>().ToList();
				}

				return this._SFPs;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		public IList<IBattery> Batteries
		{
			get
			{
				if (this._Batteries == null)
				{
					this._Batteries = this.findAllChildren<SYMbolBattery>(SYMbolStorageSystem.TrayComponents.Batteries).Cast<IBattery>().ToList();
				}

				return this._Batteries;
			}
		}

		public IList<SYMbolSupportCRU> SupportCRUs
		{
			get
			{
				if (_SupportCRUs == null)
				{
					// Support CRUs are matched by tray location only, because findAllChildren
					// itself reads this property.
					this._SupportCRUs = findChildren<SYMbolSupportCRU, ITray>(SYMbolStorageSystem.TrayComponents.SupportCRUs, this, scru => scru.Location.Tray);
				}

				return this._SupportCRUs;
			}
		}

		/// <exception cref="ObjectNotFoundException">No tray component could be found for the given tray GUID.</exception>
		public IList<IDrawer> Drawers
		{
			get
			{
				if (this._Drawers == null)
				{
					this._Drawers = this.findAllChildren<SYMbolDrawer>(SYMbolStorageSystem.TrayComponents.Drawers).Cast<IDrawer>().ToList();
				}

				return this._Drawers;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Manufacturer
		{
			get
			{
				// Manufacturer is another name for VendorName.
				return this.VendorName;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DateTime ManufactureDate
		{
			get
			{
				return this._ManufactureDate;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool TrayPathRedundancy
		{
			get
			{
				return _TrayPathRedundancy;
			}
		}

		public IList<IESMCard> ESMCards
		{
			get
			{
				// Builds a new list on every read; nothing is cached here.
				return this.ESMCardCollection.ESMCards.Cast<IESMCard>().ToList();
			}
        }

        /// <summary>
        /// Set once, in the constructor.
        /// </summary>
        public int TrayNumber
        {
            get;
            private set;
        }
		    #endregion
	}
}
