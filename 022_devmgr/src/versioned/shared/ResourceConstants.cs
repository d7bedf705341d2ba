/*
 * Defines string keys for button labels and their mnemonic companions, wizard steps, volume group
 * titles, a refresh error and drive status icons. Every constant's value is exactly its own
 * identifier, so the key text and the constant name are always the same.
 */
namespace devmgr.versioned.shared
{
	public interface ResourceConstants
	{
		
		/// <summary>
		/// OK and CANCEL have no _MNEMONIC partner, unlike HELP, CLOSE, YES, NO, APPLY, BACK, NEXT
		/// and FINISH, which each pair a key with a matching KEY_MNEMONIC key.
		/// </summary>
		public const string OK = "OK";
		
		public const string CANCEL = "CANCEL";
		
		public const string HELP = "HELP";
		
		public const string HELP_MNEMONIC = "HELP_MNEMONIC";
		
		public const string CLOSE = "CLOSE";
		
		public const string CLOSE_MNEMONIC = "CLOSE_MNEMONIC";
		
		public const string YES = "YES";
		
		public const string YES_MNEMONIC = "YES_MNEMONIC";
		
		public const string NO = "NO";
		
		public const string NO_MNEMONIC = "NO_MNEMONIC";
		
		public const string APPLY = "APPLY";
		
		public const string APPLY_MNEMONIC = "APPLY_MNEMONIC";
		
		public const string BACK = "BACK";
		
		public const string BACK_MNEMONIC = "BACK_MNEMONIC";
		
		public const string NEXT = "NEXT";
		
		public const string NEXT_MNEMONIC = "NEXT_MNEMONIC";
		
		public const string FINISH = "FINISH";
		
		public const string FINISH_MNEMONIC = "FINISH_MNEMONIC";
		
		/// <summary>
		/// LAST, START and STOP likewise come without a mnemonic key.
		/// </summary>
		public const string LAST = "LAST";
		
		public const string START = "START";
		
		public const string STOP = "STOP";
		
		public const string MAX_TIME_OFFSET_FOR_SYNCH = "MAX_TIME_OFFSET_FOR_SYNCH";
		
		public const string ICON_VOLUME_READ_ONLY = "ICON_VOLUME_READ_ONLY";
		
		public const string CHART_VALUE_UNIT_SEPERATOR = "CHART_VALUE_UNIT_SEPERATOR";
		
		public const string TITLE_VOLUME_GROUPS = "TITLE_VOLUME_GROUPS";
		
		public const string VOLUME_GROUPS_AND_VOLUMES = "VOLUME_GROUPS_AND_VOLUMES";
		
		public const string VOLUME_GROUPS_NUMBER = "VOLUME_GROUPS_NUMBER";
		
		public const string VOLUME_NUMBER = "VOLUME_NUMBER";
		
		/// <summary>
		/// This mnemonic key sits after the two number keys rather than next to
		/// VOLUME_GROUPS_AND_VOLUMES, but it pairs with that key by name.
		/// </summary>
		public const string VOLUME_GROUPS_AND_VOLUMES_MNEMONIC = "VOLUME_GROUPS_AND_VOLUMES_MNEMONIC";
		
		public const string TITLE_REFRESH_ERROR = "TITLE_REFRESH_ERROR";
		
		public const string TEXT_REFRESH_ERROR_CACHED = "TEXT_REFRESH_ERROR_CACHED";
		
		/// <summary>
		/// The drive icon keys cover assigned drives, hot spares in use and hot spares on standby,
		/// each in failed, needs-attention and optimal states, plus a replaced icon and the
		/// unassigned drive states.
		/// </summary>
		public const string ICON_DRIVE_ASSIGNED_FAILED = "ICON_DRIVE_ASSIGNED_FAILED";
		
		public const string ICON_DRIVE_ASSIGNED_NEEDS_ATTENTION = "ICON_DRIVE_ASSIGNED_NEEDS_ATTENTION";
		
		public const string ICON_DRIVE_ASSIGNED_OPTIMAL = "ICON_DRIVE_ASSIGNED_OPTIMAL";
		
		public const string ICON_DRIVE_HOT_SPARE_INUSE_FAILED = "ICON_DRIVE_HOT_SPARE_INUSE_FAILED";
		
		public const string ICON_DRIVE_HOT_SPARE_INUSE_NEEDS_ATTENTION = "ICON_DRIVE_HOT_SPARE_INUSE_NEEDS_ATTENTION";
		
		public const string ICON_DRIVE_HOT_SPARE_INUSE_OPTIMAL = "ICON_DRIVE_HOT_SPARE_INUSE_OPTIMAL";
		
		public const string ICON_DRIVE_HOT_SPARE_STDBY_FAILED = "ICON_DRIVE_HOT_SPARE_STDBY_FAILED";
		
		public const string ICON_DRIVE_HOT_SPARE_STDBY_NEEDS_ATTENTION = "ICON_DRIVE_HOT_SPARE_STDBY_NEEDS_ATTENTION";
		
		public const string ICON_DRIVE_HOT_SPARE_STDBY_OPTIMAL = "ICON_DRIVE_HOT_SPARE_STDBY_OPTIMAL";
		
		public const string ICON_DRIVE_REPLACED = "ICON_DRIVE_REPLACED";
		
		public const string ICON_DRIVE_UNASSIGNED_FAILED = "ICON_DRIVE_UNASSIGNED_FAILED";
		
		public const string ICON_DRIVE_UNASSIGNED_NEEDS_ATTENTION = "ICON_DRIVE_UNASSIGNED_NEEDS_ATTENTION";
		
		/// <summary>
		/// The unassigned optimal key breaks the ICON_DRIVE_ prefix its sibling keys share, in both
		/// name and value, so a search on that prefix will not find it.
		/// </summary>
		public const string ICON_UNASSIGNED_OPTIMAL_DRIVE = "ICON_UNASSIGNED_OPTIMAL_DRIVE";
	}
}
