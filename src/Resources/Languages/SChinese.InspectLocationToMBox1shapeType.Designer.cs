namespace RalbeRex.Resources.Languages {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class SChinese {
        
        /// <summary>
        ///   找不到类似 诊断检测 的本地化字符串。
        /// </summary>
        public static string inspect_location {
            get {
                return ResourceManager.GetString("inspect_location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 没有结构 的本地化字符串。
        /// </summary>
        public static string inspect_missing {
            get {
                return ResourceManager.GetString("inspect_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 诊断 的本地化字符串。
        /// </summary>
        public static string inspection_enabled {
            get {
                return ResourceManager.GetString("inspection_enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 开关插值 的本地化字符串。
        /// </summary>
        public static string interpolateJointSwitch {
            get {
                return ResourceManager.GetString("interpolateJointSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 比较灰阶 的本地化字符串。
        /// </summary>
        public static string InvertGreyThreshold {
            get {
                return ResourceManager.GetString("InvertGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 IPC-610 标准缺陷 的本地化字符串。
        /// </summary>
        public static string ipc_standard {
            get {
                return ResourceManager.GetString("ipc_standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 PC 是全搜索 = 否 的本地化字符串。
        /// </summary>
        public static string IsFullSearchArea {
            get {
                return ResourceManager.GetString("IsFullSearchArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 PC 是范围内的 = 是 的本地化字符串。
        /// </summary>
        public static string iWithinCustomRange {
            get {
                return ResourceManager.GetString("iWithinCustomRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊盘填充 的本地化字符串。
        /// </summary>
        public static string joint_classic_fill_pad {
            get {
                return ResourceManager.GetString("joint_classic_fill_pad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 锁键位置 的本地化字符串。
        /// </summary>
        public static string joint_classic_lock_joint {
            get {
                return ResourceManager.GetString("joint_classic_lock_joint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 旋转 90 的本地化字符串。
        /// </summary>
        public static string joint_classic_rotate_90 {
            get {
                return ResourceManager.GetString("joint_classic_rotate_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 尺寸 的本地化字符串。
        /// </summary>
        public static string joint_classic_size {
            get {
                return ResourceManager.GetString("joint_classic_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 凸出 的本地化字符串。
        /// </summary>
        public static string joint_convexity {
            get {
                return ResourceManager.GetString("joint_convexity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 最小百分比 的本地化字符串。
        /// </summary>
        public static string joint_convexity_fraction {
            get {
                return ResourceManager.GetString("joint_convexity_fraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 最大覆盖 的本地化字符串。
        /// </summary>
        public static string joint_cov_thres {
            get {
                return ResourceManager.GetString("joint_cov_thres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 半润湿阈值 的本地化字符串。
        /// </summary>
        public static string joint_dewwet_thresh {
            get {
                return ResourceManager.GetString("joint_dewwet_thresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 禁用红暗区域打分 的本地化字符串。
        /// </summary>
        public static string joint_disable_red_drak_pc_s {
            get {
                return ResourceManager.GetString("joint_disable_red_drak_pc_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Duck Foot 让步 的本地化字符串。
        /// </summary>
        public static string joint_duck_foot_thresh {
            get {
                return ResourceManager.GetString("joint_duck_foot_thresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 额外的尺寸 的本地化字符串。
        /// </summary>
        public static string joint_extra_size_s {
            get {
                return ResourceManager.GetString("joint_extra_size_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 接合焊盘填充 的本地化字符串。
        /// </summary>
        public static string joint_fill_pad_s {
            get {
                return ResourceManager.GetString("joint_fill_pad_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 最小渲染 的本地化字符串。
        /// </summary>
        public static string joint_grey_thres {
            get {
                return ResourceManager.GetString("joint_grey_thres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 锁接头位置 的本地化字符串。
        /// </summary>
        public static string joint_lock_joint_pos_s {
            get {
                return ResourceManager.GetString("joint_lock_joint_pos_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2.5D 锡陷 SC2-D3d微米 的本地化字符串。
        /// </summary>
        public static string joint_mode_3d_SC2D3DMicron {
            get {
                return ResourceManager.GetString("joint_mode_3d_SC2D3DMicron", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2.5D 锡厚度 百分比 的本地化字符串。
        /// </summary>
        public static string joint_mode_3d_SC2D3DPercentage {
            get {
                return ResourceManager.GetString("joint_mode_3d_SC2D3DPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2.5D 锡膏量 的本地化字符串。
        /// </summary>
        public static string joint_mode_3d_SPI {
            get {
                return ResourceManager.GetString("joint_mode_3d_SPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊锡体积 的本地化字符串。
        /// </summary>
        public static string joint_mode_3d_SV2D3D {
            get {
                return ResourceManager.GetString("joint_mode_3d_SV2D3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 经典焊点 的本地化字符串。
        /// </summary>
        public static string joint_mode_classic {
            get {
                return ResourceManager.GetString("joint_mode_classic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 3D 表面图像 的本地化字符串。
        /// </summary>
        public static string joint_mode_insp3D {
            get {
                return ResourceManager.GetString("joint_mode_insp3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 边界框 的本地化字符串。
        /// </summary>
        public static string joint_mode_inspBBox {
            get {
                return ResourceManager.GetString("joint_mode_inspBBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 长方体 的本地化字符串。
        /// </summary>
        public static string joint_mode_inspBox {
            get {
                return ResourceManager.GetString("joint_mode_inspBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 水滴形 的本地化字符串。
        /// </summary>
        public static string joint_mode_inspDot {
            get {
                return ResourceManager.GetString("joint_mode_inspDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 多视图相关性 的本地化字符串。
        /// </summary>
        public static string joint_mode_mvc {
            get {
                return ResourceManager.GetString("joint_mode_mvc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 防损失的 的本地化字符串。
        /// </summary>
        public static string joint_mode_s {
            get {
                return ResourceManager.GetString("joint_mode_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 保存图像 的本地化字符串。
        /// </summary>
        public static string joint_mode_saveImage {
            get {
                return ResourceManager.GetString("joint_mode_saveImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 自学习 的本地化字符串。
        /// </summary>
        public static string joint_mode_self_learning {
            get {
                return ResourceManager.GetString("joint_mode_self_learning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 简单 的本地化字符串。
        /// </summary>
        public static string joint_mode_simple {
            get {
                return ResourceManager.GetString("joint_mode_simple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊接接头偏移 的本地化字符串。
        /// </summary>
        public static string joint_offset_setting {
            get {
                return ResourceManager.GetString("joint_offset_setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 关节平面 的本地化字符串。
        /// </summary>
        public static string joint_plane {
            get {
                return ResourceManager.GetString("joint_plane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 接关节验证 的本地化字符串。
        /// </summary>
        public static string joint_position {
            get {
                return ResourceManager.GetString("joint_position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 岸滑阈值 的本地化字符串。
        /// </summary>
        public static string joint_shift_thresh {
            get {
                return ResourceManager.GetString("joint_shift_thresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊锡长度阈值 的本地化字符串。
        /// </summary>
        public static string joint_solder_len_thres {
            get {
                return ResourceManager.GetString("joint_solder_len_thres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊接阈值 的本地化字符串。
        /// </summary>
        public static string joint_threshold {
            get {
                return ResourceManager.GetString("joint_threshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 尖端覆盖范围 的本地化字符串。
        /// </summary>
        public static string joint_tips_coverage {
            get {
                return ResourceManager.GetString("joint_tips_coverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 SQ磨平图像 的本地化字符串。
        /// </summary>
        public static string joint_tips_solder_profile {
            get {
                return ResourceManager.GetString("joint_tips_solder_profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 移开开关 的本地化字符串。
        /// </summary>
        public static string joint_tweeze_switch {
            get {
                return ResourceManager.GetString("joint_tweeze_switch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊点灰阶 的本地化字符串。
        /// </summary>
        public static string JointGreyThreshold {
            get {
                return ResourceManager.GetString("JointGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 结点高度微米阈值 的本地化字符串。
        /// </summary>
        public static string jointHeightMicronThreshold {
            get {
                return ResourceManager.GetString("jointHeightMicronThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊接接合逻辑 的本地化字符串。
        /// </summary>
        public static string JointLogic {
            get {
                return ResourceManager.GetString("JointLogic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊接接合阈值 的本地化字符串。
        /// </summary>
        public static string jointThreshold {
            get {
                return ResourceManager.GetString("jointThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊接接合 - 大小 的本地化字符串。
        /// </summary>
        public static string jointtip_size {
            get {
                return ResourceManager.GetString("jointtip_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 尖端覆盖阈值 的本地化字符串。
        /// </summary>
        public static string jointTipsCoverageThreshold {
            get {
                return ResourceManager.GetString("jointTipsCoverageThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 联合提示跟随导轨 的本地化字符串。
        /// </summary>
        public static string jointTipsFollowLocator {
            get {
                return ResourceManager.GetString("jointTipsFollowLocator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 联合发信阈值 的本地化字符串。
        /// </summary>
        public static string jointTipsGreyThreshold {
            get {
                return ResourceManager.GetString("jointTipsGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 联合小费高度阈值 的本地化字符串。
        /// </summary>
        public static string jointTipsHeightThreshold {
            get {
                return ResourceManager.GetString("jointTipsHeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 联合发信图像平面 的本地化字符串。
        /// </summary>
        public static string jointTipsImagePlane {
            get {
                return ResourceManager.GetString("jointTipsImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 “接合信号”长度 的本地化字符串。
        /// </summary>
        public static string jointTipsLength {
            get {
                return ResourceManager.GetString("jointTipsLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 联合发信偏移量 X 的本地化字符串。
        /// </summary>
        public static string jointTipsOffsetX {
            get {
                return ResourceManager.GetString("jointTipsOffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 联合发信开关 3D 的本地化字符串。
        /// </summary>
        public static string jointTipsSwitch3D {
            get {
                return ResourceManager.GetString("jointTipsSwitch3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 关节提示宽度 的本地化字符串。
        /// </summary>
        public static string jointTipsWidth {
            get {
                return ResourceManager.GetString("jointTipsWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 边长 的本地化字符串。
        /// </summary>
        public static string lead_len {
            get {
                return ResourceManager.GetString("lead_len", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 L 左边 的本地化字符串。
        /// </summary>
        public static string lead_len_x {
            get {
                return ResourceManager.GetString("lead_len_x", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 L 右边 的本地化字符串。
        /// </summary>
        public static string lead_len_y {
            get {
                return ResourceManager.GetString("lead_len_y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 间距 的本地化字符串。
        /// </summary>
        public static string lead_pitch {
            get {
                return ResourceManager.GetString("lead_pitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 单极横向偏移 的本地化字符串。
        /// </summary>
        public static string lead_x_ofs {
            get {
                return ResourceManager.GetString("lead_x_ofs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 引线垂直偏移 的本地化字符串。
        /// </summary>
        public static string lead_y_ofs {
            get {
                return ResourceManager.GetString("lead_y_ofs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 铅高 的本地化字符串。
        /// </summary>
        public static string leadHeight {
            get {
                return ResourceManager.GetString("leadHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 引线长度 的本地化字符串。
        /// </summary>
        public static string leadTipLength {
            get {
                return ResourceManager.GetString("leadTipLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 绝对 的本地化字符串。
        /// </summary>
        public static string lifted_lead_absolute {
            get {
                return ResourceManager.GetString("lifted_lead_absolute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 相对引线位置 的本地化字符串。
        /// </summary>
        public static string lifted_lead_relative {
            get {
                return ResourceManager.GetString("lifted_lead_relative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 物体框中心 的本地化字符串。
        /// </summary>
        public static string location_center {
            get {
                return ResourceManager.GetString("location_center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 自定义轮廓 的本地化字符串。
        /// </summary>
        public static string location_custom {
            get {
                return ResourceManager.GetString("location_custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 自定义轮廓:b2b / C2盒源 的本地化字符串。
        /// </summary>
        public static string location_custom_B2B_C2Box {
            get {
                return ResourceManager.GetString("location_custom_B2B_C2Box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 定制线:覆盖范围C1盒子 的本地化字符串。
        /// </summary>
        public static string location_custom_Cov_C1Box {
            get {
                return ResourceManager.GetString("location_custom_Cov_C1Box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 自定义轮廓:C盒范围 的本地化字符串。
        /// </summary>
        public static string location_custom_Cov_CBox {
            get {
                return ResourceManager.GetString("location_custom_Cov_CBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 合身末端 的本地化字符串。
        /// </summary>
        public static string location_terminal {
            get {
                return ResourceManager.GetString("location_terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 二维灰色调阈值 的本地化字符串。
        /// </summary>
        public static string locator_2D_binarize_range {
            get {
                return ResourceManager.GetString("locator_2D_binarize_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 增强影像对比 的本地化字符串。
        /// </summary>
        public static string locator_2D_color_contrast {
            get {
                return ResourceManager.GetString("locator_2D_color_contrast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2DI平面进行转置 的本地化字符串。
        /// </summary>
        public static string locator_2D_display_transform {
            get {
                return ResourceManager.GetString("locator_2D_display_transform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 A型 的本地化字符串。
        /// </summary>
        public static string locator_2d_imgplane_btype_A {
            get {
                return ResourceManager.GetString("locator_2d_imgplane_btype_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 B型 的本地化字符串。
        /// </summary>
        public static string locator_2d_imgplane_btype_B {
            get {
                return ResourceManager.GetString("locator_2d_imgplane_btype_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D色差校正 的本地化字符串。
        /// </summary>
        public static string locator_2D_parallax_correction {
            get {
                return ResourceManager.GetString("locator_2D_parallax_correction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 用于 2D和3D的90度旋转 的本地化字符串。
        /// </summary>
        public static string locator_2D_rotate90_both {
            get {
                return ResourceManager.GetString("locator_2D_rotate90_both", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 圆度值 的本地化字符串。
        /// </summary>
        public static string locator_advoffset_horizontal {
            get {
                return ResourceManager.GetString("locator_advoffset_horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 线状度 的本地化字符串。
        /// </summary>
        public static string locator_advoffset_vertical {
            get {
                return ResourceManager.GetString("locator_advoffset_vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 身体比引力更暗 的本地化字符串。
        /// </summary>
        public static string locator_body_darker_than_leads_status {
            get {
                return ResourceManager.GetString("locator_body_darker_than_leads_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 身体直径 的本地化字符串。
        /// </summary>
        public static string locator_body_diameter {
            get {
                return ResourceManager.GetString("locator_body_diameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 身体高度 的本地化字符串。
        /// </summary>
        public static string locator_body_height {
            get {
                return ResourceManager.GetString("locator_body_height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 本体注册信道 的本地化字符串。
        /// </summary>
        public static string locator_coor_channel {
            get {
                return ResourceManager.GetString("locator_coor_channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 切回姿势 的本地化字符串。
        /// </summary>
        public static string locator_cut_back_paste {
            get {
                return ResourceManager.GetString("locator_cut_back_paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 边缘PC 的本地化字符串。
        /// </summary>
        public static string locator_edge_pc {
            get {
                return ResourceManager.GetString("locator_edge_pc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 启用选项 的本地化字符串。
        /// </summary>
        public static string locator_enable_option {
            get {
                return ResourceManager.GetString("locator_enable_option", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 增加隔膜尺寸 的本地化字符串。
        /// </summary>
        public static string locator_extra_reducer {
            get {
                return ResourceManager.GetString("locator_extra_reducer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 程序报告使用一点提供精确定位 的本地化字符串。
        /// </summary>
        public static string locator_filter_points {
            get {
                return ResourceManager.GetString("locator_filter_points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 过滤点1：X1，y1 的本地化字符串。
        /// </summary>
        public static string locator_filter_pt_1 {
            get {
                return ResourceManager.GetString("locator_filter_pt_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 过滤点2：X2，y2的 的本地化字符串。
        /// </summary>
        public static string locator_filter_pt_2 {
            get {
                return ResourceManager.GetString("locator_filter_pt_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 过滤点3：X3，y3 的本地化字符串。
        /// </summary>
        public static string locator_filter_pt_3 {
            get {
                return ResourceManager.GetString("locator_filter_pt_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 过滤点4：X4，y4 的本地化字符串。
        /// </summary>
        public static string locator_filter_pt_4 {
            get {
                return ResourceManager.GetString("locator_filter_pt_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 强制不搜索 的本地化字符串。
        /// </summary>
        public static string locator_force_no_search {
            get {
                return ResourceManager.GetString("locator_force_no_search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 高度范围 的本地化字符串。
        /// </summary>
        public static string locator_height_range {
            get {
                return ResourceManager.GetString("locator_height_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 图像运算符 的本地化字符串。
        /// </summary>
        public static string locator_image_operator {
            get {
                return ResourceManager.GetString("locator_image_operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 横向位置 的本地化字符串。
        /// </summary>
        public static string locator_lateral_location {
            get {
                return ResourceManager.GetString("locator_lateral_location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 铅半边查找 的本地化字符串。
        /// </summary>
        public static string locator_lead_tip_search {
            get {
                return ResourceManager.GetString("locator_lead_tip_search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 铅丝形状 的本地化字符串。
        /// </summary>
        public static string locator_led {
            get {
                return ResourceManager.GetString("locator_led", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 定位方向 的本地化字符串。
        /// </summary>
        public static string locator_location_methods {
            get {
                return ResourceManager.GetString("locator_location_methods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 位置模式 的本地化字符串。
        /// </summary>
        public static string locator_location_mode {
            get {
                return ResourceManager.GetString("locator_location_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2Dbox边缘:Bright-on-Dark 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_box_bright_on_dark {
            get {
                return ResourceManager.GetString("locator_mode_2d_box_bright_on_dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D盒子边缘：暗对明亮 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_box_dark_on_bright {
            get {
                return ResourceManager.GetString("locator_mode_2d_box_dark_on_bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D明亮框: â€Ž明亮反对黑暗 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_bright_box_bright_on_dark {
            get {
                return ResourceManager.GetString("locator_mode_2d_bright_box_bright_on_dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D黑暗箱:黑暗对光明 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_dark_box_dark_on_bright {
            get {
                return ResourceManager.GetString("locator_mode_2d_dark_box_dark_on_bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2d边缘:Bright-on-Dark 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_edge_bright_on_dark {
            get {
                return ResourceManager.GetString("locator_mode_2d_edge_bright_on_dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D边缘:暗对光明 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_edge_dark_on_bright {
            get {
                return ResourceManager.GetString("locator_mode_2d_edge_dark_on_bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D低对比度盒 的本地化字符串。
        /// </summary>
        public static string locator_mode_2d_low_contrast_box {
            get {
                return ResourceManager.GetString("locator_mode_2d_low_contrast_box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 3D特定的高度 的本地化字符串。
        /// </summary>
        public static string locator_mode_3d_custom_h {
            get {
                return ResourceManager.GetString("locator_mode_3d_custom_h", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 3D-“边缘”的定位器 的本地化字符串。
        /// </summary>
        public static string locator_mode_3d_edge_locator {
            get {
                return ResourceManager.GetString("locator_mode_3d_edge_locator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 3D仅边缘 的本地化字符串。
        /// </summary>
        public static string locator_mode_3d_only_edge {
            get {
                return ResourceManager.GetString("locator_mode_3d_only_edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 合身盒 的本地化字符串。
        /// </summary>
        public static string locator_mode_boxFilter {
            get {
                return ResourceManager.GetString("locator_mode_boxFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 跨相关“—”的格式化 的本地化字符串。
        /// </summary>
        public static string locator_mode_corr {
            get {
                return ResourceManager.GetString("locator_mode_corr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 黑色背景 的本地化字符串。
        /// </summary>
        public static string locator_mode_DarkOnLight {
            get {
                return ResourceManager.GetString("locator_mode_DarkOnLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Flex Ruler 的本地化字符串。
        /// </summary>
        public static string locator_mode_edgeRuler {
            get {
                return ResourceManager.GetString("locator_mode_edgeRuler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 柔性铅 的本地化字符串。
        /// </summary>
        public static string locator_mode_flexLead {
            get {
                return ResourceManager.GetString("locator_mode_flexLead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 明亮的背景 的本地化字符串。
        /// </summary>
        public static string locator_mode_LightOnDark {
            get {
                return ResourceManager.GetString("locator_mode_LightOnDark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Parallel Flex Led 的本地化字符串。
        /// </summary>
        public static string locator_mode_parallFlexLead {
            get {
                return ResourceManager.GetString("locator_mode_parallFlexLead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 矢量 的本地化字符串。
        /// </summary>
        public static string locator_mode_vector {
            get {
                return ResourceManager.GetString("locator_mode_vector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 禁用中间引线 的本地化字符串。
        /// </summary>
        public static string locator_no_mid_leads_mode {
            get {
                return ResourceManager.GetString("locator_no_mid_leads_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 禁用镜铅个数 的本地化字符串。
        /// </summary>
        public static string locator_no_mid_leads_num {
            get {
                return ResourceManager.GetString("locator_no_mid_leads_num", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊盘过滤柱 的本地化字符串。
        /// </summary>
        public static string locator_pad_filter {
            get {
                return ResourceManager.GetString("locator_pad_filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 焊盘过滤状态 的本地化字符串。
        /// </summary>
        public static string locator_pad_filtering_status {
            get {
                return ResourceManager.GetString("locator_pad_filtering_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 定位引脚辅助器状态 的本地化字符串。
        /// </summary>
        public static string locator_pin_locate_helper_status {
            get {
                return ResourceManager.GetString("locator_pin_locate_helper_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 引脚数 的本地化字符串。
        /// </summary>
        public static string locator_pin_num {
            get {
                return ResourceManager.GetString("locator_pin_num", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 细化定位 的本地化字符串。
        /// </summary>
        public static string locator_refine_location {
            get {
                return ResourceManager.GetString("locator_refine_location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 恢复 的本地化字符串。
        /// </summary>
        public static string locator_revert {
            get {
                return ResourceManager.GetString("locator_revert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 尺子平滑 的本地化字符串。
        /// </summary>
        public static string locator_ruler_smoothing {
            get {
                return ResourceManager.GetString("locator_ruler_smoothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 尺子宽度 - 倍增 的本地化字符串。
        /// </summary>
        public static string locator_ruler_width_multiplier {
            get {
                return ResourceManager.GetString("locator_ruler_width_multiplier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 额外的搜索区域 的本地化字符串。
        /// </summary>
        public static string locator_search_area_extra {
            get {
                return ResourceManager.GetString("locator_search_area_extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 形状 的本地化字符串。
        /// </summary>
        public static string locator_shape {
            get {
                return ResourceManager.GetString("locator_shape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 肩高 的本地化字符串。
        /// </summary>
        public static string locator_shoulder_height {
            get {
                return ResourceManager.GetString("locator_shoulder_height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 歪斜的状态 的本地化字符串。
        /// </summary>
        public static string locator_skew_status {
            get {
                return ResourceManager.GetString("locator_skew_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 交错的钥匙 的本地化字符串。
        /// </summary>
        public static string locator_staggered_key {
            get {
                return ResourceManager.GetString("locator_staggered_key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 毫伏 的本地化字符串。
        /// </summary>
        public static string locator_thr {
            get {
                return ResourceManager.GetString("locator_thr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 使用内部边缘 的本地化字符串。
        /// </summary>
        public static string locator_use_inside_edge {
            get {
                return ResourceManager.GetString("locator_use_inside_edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 垂直偏移 的本地化字符串。
        /// </summary>
        public static string locator_vertical_ofs {
            get {
                return ResourceManager.GetString("locator_vertical_ofs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 2D定位 的本地化字符串。
        /// </summary>
        public static string locator2DEnabled {
            get {
                return ResourceManager.GetString("locator2DEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 盒子距离 的本地化字符串。
        /// </summary>
        public static string locatorBoxDistance {
            get {
                return ResourceManager.GetString("locatorBoxDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Locator Box 启用 的本地化字符串。
        /// </summary>
        public static string locatorBoxEnable {
            get {
                return ResourceManager.GetString("locatorBoxEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Locator Box 大小 的本地化字符串。
        /// </summary>
        public static string locatorBoxSize {
            get {
                return ResourceManager.GetString("locatorBoxSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 锁定BGA凸点位置 的本地化字符串。
        /// </summary>
        public static string LockBridgeLocation {
            get {
                return ResourceManager.GetString("LockBridgeLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 锁定焊点位置 的本地化字符串。
        /// </summary>
        public static string LockJointPosition {
            get {
                return ResourceManager.GetString("LockJointPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 锁键环位置 的本地化字符串。
        /// </summary>
        public static string LockRingerPosition {
            get {
                return ResourceManager.GetString("LockRingerPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 3D计划 的本地化字符串。
        /// </summary>
        public static string m_3DPlane {
            get {
                return ResourceManager.GetString("m_3DPlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 绝对差 的本地化字符串。
        /// </summary>
        public static string m_absoluteDifference {
            get {
                return ResourceManager.GetString("m_absoluteDifference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 添加基板框大小 的本地化字符串。
        /// </summary>
        public static string m_AddBoxSizeMicrons {
            get {
                return ResourceManager.GetString("m_AddBoxSizeMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 最大建议阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustBridgeContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustBridgeContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 最小的建议阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustBridgeContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustBridgeContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整桥梁对比 的本地化字符串。
        /// </summary>
        public static string m_adjustBridgeContrastMode {
            get {
                return ResourceManager.GetString("m_adjustBridgeContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整调整对比度 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastImagePlane {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整锡对比 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastImagePlane_1 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整空对比 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastImagePlane_2 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 对比度调整图像机 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastImagePlane2 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整锡对比 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastImagePlane2_1 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整球对比 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastImagePlane2_2 {
            get {
                return ResourceManager.GetString("m_adjustContrastImagePlane2_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 对比度调整最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 对比度调整最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastMaxTH2 {
            get {
                return ResourceManager.GetString("m_adjustContrastMaxTH2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 对比度调整的最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastMinTH2 {
            get {
                return ResourceManager.GetString("m_adjustContrastMinTH2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整对比度模式 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastMode {
            get {
                return ResourceManager.GetString("m_adjustContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整对比度模式 的本地化字符串。
        /// </summary>
        public static string m_adjustContrastMode2 {
            get {
                return ResourceManager.GetString("m_adjustContrastMode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整过量的对比度最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustExcessContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustExcessContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整过量的对比度的最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustExcessContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustExcessContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整过量的对比度模式 的本地化字符串。
        /// </summary>
        public static string m_adjustExcessContrastMode {
            get {
                return ResourceManager.GetString("m_adjustExcessContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整过量的锡高度最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustHeightMaxTH {
            get {
                return ResourceManager.GetString("m_adjustHeightMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整高度最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustHeightMaxTH2 {
            get {
                return ResourceManager.GetString("m_adjustHeightMaxTH2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整锡过量的高度最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustHeightMinTH {
            get {
                return ResourceManager.GetString("m_adjustHeightMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整高度最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustHeightMinTH2 {
            get {
                return ResourceManager.GetString("m_adjustHeightMinTH2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整锡模式过量 的本地化字符串。
        /// </summary>
        public static string m_adjustHeightMode {
            get {
                return ResourceManager.GetString("m_adjustHeightMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整高度模式 的本地化字符串。
        /// </summary>
        public static string m_adjustHeightMode2 {
            get {
                return ResourceManager.GetString("m_adjustHeightMode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整最大的空对比阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustHoleContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustHoleContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整对比度的最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustHoleContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustHoleContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整对比度模式 的本地化字符串。
        /// </summary>
        public static string m_adjustHoleContrastMode {
            get {
                return ResourceManager.GetString("m_adjustHoleContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 定位器调整图像平面最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustLocatorContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustLocatorContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 定位图像平面调整最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustLocatorContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustLocatorContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 定位器调整图像平面模式 的本地化字符串。
        /// </summary>
        public static string m_adjustLocatorContrastMode {
            get {
                return ResourceManager.GetString("m_adjustLocatorContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整上面基板的最大锡厚度 的本地化字符串。
        /// </summary>
        public static string m_adjustMaxHeightReverse {
            get {
                return ResourceManager.GetString("m_adjustMaxHeightReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整的最大高度反转 的本地化字符串。
        /// </summary>
        public static string m_adjustMaxHeightReverse2 {
            get {
                return ResourceManager.GetString("m_adjustMaxHeightReverse2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 外部对比度调整最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustOuterContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustOuterContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 外部对比度调整最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustOuterContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustOuterContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 外对比调整模式 的本地化字符串。
        /// </summary>
        public static string m_adjustOuterContrastMode {
            get {
                return ResourceManager.GetString("m_adjustOuterContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整图钉对比度最大阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustPinContrastMaxTH {
            get {
                return ResourceManager.GetString("m_adjustPinContrastMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整图钉对比度最小阈值 的本地化字符串。
        /// </summary>
        public static string m_adjustPinContrastMinTH {
            get {
                return ResourceManager.GetString("m_adjustPinContrastMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 调整引脚对比度模式 的本地化字符串。
        /// </summary>
        public static string m_adjustPinContrastMode {
            get {
                return ResourceManager.GetString("m_adjustPinContrastMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 算法类型 的本地化字符串。
        /// </summary>
        public static string m_algoType {
            get {
                return ResourceManager.GetString("m_algoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 允许180度旋转 的本地化字符串。
        /// </summary>
        public static string m_Allow180Rotation {
            get {
                return ResourceManager.GetString("m_Allow180Rotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 元件对准的最大允许偏移。 的本地化字符串。
        /// </summary>
        public static string m_AngleMaxCheckError {
            get {
                return ResourceManager.GetString("m_AngleMaxCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 元件对准的最小允许偏移。 的本地化字符串。
        /// </summary>
        public static string m_AngleMinCheckError {
            get {
                return ResourceManager.GetString("m_AngleMinCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 区域x1 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxX1 {
            get {
                return ResourceManager.GetString("m_area3DBoxX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 x轴面积的2 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxX2 {
            get {
                return ResourceManager.GetString("m_area3DBoxX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积x3 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxX3 {
            get {
                return ResourceManager.GetString("m_area3DBoxX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积x4 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxX4 {
            get {
                return ResourceManager.GetString("m_area3DBoxX4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积y1 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxY1 {
            get {
                return ResourceManager.GetString("m_area3DBoxY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 y2区域 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxY2 {
            get {
                return ResourceManager.GetString("m_area3DBoxY2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Y3区域 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxY3 {
            get {
                return ResourceManager.GetString("m_area3DBoxY3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积y4 的本地化字符串。
        /// </summary>
        public static string m_area3DBoxY4 {
            get {
                return ResourceManager.GetString("m_area3DBoxY4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 塞璞尔 的本地化字符串。
        /// </summary>
        public static string m_areaX {
            get {
                return ResourceManager.GetString("m_areaX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 区域0 的本地化字符串。
        /// </summary>
        public static string m_areaX0 {
            get {
                return ResourceManager.GetString("m_areaX0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积1 的本地化字符串。
        /// </summary>
        public static string m_areaX1 {
            get {
                return ResourceManager.GetString("m_areaX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积2 的本地化字符串。
        /// </summary>
        public static string m_areaX2 {
            get {
                return ResourceManager.GetString("m_areaX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 X3&quot; 的本地化字符串。
        /// </summary>
        public static string m_areaX3 {
            get {
                return ResourceManager.GetString("m_areaX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积4 的本地化字符串。
        /// </summary>
        public static string m_areaX4 {
            get {
                return ResourceManager.GetString("m_areaX4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 马克萨 的本地化字符串。
        /// </summary>
        public static string m_areaY {
            get {
                return ResourceManager.GetString("m_areaY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 面积 的本地化字符串。
        /// </summary>
        public static string m_areaY0 {
            get {
                return ResourceManager.GetString("m_areaY0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 y轴1 的本地化字符串。
        /// </summary>
        public static string m_areaY1 {
            get {
                return ResourceManager.GetString("m_areaY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Y2区域 的本地化字符串。
        /// </summary>
        public static string m_areaY2 {
            get {
                return ResourceManager.GetString("m_areaY2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Y3区域 的本地化字符串。
        /// </summary>
        public static string m_areaY3 {
            get {
                return ResourceManager.GetString("m_areaY3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 Y4区域 的本地化字符串。
        /// </summary>
        public static string m_areaY4 {
            get {
                return ResourceManager.GetString("m_areaY4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 应用翘曲补偿 的本地化字符串。
        /// </summary>
        public static string m_bApplyWarpageCompensation {
            get {
                return ResourceManager.GetString("m_bApplyWarpageCompensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 低于高度的阈值 的本地化字符串。
        /// </summary>
        public static string m_belowHeightThreshold {
            get {
                return ResourceManager.GetString("m_belowHeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 财政过滤器 R6 = 6; 不可打印的 的本地化字符串。
        /// </summary>
        public static string m_bFilterUnprintableCharacters {
            get {
                return ResourceManager.GetString("m_bFilterUnprintableCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 双向 的本地化字符串。
        /// </summary>
        public static string m_biDirection {
            get {
                return ResourceManager.GetString("m_biDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 双向模式2 的本地化字符串。
        /// </summary>
        public static string m_biDirection2 {
            get {
                return ResourceManager.GetString("m_biDirection2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 询问造物主失败的 的本地化字符串。
        /// </summary>
        public static string m_bIgnoreFailures {
            get {
                return ResourceManager.GetString("m_bIgnoreFailures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 大小是否一样 的本地化字符串。
        /// </summary>
        public static string m_bLockBoxes {
            get {
                return ResourceManager.GetString("m_bLockBoxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 正文大小 的本地化字符串。
        /// </summary>
        public static string m_BodySizeMicrons {
            get {
                return ResourceManager.GetString("m_BodySizeMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 盒子0型 的本地化字符串。
        /// </summary>
        public static string m_box0shapeType {
            get {
                return ResourceManager.GetString("m_box0shapeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   找不到类似 盒子1型 的本地化字符串。
        /// </summary>
        public static string m_box1shapeType {
            get {
                return ResourceManager.GetString("m_box1shapeType", resourceCulture);
            }
        }
    }
}
