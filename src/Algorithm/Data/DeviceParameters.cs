/*
 * Gives each device parameter a fixed integer position in DeviceParameters, counting from
 * search_len_x at 0 up to MAX_params_count at 522, with trailing markers such as '- 4' recording
 * the running position. Most values come from implicit counting. From MCoplan2OffsetX onward some
 * anchors are set explicitly, and each one equals what counting would already give, so the
 * sequence has no gaps or repeats. Repeated groups keep the same member order inside each copy, so
 * a member's value is its group start plus a fixed offset. OCVParameters is a separate enum
 * numbered from 0.
 */
using System;

namespace RalbeRex.Algorithm.Data
{
    /// <summary>
    /// Members are int-backed and positional. Inserting, removing or reordering any member before
    /// MCoplan1Length shifts every later implicit value. C# accepts duplicate enum values without
    /// error, so a shifted member would silently collide with the explicit anchor at 157 and later
    /// ones. Beyond MPad4TipLength at 431 come short groups: cut_back_paste at 432, colour_parms0
    /// to colour_parms5 at 434 to 439, location_Parms at 451 to 453, general_Parms at 454 to 459
    /// and extra_parms0 to extra_parms7 at 512 to 519. MAX_params_count at 522 is one past
    /// MultiPackageDefault at 521, so it equals the number of members ahead of it.
    /// </summary>
    public enum DeviceParameters {
        search_len_x, // p[0]
        search_len_y, // p[1]
        /// <summary>
        /// bound_len_x and bound_len_y take 2 and 3, so the bound group ends with bound_ink_wid at
        /// 4, matching its marker.
        /// </summary>
        bound_len_x,
        bound_len_y,
        bound_ink_wid, // - 4
        /// <summary>
        /// The body group runs from body_len_x at 5 to body_colour at 10; the '- 8' marker on
        /// body_y_ofs checks the count at its fourth member.
        /// </summary>
        body_len_x,
        body_len_y,
        body_x_ofs,
        body_y_ofs, // - 8
        body_height,
        body_colour,
        /// <summary>
        /// The lead group (11 to 16) and the pad group (17 to 22) list len_x, len_y, x_ofs, y_ofs,
        /// pitch and height in the same order, so each pad member is its lead counterpart plus 6:
        /// lead_height 16 gives pad_height 22.
        /// </summary>
        lead_len_x,
        lead_len_y, // - 12
        lead_x_ofs,
        lead_y_ofs,
        lead_pitch,
        lead_height, // - 16
        pad_len_x,
        pad_len_y,
        pad_x_ofs,
        pad_y_ofs, // - 20
        pad_pitch,
        pad_height,
        /// <summary>
        /// pin_info0 to pin_info3 occupy the consecutive values 23 to 26.
        /// </summary>
        pin_info0,
        pin_info1, // - 24
        pin_info2,
        pin_info3,
        pres_thr,
        hor_thr, // - 28
        ver_thr,
        skew_thr,
        /// <summary>
        /// filt_pts0 to filt_pts4 take 31 to 35, and proc_parms0 to proc_parms3 follow at 36 to 39.
        /// </summary>
        filt_pts0,
        filt_pts1, // - 32
        filt_pts2,
        filt_pts3,
        filt_pts4,
        proc_parms0, // - 36
        proc_parms1,
        proc_parms2,
        proc_parms3,
        /// <summary>
        /// The sixteen members from ori_dx at 40 to ori_no_shift at 55 appear again in the same
        /// order as ori1_, ori2_ and ori3_. Each copy is followed by its own polarity_leds_mask, so
        /// those copies are 17 long and start at 461, 478 and 495. For example, ori_thresh is 40 +
        /// 7 = 47 and ori2_thresh is 478 + 7 = 485.
        /// </summary>
        ori_dx, // - 40
        ori_dy,
        ori_bx,
        ori_by,
        ori_check_dx, // - 44
        ori_mode,
        ori_expected,
        ori_thresh,
        ori_four, // - 48
        ori_dx2,
        ori_dy2,
        ori_markX,
        ori_markY, // - 52
        ori_markW,
        ori_markH,
        ori_no_shift,
        /// <summary>
        /// The print group spans print_dx at 56 to print_count at 61.
        /// </summary>
        print_dx, // - 56
        print_dy,
        print_bx,
        print_by,
        print_mode, // - 60
        print_count,
        /// <summary>
        /// The paste members run from paste_pad_x at 62 to paste_height_fill at 69.
        /// </summary>
        paste_pad_x,
        paste_pad_y,
        paste_pad_fill, // - 64
        paste_x,
        paste_y,
        paste_fill,
        paste_height, // - 68
        paste_height_fill,
        /// <summary>
        /// area_thr, height_thr and volume_thr take 70 to 72, and their _up counterparts sit
        /// exactly three higher at 73 to 75.
        /// </summary>
        area_thr,
        height_thr,
        volume_thr, // - 72
        area_thr_up,
        height_thr_up,
        volume_thr_up,
        extra_param3, // - 76
        enableVPOD0,
        /// <summary>
        /// Terminal and pad constraints each hold X10, X20, Y10 and Y20 in that order: terminal at
        /// 78 to 81 and pad at 82 to 85.
        /// </summary>
        terminalConstraintX10,
        terminalConstraintX20,
        terminalConstraintY10, // - 80
        terminalConstraintY20,
        padConstraintX10,
        padConstraintX20,
        padConstraintY10, // - 84
        padConstraintY20,
        /// <summary>
        /// The four CPM members take 86 to 89, ending just before enable3d at 90.
        /// </summary>
        CPMThreshold,
        CPMFailAs,
        CPMDistanceTolerance, // - 88
        CPMImagePlane,
        enable3d,
        tolerance_3d,
        leadTipLength, // - 92
        locatorOption,
        leadHeight,
        missingLeadThreshold,
        foreign3DOnOff,  // - 96

