/*
 * Declares the enums that classify parameter data: user and device categories, algorithm kinds,
 * parameter groups, three per-algorithm parameter lists whose members carry DescriptionAttribute
 * key strings, and the section tags of LegacyParameters. All are int enums numbered by declaration
 * order unless a value is given, so like-named members can hold different numbers in different
 * enums. For example, Bound is 3 in LegacyParameters but BOUND is 0 in eParamsType.
 */
using System;
using System.Linq;
using System.ComponentModel;
using RalbeRex.Algorithm.Data;

namespace RalbeRex.Algorithm.Enum
{
    #region Common Parameters

    public enum eUserType { Refdes, PartNumber, Shape, Unknown };

    /// <summary>
    /// can be get from CAD
    /// </summary>
    public enum eTypeOfDevice { Static, Dynamic, OCV,None };

    /// <summary>
    /// Unknown is pinned at -1, so CRB counts from 0 and U ends at 5.
    /// </summary>
    public enum eAlgoType { Unknown = -1, CRB, C, R, B, S, U };

    /// <summary>
    /// _START at -1 and _END at 34 bracket BOUND at 0 through SIDEFILLET at 33. USER at 35 through
    /// OCVLINK at 41 lie after _END, so a walk bounded by the two markers leaves them out.
    /// </summary>
    public enum eParamsType { _START = -1, BOUND, COMPONENTBODY, LEADS, PADS, NUMPINS, THRESHOLD, FILTER, COLOUR, CAMDATA, VPOD, MATCH, ORIENTATION, EXTRAPARAMS, PASTE, LOCATIONPARAMS,GENERALPARAMS, INFO3D, JOINT3D, CRTYPE3D, COPLAN, MISSINGLOCATION,DAMAGEDLOCATION, JOINTTIPS3D, MULTIGENERAL, MULTILEAD, MULTIJOINT, MULTIBRIDGE, MULTIPAD, COILINSPECTION, RESISTORCOLOURBAND,TEMP,LEADRINGER,PASTEAROUNDLEADS, SIDEFILLET, _END,USER,SEARCHAREA, MERGE, WRAP3D, JOINTMAP, ALGORITHM, OCVLINK };

    /// <summary>
    /// Each Description holds a param_ key string that can be read through DescriptionAttribute by
    /// reflection. Within each of these three enums no two members share a key, so a lookup from
    /// key to member finds at most one.
    /// </summary>
    public enum SParamaters
    {
        [Description("param_device_name")]
        device,

        [Description("param_height_thresh")]
        height,

        [Description("param_total_pin")]
        totalPins,

        [Description("param_n_pin")]
        nPins,

        [Description("param_s_pin")]
        sPins,

        [Description("param_e_pin")]
        ePins,

        [Description("param_w_pin")]
        wPins,

        [Description("param_pitch")]
        pitch,

        /// <summary>
        /// verOffset (8) comes before horOffset (9) here, while CRBParamaters orders them horOffset
        /// (6), verOffset (7). Same-named members therefore differ in value across these enums, and
        /// skew is 10 here, 3 in UParamaters and 8 in CRBParamaters.
        /// </summary>
        [Description("param_ver_offset")]
        verOffset,

        [Description("param_hor_offset")]
        horOffset,

        [Description("param_skew")]
        skew,

        [Description("param_coplan")]
        coplan,

        [Description("param_bridge_angle")]
        bridgeAngle,

        [Description("param_OCV")]
        ocv,

        [Description("param_polarity_mode")]
        polarityMode,

        // 1.5.0.0 Updated for each algorithm
        //Foreign Material Inspection
        [Description("param_bridge_fm_thresh")]
        bridgingFm
    }

    public enum UParamaters
    {
        [Description("param_device_name")]
        device,

        [Description("param_presence")]
        presencce,

        [Description("param_location")]
        location,

        [Description("param_skew")]
        skew,

        [Description("param_joint")]
        joint,

        [Description("param_polarity")]
        polarity,

        [Description("param_polarity_mode")]
        polarityMode,

