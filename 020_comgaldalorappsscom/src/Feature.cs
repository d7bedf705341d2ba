/*
 * Wraps one bundled feature definition of a storage array together with the array's current state
 * for that feature, and answers questions about enablement, trial status, limits, usage counts and
 * capability codes. Each instance holds three references set at construction: the bundled
 * definition with its attribute list, the array info used for counts and parameters, and a live
 * feature state looked up from the array info, which may be null. Most queries prefer the live
 * state and fall back to a linear search of the bundled attributes by numeric attribute id,
 * logging through a shared trace component when an expected attribute is missing. The trial
 * methods build on each other: getEnabledTime feeds getKeyDuration, both feed isTrial and
 * getExpirationTime, and isTrial combines with isEnabled to split trials into unused, in use and
 * expired.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.galdalor.apps.scom
{
	public class Feature : global::java.lang.Object
	{
		/// <summary>
		/// Counts how many items of the kind tied to this feature id currently exist on the array,
		/// using the feature id as the selector; ids sharing a branch (4 and 13, 5 and 14, 6 and
		/// 17) are counted from the same list. Any id without a branch yields -1, the same value as
		/// UNDEFINED_VALUE, so callers must check for it before treating the result as a count.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			66,
			108,
			130,
			191,
			160,
			156,
			206,
			205,
			205,
			173,
			138,
			155,
			228,
			60,
			230,
			71,
			162,
			173,
			98,
			138,
			11,
			198,
			162,
			205,
			173,
			173,
			173,
			173,
			173,
			173,
			173,
			173
		})]
		public virtual int getNumberOfDefinedElements()
		{
			// The tray list is read up front for every id, although only the branches for 7 and 30
			// walk it.
			TrayInfo[] trayInfos = this.m_StorageArrayInfo.getTrayInfos();
			int num = 0;
			switch (this.getFeatureId().getValue())
			{
				case 3:
					return this.m_StorageArrayInfo.getDefinedPartitionCount();
				case 4:
				case 13:
					return this.m_StorageArrayInfo.getSnapshotVolumeInfos().Length;
				case 5:
				case 14:
					return this.m_StorageArrayInfo.getVolumeCopyInfos().Length;
				case 6:
				case 17:
					return this.m_StorageArrayInfo.getMirrorProxyVolumeInfos().Length;
				case 7:
				{
					// Counts trays that have no controller slots but at least one drive slot; for
					// trays shaped (2 controller, 12 drive), (0, 24) and (0, 0) the result is 1,
					// because the first has controllers and the last has no drive slots.
					for (int i = 0; i < trayInfos.Length; i++)
					{
						if (trayInfos[i].getNumControllerSlots() == 0 && trayInfos[i].getNumDriveSlots() > 0)
						{
							num++;
						}
					}
					return num;
				}
				case 2:
					return this.m_StorageArrayInfo.getVolumeInfos().Length;
				case 30:
				{
					// Sums drive slots over all trays regardless of controller slots; the same
					// three trays give 12 + 24 + 0 = 36.
					num = 0;
					for (int j = 0; j < trayInfos.Length; j++)
					{
						num += trayInfos[j].getNumDriveSlots();
					}
					return num;
				}
				case 23:
					return global::com.galdalor.apps.scom.VolumeUtils.buildSSDDriveList(this.m_StorageArrayInfo).Length;
				case 50:
					return global::com.galdalor.apps.scom.VolumeUtils.getAllAsyncMirrorPairs(this.m_StorageArrayInfo).Length;
				case 58:
					return this.m_StorageArrayInfo.getThinVolumeInfos().Length;
				case 53:
					return this.m_StorageArrayInfo.getAllPITGroups().Length;
				case 56:
					return this.m_StorageArrayInfo.getAllConsistencyGroups().Length;
				case 57:
					return this.m_StorageArrayInfo.getAllPITViews().Length;
				case 51:
					return this.m_StorageArrayInfo.getAllPITs().Length;
				case 48:
					return this.m_StorageArrayInfo.getAllAsyncMirrorGroups().Length;
				case 47:
					return this.m_StorageArrayInfo.getFlashCacheInfo().Length;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Returns the limit that applies to this feature now, read from the array's feature
		/// parameters for each id that has a dedicated branch.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			154,
			223,
			160,
			112,
			179,
			211,
			211,
			179,
			179,
			179,
			179,
			179,
			139,
			194,
			194,
			139,
			206
		})]
		public virtual int getCurrentLimit()
		{
			switch (this.getFeatureId().getValue())
			{
				case 4:
				case 13:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxSnapshots();
				case 3:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxPartitionCount();
				case 5:
				case 14:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxVolCopys();
				case 6:
				case 17:
					return this.m_StorageArrayInfo.getFeatureParameters().getCurrentMaxMirrors();
				case 7:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxExpansionDriveTrays();
				case 2:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxVolumes();
				case 16:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxSnapshotsPerBase();
				case 30:
					return this.m_StorageArrayInfo.getFeatureParameters().getMaxDriveSlots();
				// For id 47 the limit is not read from parameters but derived from enablement: 1
				// when enabled, otherwise 0.
				case 47:
					if (this.isEnabled())
					{
						return 1;
					}
					return 0;
				// Every other id takes the live state's limit when a state exists; without one it
				// uses the shipped limit from the bundled attributes, which is itself -1 when that
				// attribute is missing.
				default:
					if (this.m_FeatureState != null)
					{
						return this.m_FeatureState.getLimit();
					}
					return this.getShippedLimit();
			}
		}
		/// <summary>
		/// Returns the key limit of the first bundled attribute whose id is 4; the list is scanned
		/// in order, so a later duplicate is ignored. When none matches it logs at INFO and returns
		/// -1, which the capability helpers below then treat as an unmatched key limit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			15,
			140,
			138,
			147,
			235,
			60,
			230,
			72,
			223,
			47
		})]
		public virtual int getKeyLimit()
		{
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == 4)
				{
					return featureAttribute[i].getKeyLimit();
				}
			}
			FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.getKeyLimit: KEY_LIMIT attribute is not defined for feature ").append(this.getFeatureId().getValue()).append(" - ").append(this.getDescription()).toString(), new object[0]);
			return -1;
		}
		/// <summary>
		/// Multiplies the live state's enabled time by 1000, so a stored 5 becomes 5000; with no
		/// state it returns 0, and the trial checks treat 0 as never enabled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(576)]
		public virtual long getEnabledTime()
		{
			if (this.m_FeatureState != null)
			{
				return this.m_FeatureState.getEnabledTime() * 1000L;
			}
			return 0L;
		}
		/// <summary>
		/// Adds the key duration, multiplied by 1000 * 60 * 60 * 24, to the enabled time: a
		/// duration of 30 adds 2,592,000,000. The result stays 0 when the duration is 0 or the
		/// feature was never enabled, so 0 means there is no expiration to report.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			219,
			99,
			104,
			135,
			144,
			183
		})]
		public virtual long getExpirationTime()
		{
			long num = 0L;
			long keyDuration = this.getKeyDuration();
			long enabledTime = this.getEnabledTime();
			if (keyDuration != 0L && enabledTime > 0L)
			{
				// The int duration was widened to long when assigned above, so the product is
				// computed in 64 bits; in int arithmetic the 30-unit example would already exceed
				// 2,147,483,647.
				num = enabledTime + keyDuration * 1000L * 60L * 60L * 24L;
			}
			return num;
		}
		/// <summary>
		/// A trial is in use when it was enabled at some point and is still enabled; isExpiredTrial
		/// is the same test with enablement negated, and isUnusedTrial covers the never-enabled
		/// case.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(948)]
		public virtual bool isTrialInUse()
		{
			return this.isTrial() && this.getEnabledTime() > 0L && this.isEnabled();
		}
		/// <summary>
		/// The id always comes from the bundled definition, never from the live state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(304)]
		public virtual global::devmgr.versioned.symbol.FeatureId getFeatureId()
		{
			return this.m_BundledFeature.getFeatureId();
		}
		/// <summary>
		/// Prefers the live state's flag. Without a state the bundled attributes decide: if
		/// attribute 1 exists its shipped-enabled value is returned; otherwise the mere presence of
		/// attribute 3 makes the answer false; with neither attribute the feature counts as
		/// enabled. Each call without a state also writes an INFO trace line.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			99,
			139,
			255,
			47,
			72,
			140,
			233,
			70,
			140,
			226,
			69,
			162
		})]
		public virtual bool isEnabled()
		{
			if (this.m_FeatureState == null)
			{
				FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.isEnabled: FeatureState is null for feature ").append(this.getFeatureId().getValue()).append(" - ").append(this.getDescription()).toString(), new object[0]);
				// The presence check must come first because isShippedEnabled returns true when
				// attribute 1 is absent, which would otherwise hide the attribute 3 rule.
				if (this.isFeatureAttributePresent(1))
				{
					return this.isShippedEnabled();
				}
				if (this.isFeatureAttributePresent(3))
				{
					return false;
				}
				return true;
			}
			else
			{
				return this.m_FeatureState.getIsEnabled();
			}
		}
		/// <summary>
		/// True for a trial whose enabled time is still 0, which includes the case where no live
		/// state exists.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(961)]
		public virtual bool isUnusedTrial()
		{
			return this.isTrial() && this.getEnabledTime() == 0L;
		}
		/// <summary>
		/// Without a live state the feature is reported as compliant after logging; with one, the
		/// state's own compliance flag is returned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			143,
			172,
			139,
			223,
			37,
			162
		})]
		public virtual bool isFullyCompliant()
		{
			int value = this.getFeatureId().getValue();
			if (this.m_FeatureState == null)
			{
				FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.isFullyCompliant: FeatureState is null for feature ").append(value).append(" - ").append(this.getDescription()).toString(), new object[0]);
				return true;
			}
			return this.m_FeatureState.getIsCompliant();
		}
		public virtual global::devmgr.versioned.symbol.FeatureState getFeatureState()
		{
			return this.m_FeatureState;
		}
		/// <summary>
		/// Same first-match scan as getKeyLimit, looking for attribute 2; a missing attribute is
		/// logged and yields -1.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			122,
			140,
			138,
			179,
			235,
			59,
			230,
			73,
			223,
			47
		})]
		public virtual int getShippedLimit()
		{
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == 2)
				{
					return featureAttribute[i].getShippedLimit();
				}
			}
			FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.getShippedLimit: SHIPPED_LIMIT attribute is not defined for feature ").append(this.getFeatureId().getValue()).append(" - ").append(this.getDescription()).toString(), new object[0]);
			return -1;
		}
		[global::System.Obsolete]
		public virtual global::System.String getDescription()
		{
			return "";
		}
		/// <summary>
		/// Linear search of the bundled attributes for the given id; it returns on the first hit,
		/// returns false for an empty list, and logs nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			206,
			140,
			138,
			147,
			226,
			60,
			230,
			72
		})]
		public virtual bool isFeatureAttributePresent(int attributeIDValue)
		{
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == attributeIDValue)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the shipped-enabled flag of the first attribute with id 1. If none exists it
		/// logs and defaults to true, which then makes isSupported true and isTrial false for this
		/// feature.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			85,
			140,
			138,
			179,
			235,
			59,
			230,
			73,
			223,
			47
		})]
		public virtual bool isShippedEnabled()
		{
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == 1)
				{
					return featureAttribute[i].getShippedEnabled();
				}
			}
			FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.isShippedEnabled: SHIPPED_ENABLED attribute is not defined for feature ").append(this.getFeatureId().getValue()).append(" - ").append(this.getDescription()).toString(), new object[0]);
			return true;
		}
		/// <summary>
		/// Returns the key-enabled flag of the first attribute with id 3; if none exists it logs
		/// and defaults to false, the opposite default to isShippedEnabled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			236,
			140,
			138,
			147,
			235,
			60,
			230,
			72,
			223,
			47
		})]
		public virtual bool isKeyEnabled()
		{
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == 3)
				{
					return featureAttribute[i].getKeyEnabled();
				}
			}
			FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.isKeyEnabled: KEY_ENABLED attribute is not defined for feature ").append(this.getFeatureId().getValue()).append(" - ").append(this.getDescription()).toString(), new object[0]);
			return false;
		}
		/// <summary>
		/// Picks the duration source by whether the feature has been enabled: once getEnabledTime
		/// is positive the live state's duration applies, before that the evaluation duration of
		/// the first attribute with id 7. It returns 0 when that attribute is missing, which
		/// matches UNLIMITED_KEY_DURATION and makes isTrial false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			46,
			141,
			253,
			69,
			140,
			138,
			179,
			235,
			59,
			230,
			73
		})]
		public virtual int getKeyDuration()
		{
			if (this.getEnabledTime() > 0L)
			{
				if (this.m_FeatureState != null)
				{
					return this.m_FeatureState.getDuration();
				}
				return 0;
			}
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == 7)
				{
					return featureAttribute[i].getEvaluationDuration();
				}
			}
			return 0;
		}
		/// <summary>
		/// Maps the key limit to the capability code getCapability uses for feature id 3. A key
		/// limit outside the listed cases, including -1 from a missing attribute, yields 9.
		/// Example: a key limit of 64 gives 10, and 96 gives 25.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163,
			120,
			191,
			111,
			98,
			133,
			98,
			133,
			98,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			163
		})]
		private int getStoragePoolLLimitCapability()
		{
			switch (this.getKeyLimit())
			{
				case 2:
				{
					return 8;
				}
				case 4:
				{
					return 2;
				}
				case 8:
				{
					return 7;
				}
				case 16:
				{
					return 11;
				}
				case 32:
				{
					return 24;
				}
				case 64:
				{
					return 10;
				}
				case 96:
				{
					return 25;
				}
				case 128:
				{
					return 20;
				}
				case 192:
				{
					return 26;
				}
				case 256:
				{
					return 21;
				}
				case 512:
				{
					return 27;
				}
			}
			return 9;
		}
		/// <summary>
		/// Same pattern for feature id 16, covering key limits 2, 4, 8 and 16; any other key limit
		/// yields 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163,
			173,
			191,
			22,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			130
		})]
		private int getSnapshotsPerVolumeCapability()
		{
			switch (this.getKeyLimit())
			{
				case 2:
				{
					return 35;
				}
				case 4:
				{
					return 32;
				}
				case 8:
				{
					return 33;
				}
				case 16:
				{
					return 34;
				}
			}
			return 0;
		}
		/// <summary>
		/// Same pattern for feature id 17, covering key limits 8 through 128 in powers of two; any
		/// other yields 0. Example: 32 gives 29.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163,
			204,
			191,
			38,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			130
		})]
		private int getRemoteMirrorsLimitCapability()
		{
			switch (this.getKeyLimit())
			{
				case 8:
				{
					return 84;
				}
				case 16:
				{
					return 28;
				}
				case 32:
				{
					return 29;
				}
				case 64:
				{
					return 30;
				}
				case 128:
				{
					return 31;
				}
			}
			return 0;
		}
		/// <summary>
		/// Same pattern for feature id 30 with a longer table; any key limit not listed yields 50.
		/// Example: 96 gives 61, while 100 gives 50.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163,
			237,
			96,
			191,
			160,
			206,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			195
		})]
		private int getDriveSlotLimitCapability()
		{
			switch (this.getKeyLimit())
			{
				case 12:
				{
					return 53;
				}
				case 16:
				{
					return 54;
				}
				case 24:
				{
					return 55;
				}
				case 32:
				{
					return 56;
				}
				case 48:
				{
					return 57;
				}
				case 60:
				{
					return 58;
				}
				case 64:
				{
					return 59;
				}
				case 72:
				{
					return 60;
				}
				case 96:
				{
					return 61;
				}
				case 112:
				{
					return 45;
				}
				case 120:
				{
					return 46;
				}
				case 128:
				{
					return 62;
				}
				case 136:
				{
					return 63;
				}
				case 144:
				{
					return 64;
				}
				case 180:
				{
					return 65;
				}
				case 192:
				{
					return 66;
				}
				case 256:
				{
					return 47;
				}
				case 272:
				{
					return 67;
				}
				case 300:
				{
					return 94;
				}
				case 360:
				{
					return 95;
				}
				case 384:
				{
					return 93;
				}
				case 448:
				{
					return 48;
				}
				case 480:
				{
					return 49;
				}
			}
			return 50;
		}
		/// <summary>
		/// False whenever there is no live state; otherwise the state's permanent-license flag.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(974)]
		public virtual bool isPermanentKeyApplied()
		{
			return this.m_FeatureState != null && this.m_FeatureState.getPermanentLicenseApplied();
		}
		/// <summary>
		/// Counts as a trial only when all four hold: no permanent key applied, a nonzero key
		/// duration, not shipped enabled, and key enabled. The checks short-circuit left to right,
		/// so an applied permanent key skips the attribute scans that follow.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			163,
			34,
			139,
			130
		})]
		public virtual bool isTrial()
		{
			return !this.isPermanentKeyApplied() && this.getKeyDuration() != 0 && !this.isShippedEnabled() && this.isKeyEnabled();
		}
		/// <summary>
		/// Looks up the live state on the array info by the bundled feature's own id; the array
		/// info must be non-null because it is dereferenced at once, and the returned state may be
		/// null, in which case the other methods fall back to bundled attributes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			46,
			104,
			103,
			167,
			119
		})]
		public Feature(global::devmgr.versioned.symbol.BundledFeature bundledFeature, global::com.galdalor.apps.scom.StorageArrayInfo storageArrayInfo)
		{
			// Must be assigned before the lookup below, because getFeatureId reads this field and
			// would otherwise dereference null.
			this.m_BundledFeature = bundledFeature;
			this.m_StorageArrayInfo = storageArrayInfo;
			this.m_FeatureState = this.m_StorageArrayInfo.getFeatureState(this.getFeatureId());
		}
		/// <summary>
		/// Looks up the live state by an explicit feature reference instead of the bundled
		/// feature's id, so the caller decides which state is paired with this definition.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			67,
			104,
			103,
			199,
			146
		})]
		public Feature(global::devmgr.versioned.symbol.BundledFeature bundledFeature, global::com.galdalor.apps.scom.StorageArrayInfo storageArrayInfo, global::devmgr.versioned.symbol.FeatureRef @ref)
		{
			this.m_BundledFeature = bundledFeature;
			this.m_StorageArrayInfo = storageArrayInfo;
			this.m_FeatureState = this.m_StorageArrayInfo.getFeatureState(@ref);
		}
		public virtual global::devmgr.versioned.symbol.BundledFeature getBundleFeature()
		{
			return this.m_BundledFeature;
		}
		/// <summary>
		/// An enabled feature is active. A disabled one still counts as active for ids 4, 3, 5 and
		/// 6 while the same list or count that getNumberOfDefinedElements uses for that id is
		/// non-empty; ids 13, 14 and 17 have no such branch here and return false when disabled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			125,
			139,
			162,
			191,
			8,
			186,
			185,
			186,
			186
		})]
		public virtual bool isActive()
		{
			if (this.isEnabled())
			{
				return true;
			}
			switch (this.getFeatureId().getValue())
			{
				case 4:
					return this.m_StorageArrayInfo.getSnapshotVolumeInfos().Length > 0;
				case 3:
					return this.m_StorageArrayInfo.getDefinedPartitionCount() > 0;
				case 5:
					return this.m_StorageArrayInfo.getVolumeCopyInfos().Length > 0;
				case 6:
					return this.m_StorageArrayInfo.getMirrorProxyVolumeInfos().Length > 0;
				default:
					return false;
			}
		}
		/// <summary>
		/// Supported when either the shipped-enabled or the key-enabled attribute says so; with
		/// both attributes missing, their defaults make this true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(289)]
		public virtual bool isSupported()
		{
			return this.isShippedEnabled() || this.isKeyEnabled();
		}
		/// <summary>
		/// Converts the values of the first attribute with id 5 into plain strings in the same
		/// order. When that attribute is missing the empty starting array is kept, so the result is
		/// an empty array and an INFO line is logged; an attribute that is present but empty logs
		/// the same way.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			164,
			108,
			167,
			138,
			179,
			105,
			229,
			58,
			230,
			74,
			136,
			138,
			11,
			230,
			69,
			135,
			255,
			47,
			69
		})]
		public virtual global::System.String[] getSupportedValues()
		{
			global::devmgr.versioned.symbol.FeatureAttribute[] featureAttribute = this.m_BundledFeature.getFeatureAttribute();
			global::devmgr.versioned.symbol.VarLenString[] array = new global::devmgr.versioned.symbol.VarLenString[0];
			for (int i = 0; i < featureAttribute.Length; i++)
			{
				if (featureAttribute[i].getFeatureAttrId().getValue() == 5)
				{
					array = featureAttribute[i].getSupportedValues();
					break;
				}
			}
			global::System.String[] array2 = new global::System.String[array.Length];
			for (int j = 0; j < array2.Length; j++)
			{
				array2[j] = array[j].getValue();
			}
			if (array2.Length == 0)
			{
				FEATURE_TRACE.println(global::java.util.logging.Level.INFO, new global::java.lang.StringBuilder().append("Feature.getSupportedValues: SUPPORTED_VALUES attribute contains no data for feature ").append(this.getFeatureId().getValue()).append(" - ").append(this.getDescription()).toString(), new object[0]);
			}
			return array2;
		}
		[global::System.Obsolete]
		public virtual global::System.String getSupportedValuesAsDelimitedString(global::System.String delimiter)
		{
			return "";
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(647)]
		public override global::System.String toString()
		{
			return this.getDescription();
		}
		[global::System.Obsolete]
		public virtual global::javax.swing.Icon getStatusIcon(bool needsLargeIcon)
		{
			return null;
		}
		/// <summary>
		/// Prefers the live state's capability. Without a state it builds one from a fixed code per
		/// feature id, with ids 3, 16, 17 and 30 delegating to the key-limit tables above; an id
		/// not listed leaves the code at 0. Example: feature 30 with no state and a key limit of 12
		/// becomes capability 53.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			216,
			139,
			174,
			98,
			191,
			160,
			113,
			103,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			103,
			133,
			103,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			99,
			133,
			103,
			133,
			99,
			133,
			195
		})]
		public virtual global::devmgr.versioned.symbol.Capability getCapability()
		{
			if (this.m_FeatureState != null)
			{
				return this.m_FeatureState.getCapability();
			}
			int num = 0;
			switch (this.m_BundledFeature.getFeatureId().getValue())
			{
				case 3:
					num = this.getStoragePoolLLimitCapability();
					break;
				case 4:
					num = 12;
					break;
				case 5:
					num = 14;
					break;
				case 6:
					num = 13;
					break;
				case 7:
					num = 18;
					break;
				case 8:
					num = 16;
					break;
				case 12:
					num = 23;
					break;
				case 15:
					num = 17;
					break;
				case 16:
					num = this.getSnapshotsPerVolumeCapability();
					break;
				case 17:
					num = this.getRemoteMirrorsLimitCapability();
					break;
				case 18:
					num = 22;
					break;
				case 21:
					num = 36;
					break;
				case 22:
					num = 37;
					break;
				case 23:
					num = 38;
					break;
				case 30:
					num = this.getDriveSlotLimitCapability();
					break;
				case 31:
					num = 68;
					break;
				case 47:
					num = 96;
					break;
			}
			return new global::devmgr.versioned.symbol.Capability(num);
		}
		/// <summary>
		/// A trial that was enabled once and is no longer enabled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(934)]
		public virtual bool isExpiredTrial()
		{
			return this.isTrial() && this.getEnabledTime() > 0L && !this.isEnabled();
		}
		protected internal virtual global::com.galdalor.apps.scom.StorageArrayInfo getStorageArrayInfo()
		{
			return this.m_StorageArrayInfo;
		}
		/// <summary>
		/// Chooses the trace component once at class initialization; every logging call in this
		/// class writes through it.
		/// </summary>
		[LineNumberTable((ushort)78)]
		static Feature()
		{
			FEATURE_TRACE = global::devmgr.trace.TraceConstants.TRACE_COMPONENTS[58];
		}
		/// <summary>
		/// Returned by getNumberOfDefinedElements, getKeyLimit and getShippedLimit when no value
		/// applies.
		/// </summary>
		public const int UNDEFINED_VALUE = -1;
		public const int UNLIMITED_KEY_DURATION = 0;
		public const int UNLIMITED_KEY_LIMIT = 0;
		public const int MAX_SSD_CACHE_ALLOWED = 1;
		/// <summary>
		/// Bundled definition; supplies the feature id and the attribute list scanned by the
		/// lookups above, and is not reassigned after construction.
		/// </summary>
		private global::devmgr.versioned.symbol.BundledFeature m_BundledFeature;
		/// <summary>
		/// Array info that supplies the item counts, the feature parameters and, at construction,
		/// the live state.
		/// </summary>
		private global::com.galdalor.apps.scom.StorageArrayInfo m_StorageArrayInfo;
		/// <summary>
		/// Live state taken from the array info; it may be null, and every method that dereferences
		/// it checks for null first and falls back to bundled attributes or fixed defaults.
		/// </summary>
		private global::devmgr.versioned.symbol.FeatureState m_FeatureState;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::devmgr.trace.TraceComponent FEATURE_TRACE;
	}
}