        foreign3DThreshold,
        enable3DPresence,
        enableCoplan,
        presence3DThreshold, // - 100

        coplanThresholdVertical,
        baseROIShiftX,
        baseROIShiftY,
        enableJoint, // - 104

        jointThreshold,
        enableForeign,
        foreignSize,
        foreignHeightThreshold, // - 108

        foreignGrayThreshold,
        foreignWidthAdjust,
        foreignHeightAdjust,
        enableSlopeInspection, // - 112

        solderSlopeLength,
        sddEnable,
        sddMaxSize,
        sddMinSize, //- 116

        
        sddImagePlane,
        sddGrayThreshold,
        jointHeightMicronThreshold,
        solderProfilePeakMode, // - 120

        solderProfilePeakThreshold,
        solderProfileHeightThreshold,
        componentHeightMic,
        crEnabledBillboard,  //- 124

        billboardThreshold,

        crEnabledMissing,
        missingThreshold,
        skew3D, // -128

        rotate3DLocator,
            enableShiftRuler,
            shiftRulerLocation,
            mainSwitch3D, // -132

        imagePlane3D,
        interpolateJointSwitch,
        coplanThresholdHorizEnable,
        coplanThresholdHorizontal, // -136

        //Newly added for Damaged Location and Coplanarity Page.

        damagedThreshold,
        /// <summary>
        /// damagedThreshold, on the line above without a marker, takes 137 and
        /// enableDamagedThreshold takes 138; the '-140' marker on coplanVerticalEnable confirms the
        /// count.
        /// </summary>
        enableDamagedThreshold,
        damagedLocation,
        coplanVerticalEnable, //-140

        coplanLocation,
        centerBoxSize,
        heightCoverageMin,
        heightCoverageMax, //- 144

        heightCoverageReverse,
        coplanAlternate,
        missingAlternate,
        billboard2DExtraFlag,//-148

        locator2DEnabled,
        locatorBoxEnable,
        locatorBoxSize,
        locatorBoxDistance,  //- 152

        //new multiple coplan parameters
        MCoplan1OffsetX,
        /// <summary>
        /// MCoplan1OffsetX takes 153 from counting, so MCoplan1 covers 153 to 156. It is the only
        /// coplan box whose values rest on the implicit count above rather than on explicit
        /// assignments.
        /// </summary>
        MCoplan1OffsetY,
        MCoplan1Width,
        MCoplan1Length, //-156

        /// <summary>
        /// From here values are assigned explicitly. MCoplan2 to MCoplan4 each take four
        /// consecutive values in OffsetX, OffsetY, Width, Length order, starting at 153 + 4(n-1)
        /// for box n, which gives 157, 161 and 165.
        /// </summary>
        MCoplan2OffsetX = 157,
        MCoplan2OffsetY = 158,
        MCoplan2Width = 159,
        MCoplan2Length = 160,

        MCoplan3OffsetX = 161,
        MCoplan3OffsetY = 162,
        MCoplan3Width = 163,
        MCoplan3Length = 164,

        MCoplan4OffsetX = 165,
        MCoplan4OffsetY = 166,
        MCoplan4Width = 167,
        MCoplan4Length = 168,

