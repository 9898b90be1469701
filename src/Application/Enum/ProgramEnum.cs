/*
 * Enums for program feature modes, board side and snap mode. ProgramFeatureMode pins explicit
 * values and gives each member a display Description: None is -1 and the features run 0 to 11.
 */
using System.ComponentModel;

namespace RalbeRex.Application.Enum
{
    public enum ProgramFeatureMode
    {
        /// <summary>
        /// None is -1 rather than 0, so default(ProgramFeatureMode) is Program, not None.
        /// </summary>
        [Description("None")]
        None = -1,

        [Description("Basic Program")]
        Program = 0,

        [Description("Optical Color Inspection (OCI)")]
        OCI = 1,

        [Description("Unpopulated Data")]
        Unpop = 2,

        [Description("Color Pattern Matching (CPM)")]
        CPM = 3,

        [Description("Z-Height")]
        ZHeight = 4,

        [Description("Side Camera")]
        SideCamera = 5,

        [Description("Custom Location")]
        CustomLocation = 6,

        [Description("Center Pin")]
        CenterPin = 7,

        [Description("Tiles Files")]
        Tiles = 8,

        [Description("Database")]
        DAT = 9,

        [Description("OCV")]
        OCV = 10,

        [Description("Scale")]
        Scale = 11,
    }

    public enum ProgramSide
    {
        TOP,
        BOTTOM,
        NONE
    }

    public enum SnapMode
    {
        SingleSnap,
        ThreeAngleSnap,
        AllSnap
    }
}
