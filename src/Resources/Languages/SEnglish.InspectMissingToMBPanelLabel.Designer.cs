namespace RalbeRex.Resources.Languages {
    public partial class SEnglish {
        
        public static string inspect_missing {
            get {
                return ResourceManager.GetString("inspect_missing", resourceCulture);
            }
        }
        
        public static string inspection_enabled {
            get {
                return ResourceManager.GetString("inspection_enabled", resourceCulture);
            }
        }
        
        public static string interpolateJointSwitch {
            get {
                return ResourceManager.GetString("interpolateJointSwitch", resourceCulture);
            }
        }
        
        public static string InvertGreyThreshold {
            get {
                return ResourceManager.GetString("InvertGreyThreshold", resourceCulture);
            }
        }
        
        public static string ipc_standard {
            get {
                return ResourceManager.GetString("ipc_standard", resourceCulture);
            }
        }
        
        public static string IsFullSearchArea {
            get {
                return ResourceManager.GetString("IsFullSearchArea", resourceCulture);
            }
        }
        
        public static string iWithinCustomRange {
            get {
                return ResourceManager.GetString("iWithinCustomRange", resourceCulture);
            }
        }
        
        public static string joint_classic_fill_pad {
            get {
                return ResourceManager.GetString("joint_classic_fill_pad", resourceCulture);
            }
        }
        
        public static string joint_classic_lock_joint {
            get {
                return ResourceManager.GetString("joint_classic_lock_joint", resourceCulture);
            }
        }
        
        public static string joint_classic_rotate_90 {
            get {
                return ResourceManager.GetString("joint_classic_rotate_90", resourceCulture);
            }
        }
        
        public static string joint_classic_size {
            get {
                return ResourceManager.GetString("joint_classic_size", resourceCulture);
            }
        }
        
        public static string joint_convexity {
            get {
                return ResourceManager.GetString("joint_convexity", resourceCulture);
            }
        }
        
        public static string joint_convexity_fraction {
            get {
                return ResourceManager.GetString("joint_convexity_fraction", resourceCulture);
            }
        }
        
        public static string joint_cov_thres {
            get {
                return ResourceManager.GetString("joint_cov_thres", resourceCulture);
            }
        }
        
        public static string joint_dewwet_thresh {
            get {
                return ResourceManager.GetString("joint_dewwet_thresh", resourceCulture);
            }
        }
        
        public static string joint_disable_red_drak_pc_s {
            get {
                return ResourceManager.GetString("joint_disable_red_drak_pc_s", resourceCulture);
            }
        }
        
        public static string joint_duck_foot_thresh {
            get {
                return ResourceManager.GetString("joint_duck_foot_thresh", resourceCulture);
            }
        }
        
        public static string joint_extra_size_s {
            get {
                return ResourceManager.GetString("joint_extra_size_s", resourceCulture);
            }
        }
        
        public static string joint_fill_pad_s {
            get {
                return ResourceManager.GetString("joint_fill_pad_s", resourceCulture);
            }
        }
        
        public static string joint_grey_thres {
            get {
                return ResourceManager.GetString("joint_grey_thres", resourceCulture);
            }
        }
        
        public static string joint_lock_joint_pos_s {
            get {
                return ResourceManager.GetString("joint_lock_joint_pos_s", resourceCulture);
            }
        }
        
        public static string joint_mode_3d_SC2D3DMicron {
            get {
                return ResourceManager.GetString("joint_mode_3d_SC2D3DMicron", resourceCulture);
            }
        }
        
        public static string joint_mode_3d_SC2D3DPercentage {
            get {
                return ResourceManager.GetString("joint_mode_3d_SC2D3DPercentage", resourceCulture);
            }
        }
        
        public static string joint_mode_3d_SPI {
            get {
                return ResourceManager.GetString("joint_mode_3d_SPI", resourceCulture);
            }
        }
        
        public static string joint_mode_3d_SV2D3D {
            get {
                return ResourceManager.GetString("joint_mode_3d_SV2D3D", resourceCulture);
            }
        }
        
        public static string joint_mode_classic {
            get {
                return ResourceManager.GetString("joint_mode_classic", resourceCulture);
            }
        }
        
        public static string joint_mode_insp3D {
            get {
                return ResourceManager.GetString("joint_mode_insp3D", resourceCulture);
            }
        }
        
        public static string joint_mode_inspBBox {
            get {
                return ResourceManager.GetString("joint_mode_inspBBox", resourceCulture);
            }
        }
        
        public static string joint_mode_inspBox {
            get {
                return ResourceManager.GetString("joint_mode_inspBox", resourceCulture);
            }
        }
        
        public static string joint_mode_inspDot {
            get {
                return ResourceManager.GetString("joint_mode_inspDot", resourceCulture);
            }
        }
        
        public static string joint_mode_mvc {
            get {
                return ResourceManager.GetString("joint_mode_mvc", resourceCulture);
            }
        }
        
        public static string joint_mode_s {
            get {
                return ResourceManager.GetString("joint_mode_s", resourceCulture);
            }
        }
        
        public static string joint_mode_saveImage {
            get {
                return ResourceManager.GetString("joint_mode_saveImage", resourceCulture);
            }
        }
        
        public static string joint_mode_self_learning {
            get {
                return ResourceManager.GetString("joint_mode_self_learning", resourceCulture);
            }
        }
        
        public static string joint_mode_simple {
            get {
                return ResourceManager.GetString("joint_mode_simple", resourceCulture);
            }
        }
        
        public static string joint_offset_setting {
            get {
                return ResourceManager.GetString("joint_offset_setting", resourceCulture);
            }
        }
        
        public static string joint_plane {
            get {
                return ResourceManager.GetString("joint_plane", resourceCulture);
            }
        }
        
        public static string joint_position {
            get {
                return ResourceManager.GetString("joint_position", resourceCulture);
            }
        }
        
        public static string joint_shift_thresh {
            get {
                return ResourceManager.GetString("joint_shift_thresh", resourceCulture);
            }
        }
        
        public static string joint_solder_len_thres {
            get {
                return ResourceManager.GetString("joint_solder_len_thres", resourceCulture);
            }
        }
        
        public static string joint_threshold {
            get {
                return ResourceManager.GetString("joint_threshold", resourceCulture);
            }
        }
        
        public static string joint_tips_coverage {
            get {
                return ResourceManager.GetString("joint_tips_coverage", resourceCulture);
            }
        }
        
        public static string joint_tips_solder_profile {
            get {
                return ResourceManager.GetString("joint_tips_solder_profile", resourceCulture);
            }
        }
        
        public static string joint_tweeze_switch {
            get {
                return ResourceManager.GetString("joint_tweeze_switch", resourceCulture);
            }
        }
        
        public static string JointGreyThreshold {
            get {
                return ResourceManager.GetString("JointGreyThreshold", resourceCulture);
            }
        }
        
        public static string jointHeightMicronThreshold {
            get {
                return ResourceManager.GetString("jointHeightMicronThreshold", resourceCulture);
            }
        }
        
        public static string JointLogic {
            get {
                return ResourceManager.GetString("JointLogic", resourceCulture);
            }
        }
        
        public static string jointThreshold {
            get {
                return ResourceManager.GetString("jointThreshold", resourceCulture);
            }
        }
        
        public static string jointtip_size {
            get {
                return ResourceManager.GetString("jointtip_size", resourceCulture);
            }
        }
        
        public static string jointTipsCoverageThreshold {
            get {
                return ResourceManager.GetString("jointTipsCoverageThreshold", resourceCulture);
            }
        }
        
        public static string jointTipsFollowLocator {
            get {
                return ResourceManager.GetString("jointTipsFollowLocator", resourceCulture);
            }
        }
        
        public static string jointTipsGreyThreshold {
            get {
                return ResourceManager.GetString("jointTipsGreyThreshold", resourceCulture);
            }
        }
        
        public static string jointTipsHeightThreshold {
            get {
                return ResourceManager.GetString("jointTipsHeightThreshold", resourceCulture);
            }
        }
        
        public static string jointTipsImagePlane {
            get {
                return ResourceManager.GetString("jointTipsImagePlane", resourceCulture);
            }
        }
        
        public static string jointTipsLength {
            get {
                return ResourceManager.GetString("jointTipsLength", resourceCulture);
            }
        }
        
        public static string jointTipsOffsetX {
            get {
                return ResourceManager.GetString("jointTipsOffsetX", resourceCulture);
            }
        }
        
        public static string jointTipsSwitch3D {
            get {
                return ResourceManager.GetString("jointTipsSwitch3D", resourceCulture);
            }
        }
        
        public static string jointTipsWidth {
            get {
                return ResourceManager.GetString("jointTipsWidth", resourceCulture);
            }
        }
        
        public static string lead_len {
            get {
                return ResourceManager.GetString("lead_len", resourceCulture);
            }
        }
        
        public static string lead_len_x {
            get {
                return ResourceManager.GetString("lead_len_x", resourceCulture);
            }
        }
        
        public static string lead_len_y {
            get {
                return ResourceManager.GetString("lead_len_y", resourceCulture);
            }
        }
        
        public static string lead_pitch {
            get {
                return ResourceManager.GetString("lead_pitch", resourceCulture);
            }
        }
        
        public static string lead_x_ofs {
            get {
                return ResourceManager.GetString("lead_x_ofs", resourceCulture);
            }
        }
        
        public static string lead_y_ofs {
            get {
                return ResourceManager.GetString("lead_y_ofs", resourceCulture);
            }
        }
        
        public static string leadHeight {
            get {
                return ResourceManager.GetString("leadHeight", resourceCulture);
            }
        }
        
        public static string leadTipLength {
            get {
                return ResourceManager.GetString("leadTipLength", resourceCulture);
            }
        }
        
        public static string lifted_lead_absolute {
            get {
                return ResourceManager.GetString("lifted_lead_absolute", resourceCulture);
            }
        }
        
        public static string lifted_lead_relative {
            get {
                return ResourceManager.GetString("lifted_lead_relative", resourceCulture);
            }
        }
        
        public static string location_center {
            get {
                return ResourceManager.GetString("location_center", resourceCulture);
            }
        }
        
        public static string location_custom {
            get {
                return ResourceManager.GetString("location_custom", resourceCulture);
            }
        }
        
        public static string location_custom_B2B_C2Box {
            get {
                return ResourceManager.GetString("location_custom_B2B_C2Box", resourceCulture);
            }
        }
        
        public static string location_custom_Cov_C1Box {
            get {
                return ResourceManager.GetString("location_custom_Cov_C1Box", resourceCulture);
            }
        }
        
        public static string location_custom_Cov_CBox {
            get {
                return ResourceManager.GetString("location_custom_Cov_CBox", resourceCulture);
            }
        }
        
        public static string location_terminal {
            get {
                return ResourceManager.GetString("location_terminal", resourceCulture);
            }
        }
        
        public static string locator_2D_binarize_range {
            get {
                return ResourceManager.GetString("locator_2D_binarize_range", resourceCulture);
            }
        }
        
        public static string locator_2D_color_contrast {
            get {
                return ResourceManager.GetString("locator_2D_color_contrast", resourceCulture);
            }
        }
        
        public static string locator_2D_display_transform {
            get {
                return ResourceManager.GetString("locator_2D_display_transform", resourceCulture);
            }
        }
        
        public static string locator_2d_imgplane_btype_A {
            get {
                return ResourceManager.GetString("locator_2d_imgplane_btype_A", resourceCulture);
            }
        }
        
        public static string locator_2d_imgplane_btype_B {
            get {
                return ResourceManager.GetString("locator_2d_imgplane_btype_B", resourceCulture);
            }
        }
        
        public static string locator_2D_parallax_correction {
            get {
                return ResourceManager.GetString("locator_2D_parallax_correction", resourceCulture);
            }
        }
        
        public static string locator_2D_rotate90_both {
            get {
                return ResourceManager.GetString("locator_2D_rotate90_both", resourceCulture);
            }
        }
        
        public static string locator_advoffset_horizontal {
            get {
                return ResourceManager.GetString("locator_advoffset_horizontal", resourceCulture);
            }
        }
        
        public static string locator_advoffset_vertical {
            get {
                return ResourceManager.GetString("locator_advoffset_vertical", resourceCulture);
            }
        }
        
        public static string locator_body_darker_than_leads_status {
            get {
                return ResourceManager.GetString("locator_body_darker_than_leads_status", resourceCulture);
            }
        }
        
        public static string locator_body_diameter {
            get {
                return ResourceManager.GetString("locator_body_diameter", resourceCulture);
            }
        }
        
        public static string locator_body_height {
            get {
                return ResourceManager.GetString("locator_body_height", resourceCulture);
            }
        }
        
        public static string locator_coor_channel {
            get {
                return ResourceManager.GetString("locator_coor_channel", resourceCulture);
            }
        }
        
        public static string locator_cut_back_paste {
            get {
                return ResourceManager.GetString("locator_cut_back_paste", resourceCulture);
            }
        }
        
        public static string locator_edge_pc {
            get {
                return ResourceManager.GetString("locator_edge_pc", resourceCulture);
            }
        }
        
        public static string locator_enable_option {
            get {
                return ResourceManager.GetString("locator_enable_option", resourceCulture);
            }
        }
        
        public static string locator_extra_reducer {
            get {
                return ResourceManager.GetString("locator_extra_reducer", resourceCulture);
            }
        }
        
        public static string locator_filter_points {
            get {
                return ResourceManager.GetString("locator_filter_points", resourceCulture);
            }
        }
        
        public static string locator_filter_pt_1 {
            get {
                return ResourceManager.GetString("locator_filter_pt_1", resourceCulture);
            }
        }
        
        public static string locator_filter_pt_2 {
            get {
                return ResourceManager.GetString("locator_filter_pt_2", resourceCulture);
            }
        }
        
        public static string locator_filter_pt_3 {
            get {
                return ResourceManager.GetString("locator_filter_pt_3", resourceCulture);
            }
        }
        
        public static string locator_filter_pt_4 {
            get {
                return ResourceManager.GetString("locator_filter_pt_4", resourceCulture);
            }
        }
        
        public static string locator_force_no_search {
            get {
                return ResourceManager.GetString("locator_force_no_search", resourceCulture);
            }
        }
        
        public static string locator_height_range {
            get {
                return ResourceManager.GetString("locator_height_range", resourceCulture);
            }
        }
        
        public static string locator_image_operator {
            get {
                return ResourceManager.GetString("locator_image_operator", resourceCulture);
            }
        }
        
        public static string locator_lateral_location {
            get {
                return ResourceManager.GetString("locator_lateral_location", resourceCulture);
            }
        }
        
        public static string locator_lead_tip_search {
            get {
                return ResourceManager.GetString("locator_lead_tip_search", resourceCulture);
            }
        }
        
        public static string locator_led {
            get {
                return ResourceManager.GetString("locator_led", resourceCulture);
            }
        }
        
        public static string locator_location_methods {
            get {
                return ResourceManager.GetString("locator_location_methods", resourceCulture);
            }
        }
        
        public static string locator_location_mode {
            get {
                return ResourceManager.GetString("locator_location_mode", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_box_bright_on_dark {
            get {
                return ResourceManager.GetString("locator_mode_2d_box_bright_on_dark", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_box_dark_on_bright {
            get {
                return ResourceManager.GetString("locator_mode_2d_box_dark_on_bright", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_bright_box_bright_on_dark {
            get {
                return ResourceManager.GetString("locator_mode_2d_bright_box_bright_on_dark", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_dark_box_dark_on_bright {
            get {
                return ResourceManager.GetString("locator_mode_2d_dark_box_dark_on_bright", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_edge_bright_on_dark {
            get {
                return ResourceManager.GetString("locator_mode_2d_edge_bright_on_dark", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_edge_dark_on_bright {
            get {
                return ResourceManager.GetString("locator_mode_2d_edge_dark_on_bright", resourceCulture);
            }
        }
        
        public static string locator_mode_2d_low_contrast_box {
            get {
                return ResourceManager.GetString("locator_mode_2d_low_contrast_box", resourceCulture);
            }
        }
        
        public static string locator_mode_3d_custom_h {
            get {
                return ResourceManager.GetString("locator_mode_3d_custom_h", resourceCulture);
            }
        }
        
        public static string locator_mode_3d_edge_locator {
            get {
                return ResourceManager.GetString("locator_mode_3d_edge_locator", resourceCulture);
            }
        }
        
        public static string locator_mode_3d_only_edge {
            get {
                return ResourceManager.GetString("locator_mode_3d_only_edge", resourceCulture);
            }
        }
        
        public static string locator_mode_boxFilter {
            get {
                return ResourceManager.GetString("locator_mode_boxFilter", resourceCulture);
            }
        }
        
        public static string locator_mode_corr {
            get {
                return ResourceManager.GetString("locator_mode_corr", resourceCulture);
            }
        }
        
        public static string locator_mode_DarkOnLight {
            get {
                return ResourceManager.GetString("locator_mode_DarkOnLight", resourceCulture);
            }
        }
        
        public static string locator_mode_edgeRuler {
            get {
                return ResourceManager.GetString("locator_mode_edgeRuler", resourceCulture);
            }
        }
        
        public static string locator_mode_flexLead {
            get {
                return ResourceManager.GetString("locator_mode_flexLead", resourceCulture);
            }
        }
        
        public static string locator_mode_LightOnDark {
            get {
                return ResourceManager.GetString("locator_mode_LightOnDark", resourceCulture);
            }
        }
        
        public static string locator_mode_parallFlexLead {
            get {
                return ResourceManager.GetString("locator_mode_parallFlexLead", resourceCulture);
            }
        }
        
        public static string locator_mode_vector {
            get {
                return ResourceManager.GetString("locator_mode_vector", resourceCulture);
            }
        }
        
        public static string locator_no_mid_leads_mode {
            get {
                return ResourceManager.GetString("locator_no_mid_leads_mode", resourceCulture);
            }
        }
        
        public static string locator_no_mid_leads_num {
            get {
                return ResourceManager.GetString("locator_no_mid_leads_num", resourceCulture);
            }
        }
        
        public static string locator_pad_filter {
            get {
                return ResourceManager.GetString("locator_pad_filter", resourceCulture);
            }
        }
        
        public static string locator_pad_filtering_status {
            get {
                return ResourceManager.GetString("locator_pad_filtering_status", resourceCulture);
            }
        }
        
        public static string locator_pin_locate_helper_status {
            get {
                return ResourceManager.GetString("locator_pin_locate_helper_status", resourceCulture);
            }
        }
        
        public static string locator_pin_num {
            get {
                return ResourceManager.GetString("locator_pin_num", resourceCulture);
            }
        }
        
        public static string locator_refine_location {
            get {
                return ResourceManager.GetString("locator_refine_location", resourceCulture);
            }
        }
        
        public static string locator_revert {
            get {
                return ResourceManager.GetString("locator_revert", resourceCulture);
            }
        }
        
        public static string locator_ruler_smoothing {
            get {
                return ResourceManager.GetString("locator_ruler_smoothing", resourceCulture);
            }
        }
        
        public static string locator_ruler_width_multiplier {
            get {
                return ResourceManager.GetString("locator_ruler_width_multiplier", resourceCulture);
            }
        }
        
        public static string locator_search_area_extra {
            get {
                return ResourceManager.GetString("locator_search_area_extra", resourceCulture);
            }
        }
        
        public static string locator_shape {
            get {
                return ResourceManager.GetString("locator_shape", resourceCulture);
            }
        }
        
        public static string locator_shoulder_height {
            get {
                return ResourceManager.GetString("locator_shoulder_height", resourceCulture);
            }
        }
        
        public static string locator_skew_status {
            get {
                return ResourceManager.GetString("locator_skew_status", resourceCulture);
            }
        }
        
        public static string locator_staggered_key {
            get {
                return ResourceManager.GetString("locator_staggered_key", resourceCulture);
            }
        }
        
        public static string locator_thr {
            get {
                return ResourceManager.GetString("locator_thr", resourceCulture);
            }
        }
        
        public static string locator_use_inside_edge {
            get {
                return ResourceManager.GetString("locator_use_inside_edge", resourceCulture);
            }
        }
        
        public static string locator_vertical_ofs {
            get {
                return ResourceManager.GetString("locator_vertical_ofs", resourceCulture);
            }
        }
        
        public static string locator2DEnabled {
            get {
                return ResourceManager.GetString("locator2DEnabled", resourceCulture);
            }
        }
        
        public static string locatorBoxDistance {
            get {
                return ResourceManager.GetString("locatorBoxDistance", resourceCulture);
            }
        }
        
        public static string locatorBoxEnable {
            get {
                return ResourceManager.GetString("locatorBoxEnable", resourceCulture);
            }
        }
        
        public static string locatorBoxSize {
            get {
                return ResourceManager.GetString("locatorBoxSize", resourceCulture);
            }
        }
        
        public static string LockBridgeLocation {
            get {
                return ResourceManager.GetString("LockBridgeLocation", resourceCulture);
            }
        }
        
        public static string LockJointPosition {
            get {
                return ResourceManager.GetString("LockJointPosition", resourceCulture);
            }
        }
        
        public static string LockRingerPosition {
            get {
                return ResourceManager.GetString("LockRingerPosition", resourceCulture);
            }
        }
        
        public static string m_3DPlane {
            get {
                return ResourceManager.GetString("m_3DPlane", resourceCulture);
            }
        }
        
        public static string m_absoluteDifference {
            get {
                return ResourceManager.GetString("m_absoluteDifference", resourceCulture);
            }
        }
        
        public static string m_AddBoxSizeMicrons {
            get {
                return ResourceManager.GetString("m_AddBoxSizeMicrons", resourceCulture);
            }
        }
        
        public static string m_adjustBridgeContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustBridgeContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustBridgeContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustBridgeContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustBridgeContrastMode {
            get {
                return ResourceManager.GetString("m_adjustBridgeContrastMode", resourceCulture);
            }
        }
        
        public static string m_adjustContrastImagePlane {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane", resourceCulture);
            }
        }
        
        public static string m_adjustContrastImagePlane_1 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane_1", resourceCulture);
            }
        }
        
        public static string m_adjustContrastImagePlane_2 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane_2", resourceCulture);
            }
        }
        
        public static string m_adjustContrastImagePlane2 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane2", resourceCulture);
            }
        }
        
        public static string m_adjustContrastImagePlane2_1 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane2_1", resourceCulture);
            }
        }
        
        public static string m_adjustContrastImagePlane2_2 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane2_2", resourceCulture);
            }
        }
        
        public static string m_adjustContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustContrastMaxTH2 {
            get {
                return ResourceManager.GetString("m_adjustContrastMaxTH2", resourceCulture);
            }
        }
        
        public static string m_adjustContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustContrastMinTH2 {
            get {
                return ResourceManager.GetString("m_adjustContrastMinTH2", resourceCulture);
            }
        }
        
        public static string m_adjustContrastMode {
            get {
                return ResourceManager.GetString("m_adjustContrastMode", resourceCulture);
            }
        }
        
        public static string m_adjustContrastMode2 {
            get {
                return ResourceManager.GetString("m_adjustContrastMode2", resourceCulture);
            }
        }
        
        public static string m_adjustExcessContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustExcessContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustExcessContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustExcessContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustExcessContrastMode {
            get {
                return ResourceManager.GetString("m_adjustExcessContrastMode", resourceCulture);
            }
        }
        
        public static string m_adjustHeightMaxTH {
            get {
                return ResourceManager.GetString("m_adjustHeightMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustHeightMaxTH2 {
            get {
                return ResourceManager.GetString("m_adjustHeightMaxTH2", resourceCulture);
            }
        }
        
        public static string m_adjustHeightMinTH {
            get {
                return ResourceManager.GetString("m_adjustHeightMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustHeightMinTH2 {
            get {
                return ResourceManager.GetString("m_adjustHeightMinTH2", resourceCulture);
            }
        }
        
        public static string m_adjustHeightMode {
            get {
                return ResourceManager.GetString("m_adjustHeightMode", resourceCulture);
            }
        }
        
        public static string m_adjustHeightMode2 {
            get {
                return ResourceManager.GetString("m_adjustHeightMode2", resourceCulture);
            }
        }
        
        public static string m_adjustHoleContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustHoleContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustHoleContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustHoleContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustHoleContrastMode {
            get {
                return ResourceManager.GetString("m_adjustHoleContrastMode", resourceCulture);
            }
        }
        
        public static string m_adjustLocatorContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustLocatorContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustLocatorContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustLocatorContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustLocatorContrastMode {
            get {
                return ResourceManager.GetString("m_adjustLocatorContrastMode", resourceCulture);
            }
        }
        
        public static string m_adjustMaxHeightReverse {
            get {
                return ResourceManager.GetString("m_adjustMaxHeightReverse", resourceCulture);
            }
        }
        
        public static string m_adjustMaxHeightReverse2 {
            get {
                return ResourceManager.GetString("m_adjustMaxHeightReverse2", resourceCulture);
            }
        }
        
        public static string m_adjustOuterContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustOuterContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustOuterContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustOuterContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustOuterContrastMode {
            get {
                return ResourceManager.GetString("m_adjustOuterContrastMode", resourceCulture);
            }
        }
        
        public static string m_adjustPinContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustPinContrastMaxTH", resourceCulture);
            }
        }
        
        public static string m_adjustPinContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustPinContrastMinTH", resourceCulture);
            }
        }
        
        public static string m_adjustPinContrastMode {
            get {
                return ResourceManager.GetString("m_adjustPinContrastMode", resourceCulture);
            }
        }
        
        public static string m_algoType {
            get {
                return ResourceManager.GetString("m_algoType", resourceCulture);
            }
        }
        
        public static string m_Allow180Rotation {
            get {
                return ResourceManager.GetString("m_Allow180Rotation", resourceCulture);
            }
        }
        
        public static string m_AngleMaxCheckError {
            get {
                return ResourceManager.GetString("m_AngleMaxCheckError", resourceCulture);
            }
        }
        
        public static string m_AngleMinCheckError {
            get {
                return ResourceManager.GetString("m_AngleMinCheckError", resourceCulture);
            }
        }
        
        public static string m_area3DBoxX1 {
            get {
                return ResourceManager.GetString("m_area3DBoxX1", resourceCulture);
            }
        }
        
        public static string m_area3DBoxX2 {
            get {
                return ResourceManager.GetString("m_area3DBoxX2", resourceCulture);
            }
        }
        
        public static string m_area3DBoxX3 {
            get {
                return ResourceManager.GetString("m_area3DBoxX3", resourceCulture);
            }
        }
        
        public static string m_area3DBoxX4 {
            get {
                return ResourceManager.GetString("m_area3DBoxX4", resourceCulture);
            }
        }
        
        public static string m_area3DBoxY1 {
            get {
                return ResourceManager.GetString("m_area3DBoxY1", resourceCulture);
            }
        }
        
        public static string m_area3DBoxY2 {
            get {
                return ResourceManager.GetString("m_area3DBoxY2", resourceCulture);
            }
        }
        
        public static string m_area3DBoxY3 {
            get {
                return ResourceManager.GetString("m_area3DBoxY3", resourceCulture);
            }
        }
        
        public static string m_area3DBoxY4 {
            get {
                return ResourceManager.GetString("m_area3DBoxY4", resourceCulture);
            }
        }
        
        public static string m_areaX {
            get {
                return ResourceManager.GetString("m_areaX", resourceCulture);
            }
        }
        
        public static string m_areaX0 {
            get {
                return ResourceManager.GetString("m_areaX0", resourceCulture);
            }
        }
        
        public static string m_areaX1 {
            get {
                return ResourceManager.GetString("m_areaX1", resourceCulture);
            }
        }
        
        public static string m_areaX2 {
            get {
                return ResourceManager.GetString("m_areaX2", resourceCulture);
            }
        }
        
        public static string m_areaX3 {
            get {
                return ResourceManager.GetString("m_areaX3", resourceCulture);
            }
        }
        
        public static string m_areaX4 {
            get {
                return ResourceManager.GetString("m_areaX4", resourceCulture);
            }
        }
        
        public static string m_areaY {
            get {
                return ResourceManager.GetString("m_areaY", resourceCulture);
            }
        }
        
        public static string m_areaY0 {
            get {
                return ResourceManager.GetString("m_areaY0", resourceCulture);
            }
        }
        
        public static string m_areaY1 {
            get {
                return ResourceManager.GetString("m_areaY1", resourceCulture);
            }
        }
        
        public static string m_areaY2 {
            get {
                return ResourceManager.GetString("m_areaY2", resourceCulture);
            }
        }
        
        public static string m_areaY3 {
            get {
                return ResourceManager.GetString("m_areaY3", resourceCulture);
            }
        }
        
        public static string m_areaY4 {
            get {
                return ResourceManager.GetString("m_areaY4", resourceCulture);
            }
        }
        
        public static string m_bApplyWarpageCompensation {
            get {
                return ResourceManager.GetString("m_bApplyWarpageCompensation", resourceCulture);
            }
        }
        
        public static string m_belowHeightThreshold {
            get {
                return ResourceManager.GetString("m_belowHeightThreshold", resourceCulture);
            }
        }
        
        public static string m_bFilterUnprintableCharacters {
            get {
                return ResourceManager.GetString("m_bFilterUnprintableCharacters", resourceCulture);
            }
        }
        
        public static string m_biDirection {
            get {
                return ResourceManager.GetString("m_biDirection", resourceCulture);
            }
        }
        
        public static string m_biDirection2 {
            get {
                return ResourceManager.GetString("m_biDirection2", resourceCulture);
            }
        }
        
        public static string m_bIgnoreFailures {
            get {
                return ResourceManager.GetString("m_bIgnoreFailures", resourceCulture);
            }
        }
        
        public static string m_bLockBoxes {
            get {
                return ResourceManager.GetString("m_bLockBoxes", resourceCulture);
            }
        }
        
        public static string m_BodySizeMicrons {
            get {
                return ResourceManager.GetString("m_BodySizeMicrons", resourceCulture);
            }
        }
        
        public static string m_box0shapeType {
            get {
                return ResourceManager.GetString("m_box0shapeType", resourceCulture);
            }
        }
        
        public static string m_box1shapeType {
            get {
                return ResourceManager.GetString("m_box1shapeType", resourceCulture);
            }
        }
        
        public static string m_bPanelLabel {
            get {
                return ResourceManager.GetString("m_bPanelLabel", resourceCulture);
            }
        }
    }
}