        /// <summary>
        /// jointTipsSwitch3D is pinned at 169, and the eleven members after it count up to
        /// jointTipsExtraParam3 at 180, as its marker states.
        /// </summary>
        jointTipsSwitch3D = 169,
        jointTipsOffsetX,
        jointTipsOffsetY,
        jointTipsWidth,
        jointTipsLength,
        jointTipsGreyThreshold,
        jointTipsHeightThreshold,
        jointTipsCoverageThreshold,
        jointTipsFollowLocator,
        jointTipsImagePlane,
        jointTipsExtraParam2,
        jointTipsExtraParam3, // -180






        /// <summary>
        /// WarpCompMode is pinned at 181, followed by four boxes of four members in OffX, OffY,
        /// SizeX, SizeY order. Box n therefore starts at 182 + 4(n-1): box 3 starts at 190, and its
        /// SizeX lands on 192, matching the marker.
        /// </summary>
        WarpCompMode = 181, //-181
        WarpCompOffXBox1,
        WarpCompOffYBox1,
        WarpCompSizeXBox1, //- 184
        WarpCompSizeYBox1,

        WarpCompOffXBox2,
        WarpCompOffYBox2,
        WarpCompSizeXBox2, // -188
        WarpCompSizeYBox2,

        WarpCompOffXBox3,
        WarpCompOffYBox3,
        WarpCompSizeXBox3, // - 192
        WarpCompSizeYBox3,

        WarpCompOffXBox4,
        WarpCompOffYBox4,
        WarpCompSizeXBox4, //, //- 196
        WarpCompSizeYBox4,

        /// <summary>
        /// The last box member, WarpCompSizeYBox4, is 197, so this member takes 198.
        /// </summary>
        WarpCompExtendHeightRange, //- 198
        WarpCompHDR3Ds, //- 199
        /// <summary>
        /// WarpComp20 closes the implicit run at 200. SolderCalculateMode and MLead1LeadMode
        /// through MultiLockFlag are then pinned at 201 to 221, and counting resumes at
        /// MultiLeadPages with 222. The page blocks after it are MLead with 14 members from 223,
        /// MJoint with 13 from 280, MBridge with 16 from 332 and MPad with 9 from 396. So
        /// MLead2Direction is 223 + 14 + 3 = 240, as marked.
        /// </summary>
        WarpComp20  //- 200


           , SolderCalculateMode = 201   //- 201

           
        ,MLead1LeadMode = 202
            , MLead2LeadMode = 203
            , MLead3LeadMode = 204
            , MLead4LeadMode = 205

            , MJoint1JointMode = 206
            , MJoint2JointMode = 207
            , MJoint3JointMode = 208
            , MJoint4JointMode = 209

            , MBridge1BridgeMode = 210
            , MBridge2BridgeMode = 211
            , MBridge3BridgeMode = 212
            , MBridge4BridgeMode = 213

            , MultiHeavenMode = 214
            , MultiHellMode = 215
            , MultiBridgeMode = 216
            , MultiCopyMode = 217
            , MultiJointImagePlane = 218
            , MultiBridgeImagePlane = 219
            , MultiSymmetry = 220
            , MultiLockFlag = 221

            , MultiLeadPages              //- 222
            , MLead1Switch3D              //- 223
            , MLead1OffsetX
            , MLead1OffsetY
            , MLead1Direction
            , MLead1LeadPitch
            , MLead1SidePins
            , MLead1Width
            , MLead1Length
            , MLead1FollowLocator
            , MLead1Relocate
            , MLead1TipLength
            , MLead1LeadHeight
            , MLead1LifetedLeadThreshold
            , MLead1MissingLeadThreshold  //- 236
            , MLead2Switch3D
            , MLead2OffsetX
            , MLead2OffsetY //- 239
            , MLead2Direction //- 240
            , MLead2LeadPitch
            , MLead2SidePins
            , MLead2Width
            , MLead2Length
            , MLead2FollowLocator
            , MLead2Relocate
            , MLead2TipLength
            , MLead2LeadHeight
            , MLead2LifetedLeadThreshold
            , MLead2MissingLeadThreshold  //- 250
            , MLead3Switch3D
            , MLead3OffsetX
            , MLead3OffsetY
            , MLead3Direction
            , MLead3LeadPitch
            , MLead3SidePins
            , MLead3Width
            , MLead3Length
            , MLead3FollowLocator
            , MLead3Relocate
            , MLead3TipLength
            , MLead3LeadHeight
            , MLead3LifetedLeadThreshold
            , MLead3MissingLeadThreshold  //264
            , MLead4Switch3D
            , MLead4OffsetX
            , MLead4OffsetY
            , MLead4Direction
            , MLead4LeadPitch
            , MLead4SidePins
            , MLead4Width
            , MLead4Length
            , MLead4FollowLocator
            , MLead4Relocate
            , MLead4TipLength
            , MLead4LeadHeight
            , MLead4LifetedLeadThreshold
            , MLead4MissingLeadThreshold  //- 278


