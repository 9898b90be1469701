/*
 * Access privileges a user can hold, plus ordered access levels. Each AccessPrivilegeMode member
 * carries two texts: Newtonsoft's StringEnumConverter reads and writes the EnumMember value in
 * JSON, while the Description holds a separate display string. ALL sits at -1 and the named
 * privileges run 0 to 16.
 */
using RalbeRex.Utilities;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RalbeRex.UserManager
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AccessPrivilegeMode
    {
        /// <summary>
        /// ALL is -1, outside the 0 to 16 range, so default(AccessPrivilegeMode) is Upload2Local,
        /// not ALL.
        /// </summary>
        [EnumMember(Value="ALL")]
        [Description("ALL")]
        ALL = -1,
        [EnumMember(Value = "Upload By Local")]
        [Description("Upload By Local")]
        Upload2Local = 0,

        [EnumMember(Value = "Upload By Golden")]
        [Description("Upload By Golden")]
        Upload2Golden = 1,

        [EnumMember(Value = "Download")]
        [Description("Download")]
        Download = 2,

        /// <summary>
        /// The JSON text and the Description differ for this member; JSON data must match the
        /// EnumMember text exactly to be read back.
        /// </summary>
        [EnumMember(Value = "Server Comparision")]
        [Description("Server Comparison")]
        CompareServer = 3,

        [EnumMember(Value = "Manager Mode")]
        [Description("Manager Mode")]
        ManagerMode = 4,

        [EnumMember(Value = "Layer Manager")]
        [Description("Layer Manager")]
        LayerManager = 5,

        [EnumMember(Value = "Layer Editor")]
        [Description("Layer Editor")]
        LayerEditor = 6,

        [EnumMember(Value = "User Manager")]
        [Description("User Manager")]
        UserManager = 7,

        [EnumMember(Value = "Revision Manager")]
        [Description("Revision Manager")]
        RevisionManager = 8,

        [EnumMember(Value = "Auto Sync Manager")]
        [Description("Auto Sync Manager")]
        AutoSyncManager = 9,

        [EnumMember(Value = "Sync To Part/OCV Master")]
        [Description("Sync To Part/OCV Master")]
        Sync2PartOCVMasterUpload = 10,

        [EnumMember(Value = "Sync To Part/OCV Cloud")]
        [Description("Sync To Part/OCV Cloud")]
        Sync2PartOCVCloudUpload = 11,

        /// <summary>
        /// The member name says Sync2 while the texts say Sync From; JSON stores the EnumMember
        /// text, so it does not depend on the member name.
        /// </summary>
        [EnumMember(Value = "Sync From Part/OCV Master")]
        [Description("Sync From Part/OCV Master")]
        Sync2PartOCVMasterDownload = 12,

        [EnumMember(Value = "Sync From Part/OCV Cloud")]
        [Description("Sync From Part/OCV Cloud")]
        Sync2PartOCVCloudDownload = 13,

        [EnumMember(Value = "Delete & Restore Part/OCV Master")]
        [Description("Delete & Restore Part/OCV Master")]
        DeleteRestorePartOCVMaster = 14,

        [EnumMember(Value = "Delete & Restore Part/OCV Cloud")]
        [Description("Delete & Restore Part/OCV Cloud")]
        DeleteRestorePartOCVCloud = 15,

        [EnumMember(Value = "Notification Manager")]
        [Description("Notification Manager")]
        NotificationManager = 16
    }

    /// <summary>
    /// Levels run from Operator 0 to Developer 3, the reverse of UserRole's order, and have no
    /// Administrator or None.
    /// </summary>
    public enum UserAccessLevel
    {
        Operator,
        Technician,
        Engineer,
        Developer
    }
}
