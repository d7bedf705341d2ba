/*
 * Presents a thin-provisioned volume through VolumeModel's property set. It reads the thin-only
 * values from an IThinVolume and inherits every other property unchanged.
 */
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;

namespace StorageTypeLibrary.Models {
	public class ThinVolumeModel : VolumeModel {
		/// <summary>
		/// Holds the same object given to the base constructor, typed as IThinVolume so that
		/// VirtualCapacity and MaximumVirtualCapacity can be reached.
		/// </summary>
		private IThinVolume _Volume;

		public ThinVolumeModel(IThinVolume vol):base(vol) {
			this._Volume = vol;
		}

		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		[StorageDisplayName("DISPLAYNAME_VOL_THINVIRTUALCAPCTY")]
		[StorageDescription("DECR_VOL_THINVIRTUALCAPCTY")]
		override public Size Capacity {
			// Capacity reports the virtual size instead of the base's Capacity value.
			get { return _Volume.VirtualCapacity; }
		}

		[StorageDescription("DECR_VOL_THINMAXVIRTUALCAPCTY")]
		[StorageDisplayName("DISPLAYNAME_VOL_THINMAXVIRTUALCAPCTY")]
		[StorageCategory("CATEGORY_CHARACTERISTIC")]
		public Size MaximumVirtualCapacity {
			get { return _Volume.MaximumVirtualCapacity; }
		}

		[StorageDescription("DECR_VOL_THINPARENTSTORAGEPOOL")]
		[StorageCategory("CATEGORY_IDENTIFICATION")]
		[StorageDisplayName("DISPLAYNAME_VOL_THINPARENTSTRGPOOL")]
		override public string ParentStoragePool {
			get { return _Volume.ParentStoragePool.UserLabel; }
		}

		[StorageDescription("DECR_VOL_THINRAIDLEVEL")]
		override public string RAIDLevel {
			// Only the description attribute differs from the base; the value is the inherited
			// one, and so is the value of SecurityEnabled below.
			get { return base.RAIDLevel; }
		}

		[StorageDescription("DECR_VOL_THINSECRITYENABLED")]
		override public string SecurityEnabled {
			get { return base.SecurityEnabled; }
		}

		override protected bool IsThinProvisioned {
			// Fixed to true, so ThinProvisioned answers yes whatever VolumeType holds.
			get { return true; }
		}
	}
}