            , MultiJointPages                    //- 279 
            , MJoint1Switch3D
            , MJoint1OffsetX
            , MJoint1OffsetY
            , MJoint1Direction  //- 283
            , MJoint1LeadPitch
            , MJoint1SidePins
            , MJoint1Width
            , MJoint1Length
            , MJoint1FollowLocator
            , MJoint1ImagePlane
            , MJoint1GreyThreshold
            , MJoint1HeightThreshold
            , MJoint1CoverageThreshold  //- 292
            , MJoint2Switch3D
            , MJoint2OffsetX
            , MJoint2OffsetY
            , MJoint2Direction
            , MJoint2LeadPitch
            , MJoint2SidePins
            , MJoint2Width
            , MJoint2Length
            , MJoint2FollowLocator
            , MJoint2ImagePlane
            , MJoint2GreyThreshold
            , MJoint2HeightThreshold
            , MJoint2CoverageThreshold  //- 305
            , MJoint3Switch3D
            , MJoint3OffsetX
            , MJoint3OffsetY
            , MJoint3Direction
            , MJoint3LeadPitch
            , MJoint3SidePins
            , MJoint3Width
            , MJoint3Length
            , MJoint3FollowLocator
            , MJoint3ImagePlane
            , MJoint3GreyThreshold
            , MJoint3HeightThreshold
            , MJoint3CoverageThreshold  //- 318
            , MJoint4Switch3D
            , MJoint4OffsetX
            , MJoint4OffsetY
            , MJoint4Direction
            , MJoint4LeadPitch
            , MJoint4SidePins
            , MJoint4Width
            , MJoint4Length
            , MJoint4FollowLocator
            , MJoint4ImagePlane
            , MJoint4GreyThreshold
            , MJoint4HeightThreshold
            , MJoint4CoverageThreshold  //- 331

            , MBridge1Switch3D
            , MBridge1OffsetX
            , MBridge1OffsetY
            , MBridge1Direction
            , MBridge1BridgePitch
            , MBridge1SidePins
            , MBridge1Width
            , MBridge1Length
            , MBridge1FollowLocator
            , MBridge1TipLength
            , MBridge1ImagePlane
            , MBridge1BridgeHeight
            , MBridge1WidthThreshold
            , MBridge1LengthThreshold
            , MBridge1GreyThreshold
            , MBridge1WidthPercent2D  //- 347
            , MBridge2Switch3D
            , MBridge2OffsetX
            , MBridge2OffsetY
            , MBridge2Direction
            , MBridge2BridgePitch
            , MBridge2SidePins
            , MBridge2Width
            , MBridge2Length
            , MBridge2FollowLocator
            , MBridge2TipLength
            , MBridge2ImagePlane
            , MBridge2BridgeHeight
            , MBridge2WidthThreshold
            , MBridge2LengthThreshold
            , MBridge2GreyThreshold
            , MBridge2WidthPercent2D  //- 363
            , MBridge3Switch3D
            , MBridge3OffsetX
            , MBridge3OffsetY
            , MBridge3Direction
            , MBridge3BridgePitch
            , MBridge3SidePins
            , MBridge3Width
            , MBridge3Length
            , MBridge3FollowLocator
            , MBridge3TipLength
            , MBridge3ImagePlane
            , MBridge3BridgeHeight
            , MBridge3WidthThreshold
            , MBridge3LengthThreshold
            , MBridge3GreyThreshold
            , MBridge3WidthPercent2D
            , MBridge4Switch3D
            , MBridge4OffsetX
            , MBridge4OffsetY
            , MBridge4Direction
            , MBridge4BridgePitch
            , MBridge4SidePins
            , MBridge4Width
            , MBridge4Length
            , MBridge4FollowLocator
            , MBridge4TipLength
            , MBridge4ImagePlane
            , MBridge4BridgeHeight
            , MBridge4WidthThreshold
            , MBridge4LengthThreshold
            , MBridge4GreyThreshold  //- 394
            , MBridge4WidthPercent2D         