        [Description("param_bridge")]
        bridge,

        //Lead Ringer 
        [Description("param_ringer")]
        ringer,

        //Lead 3Box
        [Description("param_3d_box2box")]
        box2Box,

        [Description("param_height_coverage")]
        heightCoverage,

        [Description("param_multijoint")]
        mJoint,

        [Description("param_barcode")]
        barcode,

        [Description("param_pth")]
        pth,

        /// <summary>
        /// ocv shares the key param_OCV with SParamaters.ocv, whereas CRBParamaters.ocv uses
        /// param_ocv_count.
        /// </summary>
        [Description("param_OCV")]
        ocv
    }

    public enum CRBParamaters
    {
        [Description("param_device_name")]
        device,

        [Description("param_3d_height")]
        height,

        [Description("param_width")]
        width,

        [Description("param_length")]
        length,

        [Description("param_diagonal")]
        diagonal,

        [Description("param_plane")]
        imagePlane,

        [Description("param_hor_offset")]
        horOffset,

        [Description("param_ver_offset")]
        verOffset,

        [Description("param_skew")]
        skew,

        [Description("param_missing_thresh")]
        missing,

        [Description("param_billboard")]
        billboard,

        [Description("param_ver_coplan")]
        verCoplan,

        [Description("param_hor_coplan")]
        horCoplan,

        [Description("param_damage_thresh")]
        damage,

        [Description("param_bridge_fm_thresh")]
        bridgingFm,

        [Description("param_ocv_count")]
        ocv,

        [Description("param_polarity_mode")]
        polarityMode,

        [Description("param_missing_alternate")]
        missingAlternate,

        [Description("param_joint_insp")]
        jointInspection,

        [Description("param_dev_spec")]
        deviceSpecific,

        [Description("param_abs_pres")]
        presenceabsence
    }

#endregion Common Parameters

    #region Legecy Parameters

    /// <summary>
    /// Values run from User at 0 to Merge at 66 in declaration order, and the '-- Load only' notes
    /// mark only some members. The multi groups are six consecutive members each, so MultiLead n is
    /// 40 + n, MultiJoint n is 46 + n, MultiBridge n is 52 + n and MultiPad n is 58 + n.
    /// </summary>
    public enum LegacyParameters
    {
        User, // -- Load only
        Device,
        Search,
        Bound,
        Body,
        Leads,
        Pads,
        NumPins,
        Thresh,
        Filter,
        Colour,
        Camdata,
        VPod,
        Match,  // -- Load only

        /// <summary>
        /// Orient0 to Orient3 take 14 to 17, and OrientStr0 to OrientStr3 follow at 18 to 21.
        /// </summary>
        Orient0, // -- Load only
        Orient1, // -- Load only
        Orient2, // -- Load only
        Orient3, // -- Load only
        OrientStr0, // -- Load only
        OrientStr1, // -- Load only
        OrientStr2, // -- Load only
        OrientStr3, // -- Load only

        ExtraP,
        Paste,
        AlocationP,
        GeneralP,
        
        //added crpresence
        CRPresence,

        /* added 3D */
        Info3D,
        Joint3D,

        CR3D,

        Coplan1,
        Coplan2,
        Coplan3,
        Coplan4,

        Coil,
        RBand,

        MissingLocation,
        DamageLocation, //-Load Only

        JointTips3D,
        Warp3D,

        MultiGeneral,
        MultiLead1,
        MultiLead2,
        MultiLead3,
        MultiLead4,
        MultiLead5,
        MultiLead6,

        MultiJoint1,
        MultiJoint2,
        MultiJoint3,
        MultiJoint4,
        MultiJoint5,
        MultiJoint6,

        MultiBridge1,
        MultiBridge2,
        MultiBridge3,
        MultiBridge4,
        MultiBridge5,
        MultiBridge6,

        MultiPad1,
        MultiPad2,
        MultiPad3,
        MultiPad4,
        MultiPad5,
        MultiPad6,

        JointMap,

        Merge,

    } /* dat_hdr_val_t */
  
    #endregion Legecy Parameters
}
