/*
 * Wraps an IVolume as a set of read-only display properties, each tagged with category,
 * display-name and description resource keys. Raw values are turned into text by helpers called on
 * this. Several properties read through ParentStoragePool, so they throw if that is null. Every
 * member is virtual. ThinProvisioned goes through the protected IsThinProvisioned hook, so a
 * subclass can change the answer without redefining the displayed property.
 */
using System;
using Storage.Terms.Properties;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;

namespace StorageTypeLibrary.Models {
	public class VolumeModel : AbstractStorageModel<IVolume> {
		/// <summary>
		/// Same object that was passed to the base constructor; every getter here reads from this
		/// field instead of asking the base.
		/// </summary>
		private IVolume _Volume;

		public VolumeModel(IVolume vol): base(vol) {
			this._Volume = vol;
		}

		[StorageDescription("DECR_VOL_NAME")]
		[StorageCategory("CATEGORY_IDENTIFICATION")]
		[StorageDisplayName("DISPLAYNAME_VOL_NAME")]
		virtual public String Name {
			// The VAL_UNNAMED resource string is passed as the alternative value to NonEmptyString
			// along with the volume's own name.
			get { return this.NonEmptyString(_Volume.Name, Storage.Terms.Properties.Resources.VAL_UNNAMED); }
		}

		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		[StorageDisplayName("DISPLAYNAME_VOL_CAPACITY")]
		[StorageDescription("DECR_VOL_CAPACITY")]
		virtual public Size Capacity {
			get { return _Volume.Capacity; }
		}

		[StorageDescription("DECR_VOL_RAIDLEVEL")]
		[StorageDisplayName("DISPLAYNAME_VOL_RAIDLEVEL")]
		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		virtual public String RAIDLevel {
			get { return this.RaidLevelToString(_Volume.RAIDLevel); }
		}

		[StorageCategory("CATEGORY_IDENTIFICATION")]
		[StorageDescription("DECR_VOL_LUN")]
		[StorageDisplayName("DISPLAYNAME_VOL_LUN")]
		virtual public int LUN {
			get { return this._Volume.LUN; }
		}

		[StorageDescription("DECR_VOL_PARENTSTORAGEPOOL")]
		[StorageCategory("CATEGORY_IDENTIFICATION")]
		[StorageDisplayName("DISPLAYNAME_VOL_PARENTSTRGPOOL")]
		virtual public String ParentStoragePool {
			get { return _Volume.ParentStoragePool.UserLabel; }
		}

		[StorageCategory("CATEGORY_IDENTIFICATION")]
		[StorageDisplayName("DISPLAYNAME_VOL_WWN")]
		[StorageDescription("DECR_VOL_WWN")]
		virtual public WWN WWN {
			get { return _Volume.WWN; }
		}

		[StorageDisplayName("DISPLAYNAME_VOL_STATUS")]
		[StorageCategory("CATEGORY_CONDITION")]
		[StorageDescription("DECR_VOL_STATUS")]
		virtual public String Status {
			get { return _Volume.Status.AsString(); }
		}

		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		[StorageDescription("DECR_VOL_SEGMENTSIZE")]
		[StorageDisplayName("DISPLAYNAME_VOL_SEGMENTSIZE")]
		virtual public Size SegmentSize {
			get { return _Volume.SegmentSize; }
		}

		[StorageDisplayName("DISPLAYNAME_VOL_SECRITYENABLED")]
		[StorageDescription("DECR_VOL_SECRITYENABLED")]
		[StorageCategory("CATEGORY_CONDITION")]
		virtual public String SecurityEnabled {
			// Taken from the parent pool rather than the volume, so all volumes sharing a pool
			// report the same value.
			get { return this.BoolToString( _Volume.ParentStoragePool.SecurityEnabled ); }
		}

		[StorageDisplayName("DISPLAYNAME_VOL_DRVMEDIATYPES")]
		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		[StorageDescription("DECR_VOL_DRVMEDIATYPES")]
		virtual public String DriveMediaTypes {
			// Each drive in the parent pool is mapped to the ToString text of its MediaType before
			// UniqueArrayContents combines them. DriveInterfaceTypes below does the same with
			// PhysicalInterface.
			get { return this.UniqueArrayContents(_Volume.ParentStoragePool.DiskDrives, drive => drive.MediaType.ToString()); }
		}

		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		[StorageDisplayName("DISPLAYNAME_VOL_DRVINTFCTYPES")]
		[StorageDescription("DECR_VOL_DRVINTFCTYPES")]
		virtual public String DriveInterfaceTypes {
			get { return this.UniqueArrayContents(_Volume.ParentStoragePool.DiskDrives, drive => drive.PhysicalInterface.ToString()); }
		}

		[StorageDescription("DECR_VOL_WRITECACHEENABLED")]
		[StorageCategory("CATEGORY_CONDITION")]
		[StorageDisplayName("DISPLAYNAME_VOL_WRITECACHEENABLED")]
		virtual public String WriteCacheEnabled {
			// The cache flags use BoolToEnDisabled, security uses BoolToString and thin
			// provisioning uses BoolToYesNo, so each yes/no value is worded by its own helper.
			get { return this.BoolToEnDisabled(_Volume.WriteCacheEnabled); }
		}

		[StorageDescription("DECR_VOL_WRITECACHEFLUSHTIME")]
		[StorageDisplayName("DISPLAYNAME_VOL_WRITECACHEFLUSHTIME")]
		[StorageCategory("CATEGORY_CONDITION")]
		virtual public TimeSpan WriteCacheFlushTime {
			// Returned as a raw TimeSpan, unlike the string-converted flags around it, so whoever
			// displays it does the formatting.
			get { return _Volume.WriteCacheFlushTime; }
		}

		[StorageDisplayName("DISPLAYNAME_VOL_READCACHEENABLED")]
		[StorageDescription("DECR_VOL_READCACHEENABLED")]
		[StorageCategory("CATEGORY_CONDITION")]
		virtual public String ReadCacheEnabled {
			get { return this.BoolToEnDisabled(_Volume.ReadCacheEnabled); }
		}

		[StorageDisplayName("DISPLAYNAME_VOL_THINPROVISIONED")]
		[StorageDescription("DECR_VOL_THINPROVISIONED")]
		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		virtual public String ThinProvisioned {
			get { return this.BoolToYesNo(this.IsThinProvisioned); }
		}

		virtual protected bool IsThinProvisioned {
			// The base answer is a plain comparison with VolumeType.THIN; ThinVolumeModel replaces
			// it with a constant true.
			get { return this._Volume.VolumeType == VolumeType.THIN; }
		}

		override public string ToString() {
			// Each field begins with CRLF, so the text starts on a fresh line. Name, WWN,
			// RAIDLevel and Status go through their virtual getters, so a subclass's overrides
			// appear here.
			return string.Format("\r\nVolume: {0}\r\nWWN   : {1}\r\nRAID  : {2}\r\nStatus: {3}", this.Name, this.WWN, this.RAIDLevel, this.Status);
		}
	}
}
