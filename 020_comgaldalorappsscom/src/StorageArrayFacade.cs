/*
 * Provides a storage array facade whose shown methods return fixed values. Each getSaData call
 * builds a new SAData with a fixed four-byte firmware version, isLockedDown always reports false,
 * and getBundle returns null. The class also declares timeout, retry and identifier constants.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{

	public class StorageArrayFacade : java.lang.Object
	{
		[LineNumberTable(new byte[]
		{
			81,
			134,
			156
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SAData getSaData()
		{
			// A new SAData and a new byte array are created on every call, so changing one result
			// does not affect later calls.
			SAData saData = new SAData();
			saData.setFwVersion(new byte[]
			{
				0,
				1,
				2,
				3
			});
			return saData;
		}

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StorageArrayFacade()
		{
		}

		public virtual bool isLockedDown()
		{
			return false;
		}
		public virtual object getBundle()
		{
			return null;
		}
		private const string CLI_LOW_OVERHEAD_MODE = "CLI_LOW_OVERHEAD_MODE";
		public const int REBOOT_TIMEOUT_1 = 900;
		public const int REBOOT_TIMEOUT_2 = 900;
		public const int ACTIVATE_STAGED_FW_TIMEOUT = 480;
		public const string CONTROLLER_BOARD_ID = "CONTROLLER_BOARD_ID";
		public const string CONTROLLER_SUBMODEL_ID = "CONTROLLER_SUBMODEL_ID";
		private const int RETRY_WAIT = 500;
		private const int SALT_LENGTH = 8;
		private const int PBE_ITERATIONS = 1000;
		private const int REBOOT_POLL = 10000;
		private const int SLOT_NOT_FOUND = 0;
		private const int RVM_CREATE_RETRIES = 20;
		private const int DOWNLOAD_ONE_FILE_ONLY = 1;
		private const int DOWNLOAD_TWO_FILES = 2;
		private const int PERSISTENT_RESERVATIONS_CLEAR_MAX = 50;
		private const int PARITY_TIMEOUT = 25;
	}
}
