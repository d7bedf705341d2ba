using System;
using System.Net;
using System.Linq;
using System.Data;
using GeneralStorageAccess.Process;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Models;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings.Strings;

namespace StorageExplorer.Common
{
	// This object is to provide controls an entry point to gaining access
	// to the storage array module (libraries) which are used in creating
	// a specific storage array type model of the storage array.  This allows
	// reading information from the array without using Symbol (cli), but some
	// array configurations or system operations are not possible at this time.
	public class StorageArrayDataAccessor
	{
		/// <summary>
		/// Holds a single instance; asking for a different WWN replaces it, so an earlier caller's
		/// instance no longer tracks the cached array.
		/// </summary>
		private static StorageArrayDataAccessor _SADA;
		public static StorageArrayDataAccessor GetStorageArrayDataAccessor(WWN ArrayWwn)
		{
			// A new accessor queries the database in its constructor, so switching arrays always
			// costs a lookup and may throw.
			if (_SADA == null) { _SADA = new StorageArrayDataAccessor(ArrayWwn); }
			else if (_SADA.ArrayWWN != ArrayWwn) { _SADA = new StorageArrayDataAccessor(ArrayWwn); }
			return _SADA;
		}

		public IPAddress IP1 { get; private set; }
		public IPAddress IP2 { get; private set; }
		public WWN ArrayWWN { get; private set; }
		public IStorageSystem StorageDevice { get; private set; }

		// This is done within the constructor so that the helper method can determine the correct credentials
		// to send down to library to pull the management IP of the array from the Arrays database in 
		// StorageExplorer_Management
		private StorageArrayDataAccessor(WWN arrayWWN)
		{
			// Must be set before the lookup, which formats the WWN into the query.
			ArrayWWN = arrayWWN;

			FillInIPAddresses();
		}

		// This searches StorageExplorer_Management database and selects the 'controllerIP1' and 'controllerIP2'
		// fields from the 'Arrays' table to get the mangement information needed to execute commands to get
		// detail information from the storage array.
		private DataRow FillInIPAddresses()
		{
			// Get IP Addresses for the array
			DataTable dt = DataAccess.GetDataTable(string.Format(PrivateStrings.QUERY_IPADDRS, ArrayWWN.ToString()), RegistryValue.DatabaseName, PrivateStrings.TABLE_CONTROLLER, CommandType.Text);

			// Zero or several rows for one WWN both count as failure; the accessor is never left
			// half built.
			if (dt.Rows.Count != 1)
			{
				throw new System.Exception(PublicStrings.ERROR_DB_LOCATING_IPADDRS_FOR_WWN);
			}

			DataRow dr = dt.Rows[0];

			// Get Controller 1
			string Controller1 = dr[PrivateStrings.FIELD_CONTROLLERIP1].ToString();

			// An empty field leaves the address null rather than failing; a malformed one makes
			// Parse throw.
			if (!String.IsNullOrEmpty(Controller1))
			{
				IP1 = IPAddress.Parse(Controller1);
			}

			// Get Controller 2
			string Controller2 = dr[PrivateStrings.FIELD_CONTROLLERIP2].ToString();

			// A missing second address selects single-controller credentials later.
			if (!String.IsNullOrEmpty(Controller2))
			{
				IP2 = IPAddress.Parse(Controller2);
			}

			return dr;
		}

		/// <summary>
		/// Each call reconnects to the array; nothing is cached between calls. If no volume
		/// matches, Find returns null and the type check throws.
		/// </summary>
		public VolumeModel GetVolume(WWN volumeWwn)
		{
			IStorageSystem storageSystem = GetStorageSystem();

			var volume = ((IStorageObject)storageSystem).StorageSystem.Volumes.Find(vol =>
					vol.WWN == volumeWwn);

			// Thin volumes need the thin interface to build their richer model.
			if (volume.VolumeType == VolumeType.Thin)
			{
				return new ThinVolumeModel((IThinVolume)volume);
			}
			else
			{
				return new VolumeModel(volume);
			}
		}

		/// <summary>
		/// Disk pools are stored as volume groups, so the RAID type decides which model to return.
		/// </summary>
		public VolumeGroupModel GetVolumeGroup(WWN volumeGroupWwn)
		{
			IStorageSystem storageSystem = GetStorageSystem();

			var volumeGroup = ((IStorageObject)storageSystem).StorageSystem.VolumeGroups.Find(sp =>
				sp.WWN == volumeGroupWwn);

			if (volumeGroup.RAIDLevel.RAIDType == RAIDLevel.RAIDLevelType.ConventionalDDP)
			{
				return new DiskPoolModel(volumeGroup);
			}
			else
			{
				return new VolumeGroupModel(volumeGroup);
			}
		}

		/// <summary>
		/// Trays and drives are matched by serial number, not WWN.
		/// </summary>
		public TrayModel GetTray(string traySn)
		{
			IStorageSystem storageSystem = GetStorageSystem();

			var tray = ((IStorageObject)storageSystem).StorageSystem.Trays.Find(t => ((IManufactured)t).SerialNumber == traySn);

			return new TrayModel(tray);
		}

		public DriveModel GetDrive(string serialNumber)
		{
			IStorageSystem storageSystem = GetStorageSystem();

			var drive = ((IStorageObject)storageSystem).StorageSystem.DiskDrives.Find(d => ((IManufactured)d).SerialNumber == serialNumber);

			return new DriveModel(drive);
		}

		/// <summary>
		/// The WWN argument is not used; the whole system of this accessor's array is returned.
		/// </summary>
		public StorageSystemModel GetStorageSystem(WWN volumeGroupWwn)
		{
			return new StorageSystemModel(GetStorageSystem());	
		}

		private IStorageSystemCredential CreateCredential()
		{
			CredentialBuilder credentialAccessor;

			// IP1 is assumed present; only the second address is optional.
			if (IP2 != null)
			{
				// Dual IP for controller A and controller B.
				credentialAccessor = new CredentialBuilder(IP1, IP2);
			}
			else
			{
				credentialAccessor = new CredentialBuilder(IP1);
			}

			return credentialAccessor.CreateCredential();
		}

		/// <summary>
		/// Builds a fresh collector every time and insists on exactly one system, since one
		/// credential names one array.
		/// </summary>
		private IStorageSystem GetStorageSystem()
		{
			var credential = CreateCredential();

			var collector = new StorageArrayCollector(new[] { credential });

			var arrays = collector.GetStorageSystems();

			if (arrays.Count != 1)
			{
				throw new System.Exception(string.Format("When querying for the storage system information, there were {0} found, was expecting 1", arrays.Count));
			}

			var arrayType = arrays[0];

			return arrayType;
		}
	}
}