            , MPad1Switch3D
            , MPad1OffsetX
            , MPad1OffsetY
            , MPad1Direction
            , MPad1PadPitch
            , MPad1SidePins
            , MPad1Width
            , MPad1Length
            , MPad1TipLength
            , MPad2Switch3D
            , MPad2OffsetX
            , MPad2OffsetY
            , MPad2Direction
            , MPad2PadPitch
            , MPad2SidePins
            , MPad2Width
            , MPad2Length
            , MPad2TipLength
            , MPad3Switch3D
            , MPad3OffsetX
            , MPad3OffsetY
            , MPad3Direction
            , MPad3PadPitch
            , MPad3SidePins
            , MPad3Width
            , MPad3Length
            , MPad3TipLength
            , MPad4Switch3D
            , MPad4OffsetX
            , MPad4OffsetY
            , MPad4Direction
            , MPad4PadPitch //- 427
            , MPad4SidePins
            , MPad4Width
            , MPad4Length
            , MPad4TipLength

            /* Overhang inspection parameters */
            , cut_back_paste             //- 432 overhang detection

            //Colour algo main mode
            , colour_main_mode              //- 433

            //Orginal Four colour algorithm parameters
            , colour_parms0                 //- 434
            , colour_parms1
            , colour_parms2
            , colour_parms3
            , colour_parms4
            , colour_parms5                 //- 439

            
            , imagePlane                    //- 440 
            , colour2_main_mode              //- 441

            //advanwed colour algorithm parameters
            , colour2_oprt_mode                                          //- 442
            , img_bin_Ulimit
            , img_bin_Llimit
            , En_img_bin                                                //- 445

            //combine ruler and four colour combination flags
            , cl_ruler_width                                               //- 446
            , icheckBodyMean             //CheckBody Mean   //- 447
            , iUpperLimitCustomRange    //Custom Range Upper    //- 448
            , iLowerLimitCustomRange    //Custom Range Lower    //- 449
            , iWithinCustomRange        //Custom Range within   //- 450
           

            /*
            * Location parameters algorithm
            */
            , location_Parms0               //- 451
            , location_Parms1
            , location_Parms2

            /*
             * General parameters algorithm
             */
            , general_Parms0                //- 454
            , general_Parms1
            , general_Parms2
            , general_Parms3
            , general_Parms4
            , general_Parms5
            , polarity_leds_mask           //- 460

            /*
            * Origanisation algorithm, one for each three alignment location
            */
            , ori1_dx                   //- 461
            , ori1_dy
            , ori1_bx
            , ori1_by
            , ori1_check_dx
            , ori1_mode
            , ori1_expected
            , ori1_thresh
            , ori1_four
            , ori1_dx2
            , ori1_dy2
            , ori1_markX
            , ori1_markY
            , ori1_markW
            , ori1_markH
            , ori1_no_shift
            , polarity_leds_mask1           //- 477


            , ori2_dx                   //- 478
            , ori2_dy
            , ori2_bx
            , ori2_by
            , ori2_check_dx
            , ori2_mode
            , ori2_expected
            , ori2_thresh
            , ori2_four
            , ori2_dx2
            , ori2_dy2
            , ori2_markX
            , ori2_markY
            , ori2_markW
            , ori2_markH
            , ori2_no_shift
            , polarity_leds_mask2            //- 494

            , ori3_dx                   //- 495
            , ori3_dy
            , ori3_bx
            , ori3_by
            , ori3_check_dx
            , ori3_mode
            , ori3_expected
            , ori3_thresh
            , ori3_four
            , ori3_dx2
            , ori3_dy2
            , ori3_markX
            , ori3_markY
            , ori3_markW
            , ori3_markH
            , ori3_no_shift
            , polarity_leds_mask3            //- 511

            /* We now keep all the extra parameters to the end of the array */
            , extra_parms0                  //- 512
            , extra_parms1
            , extra_parms2
            , extra_parms3
            , extra_parms4
            , extra_parms5
            , extra_parms6
            , extra_parms7                    //- 519

            , MultiPackage
            , MultiPackageDefault
            , MAX_params_count                 //- 522
         }; /* device_parameter_t */


        /// <summary>
        /// Numbered from 0, as the p[0] and p[1] notes show, up to IsUseOCV at 13, for fourteen
        /// members. Its values overlap DeviceParameters numerically, so an int taken from one enum
        /// does not identify a member of the other.
        /// </summary>
        public enum OCVParameters
        {
            ModelName, // p[0]
            DesignatorName, // p[1]
            DesignatorType,
            OCVModelEnabled,
            Allow180Rotation,
            MinMatchScore,
            FlagPolarityForNonMatch,
            OCVSearchArea,
            /// <summary>
            /// CustomOffsetX, CustomOffsetY, CustomSizeX and CustomSizeY take the consecutive
            /// values 8 to 11.
            /// </summary>
            CustomOffsetX,
            CustomOffsetY,
            CustomSizeX,
            CustomSizeY,
            SampleRate,
            IsUseOCV

        };

}
