namespace StorageExplorerServer.Resources {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PublicStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PublicStrings() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("StorageExplorerServer.Resources.PublicStrings", typeof(PublicStrings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Controller Statistics.
        /// </summary>
        internal static string DB_TABLE_NAME_CNTLR_STATS {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_CNTLR_STATS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Controller.
        /// </summary>
        internal static string DB_TABLE_NAME_CONTROLLER {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_CONTROLLER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drive.
        /// </summary>
        internal static string DB_TABLE_NAME_DRIVE {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_DRIVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drive Statistics.
        /// </summary>
        internal static string DB_TABLE_NAME_DRIVESTATS {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_DRIVESTATS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        internal static string DB_TABLE_NAME_HOST {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOST", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Database.
        /// </summary>
        internal static string DB_TABLE_NAME_HOSTDB {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOSTDB", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Database File.
        /// </summary>
        internal static string DB_TABLE_NAME_HOSTDBMSFILE {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOSTDBMSFILE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Physical Drive.
        /// </summary>
        internal static string DB_TABLE_NAME_HOSTPHYSDRIVE {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOSTPHYSDRIVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host SQL Instance.
        /// </summary>
        internal static string DB_TABLE_NAME_HOSTSQLINSTNCE {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOSTSQLINSTNCE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Volume to Physical Drive.
        /// </summary>
        internal static string DB_TABLE_NAME_HOSTVOLPHYSDRVJUNCTION {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOSTVOLPHYSDRVJUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Volume.
        /// </summary>
        internal static string DB_TABLE_NAME_HOSTVOLUME {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_HOSTVOLUME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Implementation Specific Statistics.
        /// </summary>
        internal static string DB_TABLE_NAME_IMPL_STATS {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_IMPL_STATS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Storage Device.
        /// </summary>
        internal static string DB_TABLE_NAME_STGDVCE {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_STGDVCE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tray.
        /// </summary>
        internal static string DB_TABLE_NAME_TRAY {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_TRAY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Volume Group.
        /// </summary>
        internal static string DB_TABLE_NAME_VOLGRP {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_VOLGRP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Volume Group Statistics.
        /// </summary>
        internal static string DB_TABLE_NAME_VOLGRP_STATS {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_VOLGRP_STATS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        internal static string DB_TABLE_NAME_VOLUME {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_VOLUME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Volume Statistics.
        /// </summary>
        internal static string DB_TABLE_NAME_VOL_STATS {
            get {
                return ResourceManager.GetString("DB_TABLE_NAME_VOL_STATS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred while inserting the configuration data: {0}.
        /// </summary>
        internal static string ERROR_INSERTING_DATA {
            get {
                return ResourceManager.GetString("ERROR_INSERTING_DATA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred while processing the configuration data for the {0} table..
        /// </summary>
        internal static string ERROR_PROCESS_CONFIG_DATA {
            get {
                return ResourceManager.GetString("ERROR_PROCESS_CONFIG_DATA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inserting a row into the {0} table failed..
        /// </summary>
        internal static string ERROR_PROCESS_CONFIG_INSERT_FAILED {
            get {
                return ResourceManager.GetString("ERROR_PROCESS_CONFIG_INSERT_FAILED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The server property {0} is null..
        /// </summary>
        internal static string ERROR_SRVR_PROPERTY_IS_NULL {
            get {
                return ResourceManager.GetString("ERROR_SRVR_PROPERTY_IS_NULL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The server property {0} was not found..
        /// </summary>
        internal static string ERROR_SRVR_PROPERTY_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_SRVR_PROPERTY_NOT_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown drive interface type: {0}.
        /// </summary>
        internal static string ERROR_UNKNOWN_HWINTFC {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN_HWINTFC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown RAID level: {0}.
        /// </summary>
        internal static string ERROR_UNKNOWN_RAID {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN_RAID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No previous statistics were found..
        /// </summary>
        internal static string INFO_NO_PREVIOUS_STATS_FOUND {
            get {
                return ResourceManager.GetString("INFO_NO_PREVIOUS_STATS_FOUND", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The statistics were reset: {0}.
        /// </summary>
        internal static string INFO_RESET_STATS_DETECTED_FOR_COMPONENT {
            get {
                return ResourceManager.GetString("INFO_RESET_STATS_DETECTED_FOR_COMPONENT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjusting the performance data of volume {0}.
        /// </summary>
        internal static string OPERATION_ADJ_PERF_DATA_FROM_VOLUME {
            get {
                return ResourceManager.GetString("OPERATION_ADJ_PERF_DATA_FROM_VOLUME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collecting the performance data of the controllers.
        /// </summary>
        internal static string OPERATION_PERF_DATA_FROM_CNTLR {
            get {
                return ResourceManager.GetString("OPERATION_PERF_DATA_FROM_CNTLR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collecting the performance data of the drives.
        /// </summary>
        internal static string OPERATION_PERF_DATA_FROM_DRIVE {
            get {
                return ResourceManager.GetString("OPERATION_PERF_DATA_FROM_DRIVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collecting the performance data of volume group {0}.
        /// </summary>
        internal static string OPERATION_PERF_DATA_FROM_VOLGRP {
            get {
                return ResourceManager.GetString("OPERATION_PERF_DATA_FROM_VOLGRP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collecting the performance data of volume {0}.
        /// </summary>
        internal static string OPERATION_PERF_DATA_FROM_VOLUME {
            get {
                return ResourceManager.GetString("OPERATION_PERF_DATA_FROM_VOLUME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maximum IOPS {0} for controller model {1}.
        /// </summary>
        internal static string VERBOSE_CALC_IOPS_FOR_MODEL_NAME {
            get {
                return ResourceManager.GetString("VERBOSE_CALC_IOPS_FOR_MODEL_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Index value from the {0} table: {1}.
        /// </summary>
        internal static string VERBOSE_INDEX_VAL_QUERY_RESULT {
            get {
                return ResourceManager.GetString("VERBOSE_INDEX_VAL_QUERY_RESULT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Processing the configuration data..
        /// </summary>
        internal static string VERBOSE_PROCESSCONFIGDATA_START {
            get {
                return ResourceManager.GetString("VERBOSE_PROCESSCONFIGDATA_START", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Volume {0} is on storage array {1}, which has no valid license; its configuratio.
        /// </summary>
        internal static string WARNING_NO_LICENSE_FOR_ARRAY {
            get {
                return ResourceManager.GetString("WARNING_NO_LICENSE_FOR_ARRAY", resourceCulture);
            }
        }
    }
}
