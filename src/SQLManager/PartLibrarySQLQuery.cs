/*
 * Holds 53 table names as string constants, in alphabetical order of constant name, each value
 * being its constant's name in lower case without the _TABLE_NAME suffix. Being const, the values
 * are copied into each calling assembly when it compiles, so changing one needs every user rebuilt
 * as well.
 */
namespace RalbeRex.SQLManager
{
    /// <summary>
    /// Names of the V-Library tables that the managers query through /general/all/get_data/.
    /// Master tables are plain, server tables start with CLOUD_, MPN-keyed ones with MPN_.
    /// </summary>
    public static class PartLibrarySQLQuery
    {
        /// <summary>
        /// These two are the only names with the auto_sync_ prefix; neither has a cloud_ or mpn_
        /// form here.
        /// </summary>
        public const string AUTO_SYNC_PROGRAM_TABLE_NAME = "auto_sync_program";
        public const string AUTO_SYNC_SETTINGS_TABLE_NAME = "auto_sync_settings";
        /// <summary>
        /// Of the CLOUD_ names, those for authorization, file, package, program history, program
        /// libraries and user privilege have no master table of the same name without the prefix.
        /// </summary>
        public const string CLOUD_AUTHORIZATION_TABLE_NAME = "cloud_authorization";
        public const string CLOUD_DEVICE_MODELS_TABLE_NAME = "cloud_device_models";
        /// <summary>
        /// Each _BACKUP table name here and below sits beside a table with the same name minus
        /// _backup: six pairs across device, OCV and part models, cloud and master alike.
        /// </summary>
        public const string CLOUD_DEVICE_MODELS_BACKUP_TABLE_NAME = "cloud_device_models_backup";
        public const string CLOUD_FAMILY_MODEL_TABLE_NAME = "cloud_family_model";
        public const string CLOUD_FILE_TABLE_NAME = "cloud_file";
        public const string CLOUD_GENERAL_SETTINGS_TABLE_NAME = "cloud_general_settings";
        public const string CLOUD_OCV_HISTORY_TABLE_NAME = "cloud_ocv_history";
        public const string CLOUD_OCV_LINKAGES_TABLE_NAME = "cloud_ocv_linkages";
        public const string CLOUD_OCV_MODELS_TABLE_NAME = "cloud_ocv_models";
        public const string CLOUD_OCV_MODELS_BACKUP_TABLE_NAME = "cloud_ocv_models_backup";
        public const string CLOUD_PACKAGE_TABLE_NAME = "cloud_package";
        public const string CLOUD_PART_HISTORY_TABLE_NAME = "cloud_part_history";
        public const string CLOUD_PART_MODELS_TABLE_NAME = "cloud_part_models";
        public const string CLOUD_PART_MODELS_BACKUP_TABLE_NAME = "cloud_part_models_backup";
        public const string CLOUD_PROGRAM_HISTORY_TABLE_NAME = "cloud_program_history";
        public const string CLOUD_PROGRAM_LIBRARIES_TABLE_NAME = "cloud_program_libraries";
        public const string CLOUD_USER_PRIVILEGE_TABLE_NAME = "cloud_user_privilege";
        public const string DEVICE_MODELS_TABLE_NAME = "device_models";
        public const string DEVICE_MODELS_BACKUP_TABLE_NAME = "device_models_backup";
        public const string EMAIL_SUBSCRIBERS_TABLE_NAME = "email_subscribers";
        public const string FAMILY_AUTO_ASSIGN_TABLE_NAME = "family_auto_assign";
        public const string FAMILY_LIBRARY_LINKAGES_TABLE_NAME = "family_library_linkages";
        public const string FAMILY_MODEL_TABLE_NAME = "family_model";
        public const string GENERAL_SETTINGS_TABLE_NAME = "general_settings";
        public const string LIBRARY_TABLE_NAME = "library";
        /// <summary>
        /// The six MPN_CLOUD_ names repeat six CLOUD_ names with an mpn_ prefix: device models, OCV
        /// history, linkages and models, part history and models.
        /// </summary>
        public const string MPN_CLOUD_DEVICE_MODELS_TABLE_NAME = "mpn_cloud_device_models";
        public const string MPN_CLOUD_OCV_HISTORY_TABLE_NAME = "mpn_cloud_ocv_history";
        public const string MPN_CLOUD_OCV_LINKAGES_TABLE_NAME = "mpn_cloud_ocv_linkages";
        public const string MPN_CLOUD_OCV_MODELS_TABLE_NAME = "mpn_cloud_ocv_models";
        public const string MPN_CLOUD_PART_HISTORY_TABLE_NAME = "mpn_cloud_part_history";
        public const string MPN_CLOUD_PART_MODELS_TABLE_NAME = "mpn_cloud_part_models";
        /// <summary>
        /// This one and mpn_linked_programs have no unprefixed counterpart among these names,
        /// unlike the other MPN_ entries.
        /// </summary>
        public const string MPN_CPN_CLOUD_LINKAGES_TABLE_NAME = "mpn_cpn_cloud_linkages";
        /// <summary>
        /// The MPN_ names from here, except linked programs, mirror master table names with mpn_
        /// added in front.
        /// </summary>
        public const string MPN_DEVICE_MODELS_TABLE_NAME = "mpn_device_models";
        public const string MPN_LINKED_PROGRAMS_TABLE_NAME = "mpn_linked_programs";
        public const string MPN_OCV_HISTORY_TABLE_NAME = "mpn_ocv_history";
        public const string MPN_OCV_LINKAGES_TABLE_NAME = "mpn_ocv_linkages";
        public const string MPN_OCV_MODELS_TABLE_NAME = "mpn_ocv_models";
        public const string MPN_PART_HISTORY_TABLE_NAME = "mpn_part_history";
        public const string MPN_PART_MODELS_TABLE_NAME = "mpn_part_models";
        public const string OCV_HISTORY_TABLE_NAME = "ocv_history";
        public const string OCV_LINKAGES_TABLE_NAME = "ocv_linkages";
        public const string OCV_MODELS_TABLE_NAME = "ocv_models";
        public const string OCV_MODELS_BACKUP_TABLE_NAME = "ocv_models_backup";
        public const string PART_HISTORY_TABLE_NAME = "part_history";
        public const string PART_MODELS_TABLE_NAME = "part_models";
        public const string PART_MODELS_BACKUP_TABLE_NAME = "part_models_backup";
        /// <summary>
        /// The last five names share the program_ prefix and the _tracker suffix, for devices, OCV
        /// linkages, OCV, parts and revisions.
        /// </summary>
        public const string PROGRAM_DEVICE_TRACKER_TABLE_NAME = "program_device_tracker";
        public const string PROGRAM_OCV_LINKAGE_TRACKER_TABLE_NAME = "program_ocv_linkage_tracker";
        public const string PROGRAM_OCV_TRACKER_TABLE_NAME = "program_ocv_tracker";
        public const string PROGRAM_PART_TRACKER_TABLE_NAME = "program_part_tracker";
        public const string PROGRAM_REVISION_TRACKER_TABLE_NAME = "program_revision_tracker";
    }
}
