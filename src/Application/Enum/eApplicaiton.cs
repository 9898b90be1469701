/*
 * Declares three application enums whose members carry System.ComponentModel Description strings.
 * CadCategories and DefectType use underscore keys such as untrained_title and error_missing,
 * while ChartCategory holds spaced text such as Top Offset. The attribute is written fully
 * qualified because only System is imported, and all values follow declaration order from 0.
 */
using System;

namespace RalbeRex.Application.Enum
{
    /// <summary>
    /// Untrained is 0 and None is 8, nine members in all.
    /// </summary>
    public enum CadCategories
    {
        [System.ComponentModel.Description("untrained_title")]
        Untrained,

        [System.ComponentModel.Description("trained_title")]
        Trained,

        [System.ComponentModel.Description("view_title")]
        View,

        [System.ComponentModel.Description("device_type_title")]
        DeviceType,

        [System.ComponentModel.Description("shape_title")]
        Shape,

        [System.ComponentModel.Description("part_num_title")]
        PartNumber,

        [System.ComponentModel.Description("references_designator_title")]
        ReferencesDesignator,

        [System.ComponentModel.Description("skipped_title")]
        Skip,

        [System.ComponentModel.Description("none_title")]
        None
    }

    /// <summary>
    /// The paged members follow the unpaged ones, so JointScorePage n is 9 + n and LeadPage n is 13
    /// + n. For example, LeadPage3 is 16, while the unpaged JointScore is 7 and Lead is 9.
    /// </summary>
    public enum ChartCategory {
        [System.ComponentModel.Description("Top Offset")]
        TopOffset,

        [System.ComponentModel.Description("Bottom Offset")]
        BottomOffset,

        [System.ComponentModel.Description("Horizontal Offset")]
        HorizontalOffset,

        [System.ComponentModel.Description("Skew")]
        Skew,

        [System.ComponentModel.Description("Presence")]
        Presence,

        [System.ComponentModel.Description("Vertical Coplan")]
        VerticalCoplan,

        [System.ComponentModel.Description("Horizontal Coplan")]
        HorizontalCoplan,

        [System.ComponentModel.Description("Joint Score")]
        JointScore,

        [System.ComponentModel.Description("Joint Tip Score")]
        JointTipScore,

        [System.ComponentModel.Description("Lead")]
        Lead,

        [System.ComponentModel.Description("Joint Score (Page 1)")]
        JointScorePage1,

        [System.ComponentModel.Description("Joint Score (Page 2)")]
        JointScorePage2,

        [System.ComponentModel.Description("Joint Score (Page 3)")]
        JointScorePage3,

        [System.ComponentModel.Description("Joint Score (Page 4)")]
        JointScorePage4,

        [System.ComponentModel.Description("Lead (Page 1)")]
        LeadPage1,

        [System.ComponentModel.Description("Lead (Page 2)")]
        LeadPage2,

        [System.ComponentModel.Description("Lead (Page 3)")]
        LeadPage3,

        [System.ComponentModel.Description("Lead (Page 4)")]
        LeadPage4
    }

    /// <summary>
    /// Values follow declaration order from Missing at 0 to Skip at 31. Members named Passed (27),
    /// Failures (28), Omitted (29), CompNotExists (30) and Skip (31) sit in the same enum as the
    /// defect names, so a DefectType value alone covers both kinds.
    /// </summary>
    public enum DefectType
    {
        //--- general defect
        [System.ComponentModel.Description("error_missing")]
        Missing,

        [System.ComponentModel.Description("error_leftOff")]
        LeftOff,

        [System.ComponentModel.Description("error_rightOff")]
        RightOff,

        [System.ComponentModel.Description("error_horOff")]
        HorOff,
        
        [System.ComponentModel.Description("error_xsPaste")]
        XSPaste,

        [System.ComponentModel.Description("error_text")]
        Text,

        [System.ComponentModel.Description("error_extraPart")]
        ExtraPart,

        [System.ComponentModel.Description("error_bridging")]
        Bridging,

        [System.ComponentModel.Description("error_tweeze")]
        Tweeze,

        [System.ComponentModel.Description("error_badJoint")]
        BadJoint,

        [System.ComponentModel.Description("error_skew")]
        Skew,

        [System.ComponentModel.Description("error_badFid")]
        BadFid,

        [System.ComponentModel.Description("error_polarity")]
        Polarity,

        [System.ComponentModel.Description("error_rowOffset")]
        RowOffset,

        [System.ComponentModel.Description("error_billboard")]
        Billboard,

        [System.ComponentModel.Description("error_damaged")]
        Damaged,

        [System.ComponentModel.Description("error_ocvFail")]
        OCVFail,

        //--- new added for 3D
        [System.ComponentModel.Description("error_flipped")]
        Flipped,

        /// <summary>
        /// Flipped, just above, takes 17 after OCVFail at 16, and the members from here count on to
        /// MissingLead at 26.
        /// </summary>
        [System.ComponentModel.Description("error_heightError")]
        HeightError,

        [System.ComponentModel.Description("error_barcode")]
        Barcode,

        [System.ComponentModel.Description("error_tilt")]
        Tilt,

        [System.ComponentModel.Description("error_paste")]
        Paste,

        /// <summary>
        /// OCIFailed (22) has the key error_ociFail, so matching by key uses that exact text, not
        /// the member name.
        /// </summary>
        [System.ComponentModel.Description("error_ociFail")]
        OCIFailed,

        [System.ComponentModel.Description("error_liftedLead")]
        LiftedLead,

        [System.ComponentModel.Description("error_coplanarity")]
        Coplanarity,

        [System.ComponentModel.Description("error_tombstone")]
        Tombstone,

        [System.ComponentModel.Description("error_missingLead")]
        MissingLead,

        /// <summary>
        /// Passed takes 27, directly after MissingLead at 26.
        /// </summary>
        [System.ComponentModel.Description("error_passed")]
        Passed,

        [System.ComponentModel.Description("error_failures")]
        Failures,

        [System.ComponentModel.Description("error_omitted")]
        Omitted,

        //NoExist - defect that will come out when the component does not exist after running OCV
        [System.ComponentModel.Description("error_comp_not_exists")]
        CompNotExists,

        /// <summary>
        /// Skip is last at 31, after CompNotExists, whose key is error_comp_not_exists.
        /// </summary>
        [System.ComponentModel.Description("error_comp_skip")]
        Skip
    }
}
