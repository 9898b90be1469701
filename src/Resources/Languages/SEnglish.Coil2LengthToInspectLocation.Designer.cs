namespace RalbeRex.Resources.Languages {
    public partial class SEnglish {
        
        public static string coil2Length {
            get {
                return ResourceManager.GetString("coil2Length", resourceCulture);
            }
        }
        
        public static string coil2OffsetX {
            get {
                return ResourceManager.GetString("coil2OffsetX", resourceCulture);
            }
        }

        public static string coil2OffsetY {
            get {
                return ResourceManager.GetString("coil2OffsetY", resourceCulture);
            }
        }
        
        public static string coil2Width {
            get {
                return ResourceManager.GetString("coil2Width", resourceCulture);
            }
        }
        
        public static string coilExpandSizeTH {
            get {
                return ResourceManager.GetString("coilExpandSizeTH", resourceCulture);
            }
        }
        
        public static string coilFlipHeightMaxTH {
            get {
                return ResourceManager.GetString("coilFlipHeightMaxTH", resourceCulture);
            }
        }
        
        public static string coilFlipHeightMinTH {
            get {
                return ResourceManager.GetString("coilFlipHeightMinTH", resourceCulture);
            }
        }
        
        public static string coilLiftedHeightMaxTH {
            get {
                return ResourceManager.GetString("coilLiftedHeightMaxTH", resourceCulture);
            }
        }
        
        public static string coilLiftedHeightMinTH {
            get {
                return ResourceManager.GetString("coilLiftedHeightMinTH", resourceCulture);
            }
        }
        
        public static string coilSizeTH {
            get {
                return ResourceManager.GetString("coilSizeTH", resourceCulture);
            }
        }
        
        public static string coilSymmetryMode {
            get {
                return ResourceManager.GetString("coilSymmetryMode", resourceCulture);
            }
        }
        
        public static string coilTipGreyMaxTH {
            get {
                return ResourceManager.GetString("coilTipGreyMaxTH", resourceCulture);
            }
        }
        
        public static string coilTipGreyMinTH {
            get {
                return ResourceManager.GetString("coilTipGreyMinTH", resourceCulture);
            }
        }
        
        public static string coilTipHeightMaxTH {
            get {
                return ResourceManager.GetString("coilTipHeightMaxTH", resourceCulture);
            }
        }
        
        public static string coilTipHeightMinTH {
            get {
                return ResourceManager.GetString("coilTipHeightMinTH", resourceCulture);
            }
        }
        
        public static string coilTipImagePlane {
            get {
                return ResourceManager.GetString("coilTipImagePlane", resourceCulture);
            }
        }
        
        public static string color_black {
            get {
                return ResourceManager.GetString("color_black", resourceCulture);
            }
        }
        
        public static string color_blue {
            get {
                return ResourceManager.GetString("color_blue", resourceCulture);
            }
        }
        
        public static string color_bright {
            get {
                return ResourceManager.GetString("color_bright", resourceCulture);
            }
        }
        
        public static string color_brown {
            get {
                return ResourceManager.GetString("color_brown", resourceCulture);
            }
        }
        
        public static string color_dark {
            get {
                return ResourceManager.GetString("color_dark", resourceCulture);
            }
        }
        
        public static string color_green {
            get {
                return ResourceManager.GetString("color_green", resourceCulture);
            }
        }
        
        public static string color_grey {
            get {
                return ResourceManager.GetString("color_grey", resourceCulture);
            }
        }
        
        public static string color_orange {
            get {
                return ResourceManager.GetString("color_orange", resourceCulture);
            }
        }
        
        public static string color_red {
            get {
                return ResourceManager.GetString("color_red", resourceCulture);
            }
        }
        
        public static string color_type_cyan {
            get {
                return ResourceManager.GetString("color_type_cyan", resourceCulture);
            }
        }
        
        public static string color_type_green {
            get {
                return ResourceManager.GetString("color_type_green", resourceCulture);
            }
        }
        
        public static string color_type_magnenta {
            get {
                return ResourceManager.GetString("color_type_magnenta", resourceCulture);
            }
        }
        
        public static string color_violet {
            get {
                return ResourceManager.GetString("color_violet", resourceCulture);
            }
        }
        
        public static string color_white {
            get {
                return ResourceManager.GetString("color_white", resourceCulture);
            }
        }
        
        public static string color_yellow {
            get {
                return ResourceManager.GetString("color_yellow", resourceCulture);
            }
        }
        
        public static string colour_main_mode {
            get {
                return ResourceManager.GetString("colour_main_mode", resourceCulture);
            }
        }
        
        public static string colour2_main_mode {
            get {
                return ResourceManager.GetString("colour2_main_mode", resourceCulture);
            }
        }
        
        public static string Combination_angle {
            get {
                return ResourceManager.GetString("Combination_angle", resourceCulture);
            }
        }
        
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        public static string component_apply_to_all_board_mode {
            get {
                return ResourceManager.GetString("component_apply_to_all_board_mode", resourceCulture);
            }
        }
        
        public static string component_height {
            get {
                return ResourceManager.GetString("component_height", resourceCulture);
            }
        }
        
        public static string component_move_mode {
            get {
                return ResourceManager.GetString("component_move_mode", resourceCulture);
            }
        }
        
        public static string component_move_step {
            get {
                return ResourceManager.GetString("component_move_step", resourceCulture);
            }
        }
        
        public static string component_offset {
            get {
                return ResourceManager.GetString("component_offset", resourceCulture);
            }
        }
        
        public static string component_rotate_angle {
            get {
                return ResourceManager.GetString("component_rotate_angle", resourceCulture);
            }
        }
        
        public static string component_rotate_mode {
            get {
                return ResourceManager.GetString("component_rotate_mode", resourceCulture);
            }
        }
        
        public static string component_rotation {
            get {
                return ResourceManager.GetString("component_rotation", resourceCulture);
            }
        }
        
        public static string componentHeightMic {
            get {
                return ResourceManager.GetString("componentHeightMic", resourceCulture);
            }
        }
        
        public static string CompTo {
            get {
                return ResourceManager.GetString("CompTo", resourceCulture);
            }
        }
        
        public static string contrast_range {
            get {
                return ResourceManager.GetString("contrast_range", resourceCulture);
            }
        }
        
        public static string coplan_corner40 {
            get {
                return ResourceManager.GetString("coplan_corner40", resourceCulture);
            }
        }
        
        public static string coplan_corner60 {
            get {
                return ResourceManager.GetString("coplan_corner60", resourceCulture);
            }
        }
        
        public static string coplan_corner80 {
            get {
                return ResourceManager.GetString("coplan_corner80", resourceCulture);
            }
        }

        public static string coplan_cross40 {
            get {
                return ResourceManager.GetString("coplan_cross40", resourceCulture);
            }
        }
        
        public static string coplan_cross60 {
            get {
                return ResourceManager.GetString("coplan_cross60", resourceCulture);
            }
        }
        
        public static string coplan_cross80 {
            get {
                return ResourceManager.GetString("coplan_cross80", resourceCulture);
            }
        }
        
        public static string coplan_mode_cross {
            get {
                return ResourceManager.GetString("coplan_mode_cross", resourceCulture);
            }
        }
        
        public static string coplan_mode_square {
            get {
                return ResourceManager.GetString("coplan_mode_square", resourceCulture);
            }
        }
        
        public static string coplanAlternate {
            get {
                return ResourceManager.GetString("coplanAlternate", resourceCulture);
            }
        }
        
        public static string coplanHorizThreshCB {
            get {
                return ResourceManager.GetString("coplanHorizThreshCB", resourceCulture);
            }
        }
        
        public static string coplanLocation {
            get {
                return ResourceManager.GetString("coplanLocation", resourceCulture);
            }
        }
        
        public static string coplanMode {
            get {
                return ResourceManager.GetString("coplanMode", resourceCulture);
            }
        }
        
        public static string coplanThresh {
            get {
                return ResourceManager.GetString("coplanThresh", resourceCulture);
            }
        }
        
        public static string coplanThresholdHorizEnable {
            get {
                return ResourceManager.GetString("coplanThresholdHorizEnable", resourceCulture);
            }
        }
        
        public static string coplanThresholdHorizontal {
            get {
                return ResourceManager.GetString("coplanThresholdHorizontal", resourceCulture);
            }
        }
        
        public static string coplanThresholdVertical {
            get {
                return ResourceManager.GetString("coplanThresholdVertical", resourceCulture);
            }
        }
        
        public static string coplanVerticalEnable {
            get {
                return ResourceManager.GetString("coplanVerticalEnable", resourceCulture);
            }
        }
        
        public static string coplanVertThreshCB {
            get {
                return ResourceManager.GetString("coplanVertThreshCB", resourceCulture);
            }
        }
        
        public static string coverage_3d_range {
            get {
                return ResourceManager.GetString("coverage_3d_range", resourceCulture);
            }
        }
        
        public static string coverage_range {
            get {
                return ResourceManager.GetString("coverage_range", resourceCulture);
            }
        }
        
        public static string CoverageThreshold {
            get {
                return ResourceManager.GetString("CoverageThreshold", resourceCulture);
            }
        }

        public static string CPM_DistanceTolerance {
            get {
                return ResourceManager.GetString("CPM_DistanceTolerance", resourceCulture);
            }
        }
        
        public static string CPM_FailAs {
            get {
                return ResourceManager.GetString("CPM_FailAs", resourceCulture);
            }
        }
        
        public static string CPM_ImagePlane {
            get {
                return ResourceManager.GetString("CPM_ImagePlane", resourceCulture);
            }
        }
        
        public static string cpm_minitemp_ofs {
            get {
                return ResourceManager.GetString("cpm_minitemp_ofs", resourceCulture);
            }
        }
        
        public static string cpm_minitemp_size {
            get {
                return ResourceManager.GetString("cpm_minitemp_size", resourceCulture);
            }
        }
        
        public static string cpm_rot_dense {
            get {
                return ResourceManager.GetString("cpm_rot_dense", resourceCulture);
            }
        }
        
        public static string cpm_rot_mini_template {
            get {
                return ResourceManager.GetString("cpm_rot_mini_template", resourceCulture);
            }
        }
        
        public static string CPM_threshold {
            get {
                return ResourceManager.GetString("CPM_threshold", resourceCulture);
            }
        }
        
        public static string cs_pass_allHeightBelowTH {
            get {
                return ResourceManager.GetString("cs_pass_allHeightBelowTH", resourceCulture);
            }
        }
        
        public static string cs_pass_atLeastOneHeightAboveTH {
            get {
                return ResourceManager.GetString("cs_pass_atLeastOneHeightAboveTH", resourceCulture);
            }
        }
        
        public static string CtrGap {
            get {
                return ResourceManager.GetString("CtrGap", resourceCulture);
            }
        }

        public static string custom {
            get {
                return ResourceManager.GetString("custom", resourceCulture);
            }
        }

        public static string custom_grey_thres_range {
            get {
                return ResourceManager.GetString("custom_grey_thres_range", resourceCulture);
            }
        }
        
        public static string custom_height {
            get {
                return ResourceManager.GetString("custom_height", resourceCulture);
            }
        }
        
        public static string custom_height_thres_range {
            get {
                return ResourceManager.GetString("custom_height_thres_range", resourceCulture);
            }
        }
        
        public static string cut_back_paste {
            get {
                return ResourceManager.GetString("cut_back_paste", resourceCulture);
            }
        }
        
        public static string damagedLocation {
            get {
                return ResourceManager.GetString("damagedLocation", resourceCulture);
            }
        }
        
        public static string damagedThreshold {
            get {
                return ResourceManager.GetString("damagedThreshold", resourceCulture);
            }
        }
        
        public static string date {
            get {
                return ResourceManager.GetString("date", resourceCulture);
            }
        }
        
        public static string desginator_partnum {
            get {
                return ResourceManager.GetString("desginator_partnum", resourceCulture);
            }
        }
        
        public static string desginator_refdes {
            get {
                return ResourceManager.GetString("desginator_refdes", resourceCulture);
            }
        }
        
        public static string designator {
            get {
                return ResourceManager.GetString("designator", resourceCulture);
            }
        }
        
        public static string dimMeasureEnable {
            get {
                return ResourceManager.GetString("dimMeasureEnable", resourceCulture);
            }
        }
        
        public static string direction_anticlockwise {
            get {
                return ResourceManager.GetString("direction_anticlockwise", resourceCulture);
            }
        }
        
        public static string direction_clockwise {
            get {
                return ResourceManager.GetString("direction_clockwise", resourceCulture);
            }
        }
        
        public static string direction_horiz {
            get {
                return ResourceManager.GetString("direction_horiz", resourceCulture);
            }
        }
        
        public static string direction_vert {
            get {
                return ResourceManager.GetString("direction_vert", resourceCulture);
            }
        }
        
        public static string edge_first {
            get {
                return ResourceManager.GetString("edge_first", resourceCulture);
            }
        }
        
        public static string edge_max {
            get {
                return ResourceManager.GetString("edge_max", resourceCulture);
            }
        }
        
        public static string En_img_bin {
            get {
                return ResourceManager.GetString("En_img_bin", resourceCulture);
            }
        }
        
        public static string Enabld {
            get {
                return ResourceManager.GetString("Enabld", resourceCulture);
            }
        }
        
        public static string enable_joint_mode {
            get {
                return ResourceManager.GetString("enable_joint_mode", resourceCulture);
            }
        }
        
        public static string enable3d {
            get {
                return ResourceManager.GetString("enable3d", resourceCulture);
            }
        }
        
        public static string enable3DPresence {
            get {
                return ResourceManager.GetString("enable3DPresence", resourceCulture);
            }
        }
        
        public static string enableCoplan {
            get {
                return ResourceManager.GetString("enableCoplan", resourceCulture);
            }
        }
        
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        public static string enableDamagedThreshold {
            get {
                return ResourceManager.GetString("enableDamagedThreshold", resourceCulture);
            }
        }
        
        public static string enableForeign {
            get {
                return ResourceManager.GetString("enableForeign", resourceCulture);
            }
        }
        
        public static string enableForeignS {
            get {
                return ResourceManager.GetString("enableForeignS", resourceCulture);
            }
        }
        
        public static string enableJoint {
            get {
                return ResourceManager.GetString("enableJoint", resourceCulture);
            }
        }

        public static string error_badjoint {
            get {
                return ResourceManager.GetString("error_badjoint", resourceCulture);
            }
        }
        
        public static string error_barcode_error {
            get {
                return ResourceManager.GetString("error_barcode_error", resourceCulture);
            }
        }
        
        public static string error_billboard {
            get {
                return ResourceManager.GetString("error_billboard", resourceCulture);
            }
        }
        
        public static string error_bottom_offset {
            get {
                return ResourceManager.GetString("error_bottom_offset", resourceCulture);
            }
        }
        
        public static string error_bridging {
            get {
                return ResourceManager.GetString("error_bridging", resourceCulture);
            }
        }
        
        public static string error_coplan {
            get {
                return ResourceManager.GetString("error_coplan", resourceCulture);
            }
        }
        
        public static string error_coplanarity {
            get {
                return ResourceManager.GetString("error_coplanarity", resourceCulture);
            }
        }
        
        public static string error_extra_part {
            get {
                return ResourceManager.GetString("error_extra_part", resourceCulture);
            }
        }
        
        public static string error_flip {
            get {
                return ResourceManager.GetString("error_flip", resourceCulture);
            }
        }
        
        public static string error_height_error {
            get {
                return ResourceManager.GetString("error_height_error", resourceCulture);
            }
        }
        
        public static string error_hor_offset {
            get {
                return ResourceManager.GetString("error_hor_offset", resourceCulture);
            }
        }
        
        public static string error_horizontal_lead {
            get {
                return ResourceManager.GetString("error_horizontal_lead", resourceCulture);
            }
        }
        
        public static string error_left_offset {
            get {
                return ResourceManager.GetString("error_left_offset", resourceCulture);
            }
        }
        
        public static string error_lifted_lead {
            get {
                return ResourceManager.GetString("error_lifted_lead", resourceCulture);
            }
        }
        
        public static string error_logo_error {
            get {
                return ResourceManager.GetString("error_logo_error", resourceCulture);
            }
        }
        
        public static string error_missing {
            get {
                return ResourceManager.GetString("error_missing", resourceCulture);
            }
        }
        
        public static string error_missing_lead {
            get {
                return ResourceManager.GetString("error_missing_lead", resourceCulture);
            }
        }

        public static string error_paste {
            get {
                return ResourceManager.GetString("error_paste", resourceCulture);
            }
        }
        
        public static string error_paste_error {
            get {
                return ResourceManager.GetString("error_paste_error", resourceCulture);
            }
        }
        
        public static string error_polarity {
            get {
                return ResourceManager.GetString("error_polarity", resourceCulture);
            }
        }
        
        public static string error_right_offset {
            get {
                return ResourceManager.GetString("error_right_offset", resourceCulture);
            }
        }
        
        public static string error_skew {
            get {
                return ResourceManager.GetString("error_skew", resourceCulture);
            }
        }
        
        public static string error_tilt_error {
            get {
                return ResourceManager.GetString("error_tilt_error", resourceCulture);
            }
        }
        
        public static string error_tombstone {
            get {
                return ResourceManager.GetString("error_tombstone", resourceCulture);
            }
        }
        
        public static string error_top_offset {
            get {
                return ResourceManager.GetString("error_top_offset", resourceCulture);
            }
        }
        
        public static string EThrsh {
            get {
                return ResourceManager.GetString("EThrsh", resourceCulture);
            }
        }
        
        public static string Extcrt {
            get {
                return ResourceManager.GetString("Extcrt", resourceCulture);
            }
        }
        
        public static string extend_height_range {
            get {
                return ResourceManager.GetString("extend_height_range", resourceCulture);
            }
        }
        
        public static string ExtendHeightBlurThreshold {
            get {
                return ResourceManager.GetString("ExtendHeightBlurThreshold", resourceCulture);
            }
        }
        
        public static string ExtendHeightWeightedThreshold {
            get {
                return ResourceManager.GetString("ExtendHeightWeightedThreshold", resourceCulture);
            }
        }
        
        public static string extra_acceptability {
            get {
                return ResourceManager.GetString("extra_acceptability", resourceCulture);
            }
        }
        
        public static string FailAs {
            get {
                return ResourceManager.GetString("FailAs", resourceCulture);
            }
        }
        
        public static string fid_background {
            get {
                return ResourceManager.GetString("fid_background", resourceCulture);
            }
        }
        
        public static string fid_bow_tie_horiz_opt {
            get {
                return ResourceManager.GetString("fid_bow_tie_horiz_opt", resourceCulture);
            }
        }
        
        public static string fid_bow_tie_vert_opt {
            get {
                return ResourceManager.GetString("fid_bow_tie_vert_opt", resourceCulture);
            }
        }
        
        public static string fid_cross_opt {
            get {
                return ResourceManager.GetString("fid_cross_opt", resourceCulture);
            }
        }
        
        public static string fid_custom_lighting {
            get {
                return ResourceManager.GetString("fid_custom_lighting", resourceCulture);
            }
        }
        
        public static string fid_diamond_opt {
            get {
                return ResourceManager.GetString("fid_diamond_opt", resourceCulture);
            }
        }
        
        public static string fid_eclipse_opt {
            get {
                return ResourceManager.GetString("fid_eclipse_opt", resourceCulture);
            }
        }
        
        public static string fid_foreground {
            get {
                return ResourceManager.GetString("fid_foreground", resourceCulture);
            }
        }
        
        public static string fid_inner_dc {
            get {
                return ResourceManager.GetString("fid_inner_dc", resourceCulture);
            }
        }
        
        public static string fid_inner_radius {
            get {
                return ResourceManager.GetString("fid_inner_radius", resourceCulture);
            }
        }
        
        public static string fid_led_auto_opt {
            get {
                return ResourceManager.GetString("fid_led_auto_opt", resourceCulture);
            }
        }
        
        public static string fid_led_off_opt {
            get {
                return ResourceManager.GetString("fid_led_off_opt", resourceCulture);
            }
        }
        
        public static string fid_led_on_opt {
            get {
                return ResourceManager.GetString("fid_led_on_opt", resourceCulture);
            }
        }
        
        public static string fid_led_setting {
            get {
                return ResourceManager.GetString("fid_led_setting", resourceCulture);
            }
        }
        
        public static string fid_lighting_default_opt {
            get {
                return ResourceManager.GetString("fid_lighting_default_opt", resourceCulture);
            }
        }
        
        public static string fid_middle {
            get {
                return ResourceManager.GetString("fid_middle", resourceCulture);
            }
        }
        
        public static string fid_outer_radius {
            get {
                return ResourceManager.GetString("fid_outer_radius", resourceCulture);
            }
        }
        
        public static string fid_search {
            get {
                return ResourceManager.GetString("fid_search", resourceCulture);
            }
        }
        
        public static string fid_shape {
            get {
                return ResourceManager.GetString("fid_shape", resourceCulture);
            }
        }
        
        public static string fid_square_opt {
            get {
                return ResourceManager.GetString("fid_square_opt", resourceCulture);
            }
        }
        
        public static string fid_template {
            get {
                return ResourceManager.GetString("fid_template", resourceCulture);
            }
        }
        
        public static string fid_threshold {
            get {
                return ResourceManager.GetString("fid_threshold", resourceCulture);
            }
        }
        
        public static string fid_view_offset {
            get {
                return ResourceManager.GetString("fid_view_offset", resourceCulture);
            }
        }
        
        public static string filt_pts_0 {
            get {
                return ResourceManager.GetString("filt_pts_0", resourceCulture);
            }
        }
        
        public static string filt_pts_1 {
            get {
                return ResourceManager.GetString("filt_pts_1", resourceCulture);
            }
        }
        
        public static string filt_pts_2 {
            get {
                return ResourceManager.GetString("filt_pts_2", resourceCulture);
            }
        }
        
        public static string filt_pts_3 {
            get {
                return ResourceManager.GetString("filt_pts_3", resourceCulture);
            }
        }
        
        public static string filt_pts_4 {
            get {
                return ResourceManager.GetString("filt_pts_4", resourceCulture);
            }
        }
        
        public static string fix_height {
            get {
                return ResourceManager.GetString("fix_height", resourceCulture);
            }
        }
        
        public static string flex_auto_3DP1 {
            get {
                return ResourceManager.GetString("flex_auto_3DP1", resourceCulture);
            }
        }
        
        public static string flex_auto_3DP2 {
            get {
                return ResourceManager.GetString("flex_auto_3DP2", resourceCulture);
            }
        }
        
        public static string flex_auto_3DP3 {
            get {
                return ResourceManager.GetString("flex_auto_3DP3", resourceCulture);
            }
        }
        
        public static string flex_auto_3DP4 {
            get {
                return ResourceManager.GetString("flex_auto_3DP4", resourceCulture);
            }
        }
        
        public static string flip_check_status {
            get {
                return ResourceManager.GetString("flip_check_status", resourceCulture);
            }
        }
        
        public static string flip_reverse_logic_status {
            get {
                return ResourceManager.GetString("flip_reverse_logic_status", resourceCulture);
            }
        }
        
        public static string flip_threshold {
            get {
                return ResourceManager.GetString("flip_threshold", resourceCulture);
            }
        }
        
        public static string FlipReverseLogic {
            get {
                return ResourceManager.GetString("FlipReverseLogic", resourceCulture);
            }
        }
        
        public static string FOD_GrayThreshold {
            get {
                return ResourceManager.GetString("FOD_GrayThreshold", resourceCulture);
            }
        }

        public static string FOD_HeightThreshold {
            get {
                return ResourceManager.GetString("FOD_HeightThreshold", resourceCulture);
            }
        }
        
        public static string FOD_SizeThreshold {
            get {
                return ResourceManager.GetString("FOD_SizeThreshold", resourceCulture);
            }
        }
        
        public static string follow_locator {
            get {
                return ResourceManager.GetString("follow_locator", resourceCulture);
            }
        }
        
        public static string follow_locator_xy {
            get {
                return ResourceManager.GetString("follow_locator_xy", resourceCulture);
            }
        }
        
        public static string follow_locator_xySkew {
            get {
                return ResourceManager.GetString("follow_locator_xySkew", resourceCulture);
            }
        }
        
        public static string foreignCoverMarginOnly {
            get {
                return ResourceManager.GetString("foreignCoverMarginOnly", resourceCulture);
            }
        }

        public static string foreignCoverSize {
            get {
                return ResourceManager.GetString("foreignCoverSize", resourceCulture);
            }
        }
        
        public static string foreignEnablePadMask {
            get {
                return ResourceManager.GetString("foreignEnablePadMask", resourceCulture);
            }
        }
        
        public static string foreignGrayThreshold {
            get {
                return ResourceManager.GetString("foreignGrayThreshold", resourceCulture);
            }
        }
        
        public static string foreignHeightAdjust {
            get {
                return ResourceManager.GetString("foreignHeightAdjust", resourceCulture);
            }
        }
        
        public static string foreignHeightAdjustS {
            get {
                return ResourceManager.GetString("foreignHeightAdjustS", resourceCulture);
            }
        }
        
        public static string foreignHeightThreshold {
            get {
                return ResourceManager.GetString("foreignHeightThreshold", resourceCulture);
            }
        }

        public static string foreignHeightThresholdS {
            get {
                return ResourceManager.GetString("foreignHeightThresholdS", resourceCulture);
            }
        }
        
        public static string foreignIncludePadChecking {
            get {
                return ResourceManager.GetString("foreignIncludePadChecking", resourceCulture);
            }
        }
        
        public static string foreignMaskComponentLocation {
            get {
                return ResourceManager.GetString("foreignMaskComponentLocation", resourceCulture);
            }
        }
        
        public static string foreignMaskPad {
            get {
                return ResourceManager.GetString("foreignMaskPad", resourceCulture);
            }
        }
        
        public static string foreignMaskPadAdjust {
            get {
                return ResourceManager.GetString("foreignMaskPadAdjust", resourceCulture);
            }
        }
        
        public static string ForeignObjectDetection {
            get {
                return ResourceManager.GetString("ForeignObjectDetection", resourceCulture);
            }
        }
        
        public static string foreignSize {
            get {
                return ResourceManager.GetString("foreignSize", resourceCulture);
            }
        }

        public static string foreignSizeS {
            get {
                return ResourceManager.GetString("foreignSizeS", resourceCulture);
            }
        }
        
        public static string foreignWidthAdjust {
            get {
                return ResourceManager.GetString("foreignWidthAdjust", resourceCulture);
            }
        }
        
        public static string grey_thres_range {
            get {
                return ResourceManager.GetString("grey_thres_range", resourceCulture);
            }
        }
        
        public static string GreyThreshold {
            get {
                return ResourceManager.GetString("GreyThreshold", resourceCulture);
            }
        }
        
        public static string gseditor_inverse {
            get {
                return ResourceManager.GetString("gseditor_inverse", resourceCulture);
            }
        }
        
        public static string gseditor_plane {
            get {
                return ResourceManager.GetString("gseditor_plane", resourceCulture);
            }
        }
        
        public static string hdr_3d {
            get {
                return ResourceManager.GetString("hdr_3d", resourceCulture);
            }
        }

        public static string height_calc_exHigh {
            get {
                return ResourceManager.GetString("height_calc_exHigh", resourceCulture);
            }
        }
        
        public static string height_calc_exLow {
            get {
                return ResourceManager.GetString("height_calc_exLow", resourceCulture);
            }
        }
        
        public static string height_calc_high {
            get {
                return ResourceManager.GetString("height_calc_high", resourceCulture);
            }
        }
        
        public static string height_calc_low {
            get {
                return ResourceManager.GetString("height_calc_low", resourceCulture);
            }
        }
        
        public static string height_calc_max {
            get {
                return ResourceManager.GetString("height_calc_max", resourceCulture);
            }
        }
        
        public static string height_calc_min {
            get {
                return ResourceManager.GetString("height_calc_min", resourceCulture);
            }
        }
        
        public static string height_calc_normal {
            get {
                return ResourceManager.GetString("height_calc_normal", resourceCulture);
            }
        }
        
        public static string height_offset {
            get {
                return ResourceManager.GetString("height_offset", resourceCulture);
            }
        }
        
        public static string height_range {
            get {
                return ResourceManager.GetString("height_range", resourceCulture);
            }
        }
        
        public static string height_thr {
            get {
                return ResourceManager.GetString("height_thr", resourceCulture);
            }
        }
        
        public static string height_thr_up {
            get {
                return ResourceManager.GetString("height_thr_up", resourceCulture);
            }
        }
        
        public static string heightCoverage {
            get {
                return ResourceManager.GetString("heightCoverage", resourceCulture);
            }
        }
        
        public static string heightCoverageMax {
            get {
                return ResourceManager.GetString("heightCoverageMax", resourceCulture);
            }
        }
        
        public static string heightCoverageMin {
            get {
                return ResourceManager.GetString("heightCoverageMin", resourceCulture);
            }
        }

        public static string heightCoverageReverse {
            get {
                return ResourceManager.GetString("heightCoverageReverse", resourceCulture);
            }
        }
        
        public static string HLdThr {
            get {
                return ResourceManager.GetString("HLdThr", resourceCulture);
            }
        }
        
        public static string hor_thr {
            get {
                return ResourceManager.GetString("hor_thr", resourceCulture);
            }
        }
        
        public static string hor_thr_virtual {
            get {
                return ResourceManager.GetString("hor_thr_virtual", resourceCulture);
            }
        }
        
        public static string HPcThr {
            get {
                return ResourceManager.GetString("HPcThr", resourceCulture);
            }
        }

        public static string iBoxCenterOffsetX {
            get {
                return ResourceManager.GetString("iBoxCenterOffsetX", resourceCulture);
            }
        }
        
        public static string iBoxCenterOffsetY {
            get {
                return ResourceManager.GetString("iBoxCenterOffsetY", resourceCulture);
            }
        }
        
        public static string iBoxSizeX {
            get {
                return ResourceManager.GetString("iBoxSizeX", resourceCulture);
            }
        }
        
        public static string iBoxSizeY {
            get {
                return ResourceManager.GetString("iBoxSizeY", resourceCulture);
            }
        }
        
        public static string icheckBodyMean {
            get {
                return ResourceManager.GetString("icheckBodyMean", resourceCulture);
            }
        }
        
        public static string id {
            get {
                return ResourceManager.GetString("id", resourceCulture);
            }
        }
        
        public static string image_plane {
            get {
                return ResourceManager.GetString("image_plane", resourceCulture);
            }
        }
        
        public static string ImagePlane {
            get {
                return ResourceManager.GetString("ImagePlane", resourceCulture);
            }
        }
        
        public static string imagePlane3D {
            get {
                return ResourceManager.GetString("imagePlane3D", resourceCulture);
            }
        }
        
        public static string ImagePlanes {
            get {
                return ResourceManager.GetString("ImagePlanes", resourceCulture);
            }
        }
        
        public static string img_bin_Llimit {
            get {
                return ResourceManager.GetString("img_bin_Llimit", resourceCulture);
            }
        }
        
        public static string img_bin_Ulimit {
            get {
                return ResourceManager.GetString("img_bin_Ulimit", resourceCulture);
            }
        }
        
        public static string ImgPla {
            get {
                return ResourceManager.GetString("ImgPla", resourceCulture);
            }
        }
        
        public static string iMvcValue {
            get {
                return ResourceManager.GetString("iMvcValue", resourceCulture);
            }
        }
        
        public static string inside_edge_1Bright {
            get {
                return ResourceManager.GetString("inside_edge_1Bright", resourceCulture);
            }
        }
        
        public static string inside_edge_1Dark {
            get {
                return ResourceManager.GetString("inside_edge_1Dark", resourceCulture);
            }
        }
        
        public static string inside_edge_2Bright {
            get {
                return ResourceManager.GetString("inside_edge_2Bright", resourceCulture);
            }
        }
        
        public static string inside_edge_2Dark {
            get {
                return ResourceManager.GetString("inside_edge_2Dark", resourceCulture);
            }
        }
        
        public static string inspect_billboard {
            get {
                return ResourceManager.GetString("inspect_billboard", resourceCulture);
            }
        }
        
        public static string inspect_coplan {
            get {
                return ResourceManager.GetString("inspect_coplan", resourceCulture);
            }
        }
        
        public static string inspect_custom {
            get {
                return ResourceManager.GetString("inspect_custom", resourceCulture);
            }
        }
        
        public static string inspect_damage {
            get {
                return ResourceManager.GetString("inspect_damage", resourceCulture);
            }
        }
        
        public static string inspect_flip {
            get {
                return ResourceManager.GetString("inspect_flip", resourceCulture);
            }
        }
        
        public static string inspect_foreign_object {
            get {
                return ResourceManager.GetString("inspect_foreign_object", resourceCulture);
            }
        }
        
        public static string inspect_joint {
            get {
                return ResourceManager.GetString("inspect_joint", resourceCulture);
            }
        }
        
        public static string inspect_location {
            get {
                return ResourceManager.GetString("inspect_location", resourceCulture);
            }
        }
    }
}
