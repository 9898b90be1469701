namespace RalbeRex.Resources.Languages {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SChinese {

        /// <summary>
        ///   Looks up a localized string similar to Coil2 长度.
        /// </summary>
        public static string coil2Length {
            get {
                return ResourceManager.GetString("coil2Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil2 X偏移量.
        /// </summary>
        public static string coil2OffsetX {
            get {
                return ResourceManager.GetString("coil2OffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil2 Y偏移量.
        /// </summary>
        public static string coil2OffsetY {
            get {
                return ResourceManager.GetString("coil2OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil2 宽度.
        /// </summary>
        public static string coil2Width {
            get {
                return ResourceManager.GetString("coil2Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 扩展检查比例.
        /// </summary>
        public static string coilExpandSizeTH {
            get {
                return ResourceManager.GetString("coilExpandSizeTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 翻转检查-Vcoil与Vfill的最大高度差.
        /// </summary>
        public static string coilFlipHeightMaxTH {
            get {
                return ResourceManager.GetString("coilFlipHeightMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 翻转检查-Vcoil与Vfill的最小高度差.
        /// </summary>
        public static string coilFlipHeightMinTH {
            get {
                return ResourceManager.GetString("coilFlipHeightMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 翘起检查-Vcoil与Vfill的最大高度差.
        /// </summary>
        public static string coilLiftedHeightMaxTH {
            get {
                return ResourceManager.GetString("coilLiftedHeightMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 翘起检查-Vcoil与Vfill的最小高度差.
        /// </summary>
        public static string coilLiftedHeightMinTH {
            get {
                return ResourceManager.GetString("coilLiftedHeightMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 检查比例.
        /// </summary>
        public static string coilSizeTH {
            get {
                return ResourceManager.GetString("coilSizeTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 左右对称检查.
        /// </summary>
        public static string coilSymmetryMode {
            get {
                return ResourceManager.GetString("coilSymmetryMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 引脚马赛克检查-最大灰度.
        /// </summary>
        public static string coilTipGreyMaxTH {
            get {
                return ResourceManager.GetString("coilTipGreyMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 引脚马赛克检查-最小灰度.
        /// </summary>
        public static string coilTipGreyMinTH {
            get {
                return ResourceManager.GetString("coilTipGreyMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 引脚馅饼高检查-最大高度.
        /// </summary>
        public static string coilTipHeightMaxTH {
            get {
                return ResourceManager.GetString("coilTipHeightMaxTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 引脚馅饼高检查-最小高度.
        /// </summary>
        public static string coilTipHeightMinTH {
            get {
                return ResourceManager.GetString("coilTipHeightMinTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coil 引脚检查-检查平面.
        /// </summary>
        public static string coilTipImagePlane {
            get {
                return ResourceManager.GetString("coilTipImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 黑色.
        /// </summary>
        public static string color_black {
            get {
                return ResourceManager.GetString("color_black", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 蓝色.
        /// </summary>
        public static string color_blue {
            get {
                return ResourceManager.GetString("color_blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 纯白.
        /// </summary>
        public static string color_bright {
            get {
                return ResourceManager.GetString("color_bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 咖啡.
        /// </summary>
        public static string color_brown {
            get {
                return ResourceManager.GetString("color_brown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 纯黑.
        /// </summary>
        public static string color_dark {
            get {
                return ResourceManager.GetString("color_dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 绿色.
        /// </summary>
        public static string color_green {
            get {
                return ResourceManager.GetString("color_green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰色.
        /// </summary>
        public static string color_grey {
            get {
                return ResourceManager.GetString("color_grey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 橙色.
        /// </summary>
        public static string color_orange {
            get {
                return ResourceManager.GetString("color_orange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 红色.
        /// </summary>
        public static string color_red {
            get {
                return ResourceManager.GetString("color_red", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 青色.
        /// </summary>
        public static string color_type_cyan {
            get {
                return ResourceManager.GetString("color_type_cyan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 橘绿.
        /// </summary>
        public static string color_type_green {
            get {
                return ResourceManager.GetString("color_type_green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 紫色.
        /// </summary>
        public static string color_type_magnenta {
            get {
                return ResourceManager.GetString("color_type_magnenta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 蓝紫.
        /// </summary>
        public static string color_violet {
            get {
                return ResourceManager.GetString("color_violet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 白色.
        /// </summary>
        public static string color_white {
            get {
                return ResourceManager.GetString("color_white", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 黄色.
        /// </summary>
        public static string color_yellow {
            get {
                return ResourceManager.GetString("color_yellow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D颜色模式.
        /// </summary>
        public static string colour_main_mode {
            get {
                return ResourceManager.GetString("colour_main_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D颜色渲染.
        /// </summary>
        public static string colour2_main_mode {
            get {
                return ResourceManager.GetString("colour2_main_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D倾斜角度.
        /// </summary>
        public static string Combination_angle {
            get {
                return ResourceManager.GetString("Combination_angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 备注.
        /// </summary>
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扩散所有电路板子板.
        /// </summary>
        public static string component_apply_to_all_board_mode {
            get {
                return ResourceManager.GetString("component_apply_to_all_board_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 元器件高度.
        /// </summary>
        public static string component_height {
            get {
                return ResourceManager.GetString("component_height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 位移模式.
        /// </summary>
        public static string component_move_mode {
            get {
                return ResourceManager.GetString("component_move_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 位移步进.
        /// </summary>
        public static string component_move_step {
            get {
                return ResourceManager.GetString("component_move_step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 位置偏差.
        /// </summary>
        public static string component_offset {
            get {
                return ResourceManager.GetString("component_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 旋转角度.
        /// </summary>
        public static string component_rotate_angle {
            get {
                return ResourceManager.GetString("component_rotate_angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 旋转模式.
        /// </summary>
        public static string component_rotate_mode {
            get {
                return ResourceManager.GetString("component_rotate_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 元器件方向.
        /// </summary>
        public static string component_rotation {
            get {
                return ResourceManager.GetString("component_rotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 微器件高度差.
        /// </summary>
        public static string componentHeightMic {
            get {
                return ResourceManager.GetString("componentHeightMic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 比较.
        /// </summary>
        public static string CompTo {
            get {
                return ResourceManager.GetString("CompTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 反差范围 [10-255].
        /// </summary>
        public static string contrast_range {
            get {
                return ResourceManager.GetString("contrast_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 外至内40%.
        /// </summary>
        public static string coplan_corner40 {
            get {
                return ResourceManager.GetString("coplan_corner40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 外至内60%.
        /// </summary>
        public static string coplan_corner60 {
            get {
                return ResourceManager.GetString("coplan_corner60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 外至内80%.
        /// </summary>
        public static string coplan_corner80 {
            get {
                return ResourceManager.GetString("coplan_corner80", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 外至内40%.
        /// </summary>
        public static string coplan_cross40 {
            get {
                return ResourceManager.GetString("coplan_cross40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 外至内60%.
        /// </summary>
        public static string coplan_cross60 {
            get {
                return ResourceManager.GetString("coplan_cross60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 外至内80%.
        /// </summary>
        public static string coplan_cross80 {
            get {
                return ResourceManager.GetString("coplan_cross80", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 十字形.
        /// </summary>
        public static string coplan_mode_cross {
            get {
                return ResourceManager.GetString("coplan_mode_cross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 方形.
        /// </summary>
        public static string coplan_mode_square {
            get {
                return ResourceManager.GetString("coplan_mode_square", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面交替 [0-100].
        /// </summary>
        public static string coplanAlternate {
            get {
                return ResourceManager.GetString("coplanAlternate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面水平偏差检查.
        /// </summary>
        public static string coplanHorizThreshCB {
            get {
                return ResourceManager.GetString("coplanHorizThreshCB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面区域 [40-100].
        /// </summary>
        public static string coplanLocation {
            get {
                return ResourceManager.GetString("coplanLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面区域.
        /// </summary>
        public static string coplanMode {
            get {
                return ResourceManager.GetString("coplanMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面比例 [0-100].
        /// </summary>
        public static string coplanThresh {
            get {
                return ResourceManager.GetString("coplanThresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;&lt;/&gt;&quot;向共面阈值 [-1500.000000-1500.000000].
        /// </summary>
        public static string coplanThresholdHorizEnable {
            get {
                return ResourceManager.GetString("coplanThresholdHorizEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 水平偏差.
        /// </summary>
        public static string coplanThresholdHorizontal {
            get {
                return ResourceManager.GetString("coplanThresholdHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面垂向阈值 [-2000.000000-1500.000000].
        /// </summary>
        public static string coplanThresholdVertical {
            get {
                return ResourceManager.GetString("coplanThresholdVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;单arul侧共面垂直块&apos;+&apos;宽度&apos;+&apos;交替&apos; [0-100].
        /// </summary>
        public static string coplanVerticalEnable {
            get {
                return ResourceManager.GetString("coplanVerticalEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 垂向偏差.
        /// </summary>
        public static string coplanVertThreshCB {
            get {
                return ResourceManager.GetString("coplanVertThreshCB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D覆盖率上限阈值 [0-255].
        /// </summary>
        public static string coverage_3d_range {
            get {
                return ResourceManager.GetString("coverage_3d_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 覆盖率上限阈值 [0-255].
        /// </summary>
        public static string coverage_range {
            get {
                return ResourceManager.GetString("coverage_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 覆盖率阈值.
        /// </summary>
        public static string CoverageThreshold {
            get {
                return ResourceManager.GetString("CoverageThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM距离容差.
        /// </summary>
        public static string CPM_DistanceTolerance {
            get {
                return ResourceManager.GetString("CPM_DistanceTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM误差计算.
        /// </summary>
        public static string CPM_FailAs {
            get {
                return ResourceManager.GetString("CPM_FailAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM检查平面.
        /// </summary>
        public static string CPM_ImagePlane {
            get {
                return ResourceManager.GetString("CPM_ImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM旋转偏移.
        /// </summary>
        public static string cpm_minitemp_ofs {
            get {
                return ResourceManager.GetString("cpm_minitemp_ofs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM旋转大小 [7-60].
        /// </summary>
        public static string cpm_minitemp_size {
            get {
                return ResourceManager.GetString("cpm_minitemp_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM旋转密度.
        /// </summary>
        public static string cpm_rot_dense {
            get {
                return ResourceManager.GetString("cpm_rot_dense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM旋转样板.
        /// </summary>
        public static string cpm_rot_mini_template {
            get {
                return ResourceManager.GetString("cpm_rot_mini_template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPM梯度阈值.
        /// </summary>
        public static string CPM_threshold {
            get {
                return ResourceManager.GetString("CPM_threshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 全部检查为正常.
        /// </summary>
        public static string cs_pass_allHeightBelowTH {
            get {
                return ResourceManager.GetString("cs_pass_allHeightBelowTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 任一检查为正常.
        /// </summary>
        public static string cs_pass_atLeastOneHeightAboveTH {
            get {
                return ResourceManager.GetString("cs_pass_atLeastOneHeightAboveTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 中间座面间隙.
        /// </summary>
        public static string CtrGap {
            get {
                return ResourceManager.GetString("CtrGap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自定义.
        /// </summary>
        public static string custom {
            get {
                return ResourceManager.GetString("custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰度范围 [0-255].
        /// </summary>
        public static string custom_grey_thres_range {
            get {
                return ResourceManager.GetString("custom_grey_thres_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;&gt; 高度&quot;方向的高度(&quot;=&quot;彩色模式),
        ///&quot;&lt;&quot;边界UL [50.000000-50.000000].
        /// </summary>
        public static string custom_height {
            get {
                return ResourceManager.GetString("custom_height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度范围 [-1500.000000-1500.000000].
        /// </summary>
        public static string custom_height_thres_range {
            get {
                return ResourceManager.GetString("custom_height_thres_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;切回&apos;.
        /// </summary>
        public static string cut_back_paste {
            get {
                return ResourceManager.GetString("cut_back_paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 损坏区域 [0-100]%.
        /// </summary>
        public static string damagedLocation {
            get {
                return ResourceManager.GetString("damagedLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 损坏比例.
        /// </summary>
        public static string damagedThreshold {
            get {
                return ResourceManager.GetString("damagedThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 日期.
        /// </summary>
        public static string date {
            get {
                return ResourceManager.GetString("date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器件型号.
        /// </summary>
        public static string desginator_partnum {
            get {
                return ResourceManager.GetString("desginator_partnum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器件位号.
        /// </summary>
        public static string desginator_refdes {
            get {
                return ResourceManager.GetString("desginator_refdes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 器件描述.
        /// </summary>
        public static string designator {
            get {
                return ResourceManager.GetString("designator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 尺寸测量.
        /// </summary>
        public static string dimMeasureEnable {
            get {
                return ResourceManager.GetString("dimMeasureEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 逆时针.
        /// </summary>
        public static string direction_anticlockwise {
            get {
                return ResourceManager.GetString("direction_anticlockwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 顺时针.
        /// </summary>
        public static string direction_clockwise {
            get {
                return ResourceManager.GetString("direction_clockwise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 近乎水平.
        /// </summary>
        public static string direction_horiz {
            get {
                return ResourceManager.GetString("direction_horiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 近乎垂直.
        /// </summary>
        public static string direction_vert {
            get {
                return ResourceManager.GetString("direction_vert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 首条边.
        /// </summary>
        public static string edge_first {
            get {
                return ResourceManager.GetString("edge_first", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 最大边.
        /// </summary>
        public static string edge_max {
            get {
                return ResourceManager.GetString("edge_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 图像分割.
        /// </summary>
        public static string En_img_bin {
            get {
                return ResourceManager.GetString("En_img_bin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 有效.
        /// </summary>
        public static string Enabld {
            get {
                return ResourceManager.GetString("Enabld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 允许焊点.
        /// </summary>
        public static string enable_joint_mode {
            get {
                return ResourceManager.GetString("enable_joint_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D检查.
        /// </summary>
        public static string enable3d {
            get {
                return ResourceManager.GetString("enable3d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D存在检查.
        /// </summary>
        public static string enable3DPresence {
            get {
                return ResourceManager.GetString("enable3DPresence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面检查.
        /// </summary>
        public static string enableCoplan {
            get {
                return ResourceManager.GetString("enableCoplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 有效.
        /// </summary>
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 损坏检查.
        /// </summary>
        public static string enableDamagedThreshold {
            get {
                return ResourceManager.GetString("enableDamagedThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMD制程异物检查.
        /// </summary>
        public static string enableForeign {
            get {
                return ResourceManager.GetString("enableForeign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 锡膏印刷异物检查.
        /// </summary>
        public static string enableForeignS {
            get {
                return ResourceManager.GetString("enableForeignS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 焊接性检查.
        /// </summary>
        public static string enableJoint {
            get {
                return ResourceManager.GetString("enableJoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 焊点不良.
        /// </summary>
        public static string error_badjoint {
            get {
                return ResourceManager.GetString("error_badjoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 条形码错.
        /// </summary>
        public static string error_barcode_error {
            get {
                return ResourceManager.GetString("error_barcode_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 立碑.
        /// </summary>
        public static string error_billboard {
            get {
                return ResourceManager.GetString("error_billboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 底部偏差.
        /// </summary>
        public static string error_bottom_offset {
            get {
                return ResourceManager.GetString("error_bottom_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 连錫.
        /// </summary>
        public static string error_bridging {
            get {
                return ResourceManager.GetString("error_bridging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面不良.
        /// </summary>
        public static string error_coplan {
            get {
                return ResourceManager.GetString("error_coplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面异常.
        /// </summary>
        public static string error_coplanarity {
            get {
                return ResourceManager.GetString("error_coplanarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 空板异常.
        /// </summary>
        public static string error_extra_part {
            get {
                return ResourceManager.GetString("error_extra_part", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翻件.
        /// </summary>
        public static string error_flip {
            get {
                return ResourceManager.GetString("error_flip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度异常.
        /// </summary>
        public static string error_height_error {
            get {
                return ResourceManager.GetString("error_height_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 水平偏差.
        /// </summary>
        public static string error_hor_offset {
            get {
                return ResourceManager.GetString("error_hor_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 元件级高.
        /// </summary>
        public static string error_horizontal_lead {
            get {
                return ResourceManager.GetString("error_horizontal_lead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 左偏.
        /// </summary>
        public static string error_left_offset {
            get {
                return ResourceManager.GetString("error_left_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翘起.
        /// </summary>
        public static string error_lifted_lead {
            get {
                return ResourceManager.GetString("error_lifted_lead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LOGO错.
        /// </summary>
        public static string error_logo_error {
            get {
                return ResourceManager.GetString("error_logo_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 缺件.
        /// </summary>
        public static string error_missing {
            get {
                return ResourceManager.GetString("error_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 引脚浮高.
        /// </summary>
        public static string error_missing_lead {
            get {
                return ResourceManager.GetString("error_missing_lead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 少锡.
        /// </summary>
        public static string error_paste {
            get {
                return ResourceManager.GetString("error_paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 锡膏错印.
        /// </summary>
        public static string error_paste_error {
            get {
                return ResourceManager.GetString("error_paste_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 极性错.
        /// </summary>
        public static string error_polarity {
            get {
                return ResourceManager.GetString("error_polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 右偏.
        /// </summary>
        public static string error_right_offset {
            get {
                return ResourceManager.GetString("error_right_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 偏斜.
        /// </summary>
        public static string error_skew {
            get {
                return ResourceManager.GetString("error_skew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 偏浮.
        /// </summary>
        public static string error_tilt_error {
            get {
                return ResourceManager.GetString("error_tilt_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 偏移.
        /// </summary>
        public static string error_tombstone {
            get {
                return ResourceManager.GetString("error_tombstone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 顶部偏移.
        /// </summary>
        public static string error_top_offset {
            get {
                return ResourceManager.GetString("error_top_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 边缘厚度.
        /// </summary>
        public static string EThrsh {
            get {
                return ResourceManager.GetString("EThrsh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 极性补偿.
        /// </summary>
        public static string Extcrt {
            get {
                return ResourceManager.GetString("Extcrt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度检查阈值 [0.000000-1000.000000].
        /// </summary>
        public static string extend_height_range {
            get {
                return ResourceManager.GetString("extend_height_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扩展高度模糊度.
        /// </summary>
        public static string ExtendHeightBlurThreshold {
            get {
                return ResourceManager.GetString("ExtendHeightBlurThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扩展高度权重.
        /// </summary>
        public static string ExtendHeightWeightedThreshold {
            get {
                return ResourceManager.GetString("ExtendHeightWeightedThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 多件验收.
        /// </summary>
        public static string extra_acceptability {
            get {
                return ResourceManager.GetString("extra_acceptability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 失败码.
        /// </summary>
        public static string FailAs {
            get {
                return ResourceManager.GetString("FailAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 模型缩放系数.
        /// </summary>
        public static string fid_background {
            get {
                return ResourceManager.GetString("fid_background", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 横向蝴蝶.
        /// </summary>
        public static string fid_bow_tie_horiz_opt {
            get {
                return ResourceManager.GetString("fid_bow_tie_horiz_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 纵向蝴蝶.
        /// </summary>
        public static string fid_bow_tie_vert_opt {
            get {
                return ResourceManager.GetString("fid_bow_tie_vert_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 十字.
        /// </summary>
        public static string fid_cross_opt {
            get {
                return ResourceManager.GetString("fid_cross_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 使用自动提取的LED.
        /// </summary>
        public static string fid_custom_lighting {
            get {
                return ResourceManager.GetString("fid_custom_lighting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 钻石.
        /// </summary>
        public static string fid_diamond_opt {
            get {
                return ResourceManager.GetString("fid_diamond_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扩散.
        /// </summary>
        public static string fid_eclipse_opt {
            get {
                return ResourceManager.GetString("fid_eclipse_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 背景亮度.
        /// </summary>
        public static string fid_foreground {
            get {
                return ResourceManager.GetString("fid_foreground", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 内环灰度.
        /// </summary>
        public static string fid_inner_dc {
            get {
                return ResourceManager.GetString("fid_inner_dc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 内环凭借.
        /// </summary>
        public static string fid_inner_radius {
            get {
                return ResourceManager.GetString("fid_inner_radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自动.
        /// </summary>
        public static string fid_led_auto_opt {
            get {
                return ResourceManager.GetString("fid_led_auto_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 关.
        /// </summary>
        public static string fid_led_off_opt {
            get {
                return ResourceManager.GetString("fid_led_off_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 开.
        /// </summary>
        public static string fid_led_on_opt {
            get {
                return ResourceManager.GetString("fid_led_on_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LED设定.
        /// </summary>
        public static string fid_led_setting {
            get {
                return ResourceManager.GetString("fid_led_setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 默认.
        /// </summary>
        public static string fid_lighting_default_opt {
            get {
                return ResourceManager.GetString("fid_lighting_default_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 中心.
        /// </summary>
        public static string fid_middle {
            get {
                return ResourceManager.GetString("fid_middle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 宽度.
        /// </summary>
        public static string fid_outer_radius {
            get {
                return ResourceManager.GetString("fid_outer_radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 搜索麦徽记.
        /// </summary>
        public static string fid_search {
            get {
                return ResourceManager.GetString("fid_search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 模式.
        /// </summary>
        public static string fid_shape {
            get {
                return ResourceManager.GetString("fid_shape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 方块.
        /// </summary>
        public static string fid_square_opt {
            get {
                return ResourceManager.GetString("fid_square_opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 样本.
        /// </summary>
        public static string fid_template {
            get {
                return ResourceManager.GetString("fid_template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 阈值.
        /// </summary>
        public static string fid_threshold {
            get {
                return ResourceManager.GetString("fid_threshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 偏移.
        /// </summary>
        public static string fid_view_offset {
            get {
                return ResourceManager.GetString("fid_view_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无.
        /// </summary>
        public static string filt_pts_0 {
            get {
                return ResourceManager.GetString("filt_pts_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 限制.
        /// </summary>
        public static string filt_pts_1 {
            get {
                return ResourceManager.GetString("filt_pts_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 上限.
        /// </summary>
        public static string filt_pts_2 {
            get {
                return ResourceManager.GetString("filt_pts_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 下限.
        /// </summary>
        public static string filt_pts_3 {
            get {
                return ResourceManager.GetString("filt_pts_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 上下限内均值.
        /// </summary>
        public static string filt_pts_4 {
            get {
                return ResourceManager.GetString("filt_pts_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 固定高度.
        /// </summary>
        public static string fix_height {
            get {
                return ResourceManager.GetString("fix_height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 智能 1.
        /// </summary>
        public static string flex_auto_3DP1 {
            get {
                return ResourceManager.GetString("flex_auto_3DP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 智能 2.
        /// </summary>
        public static string flex_auto_3DP2 {
            get {
                return ResourceManager.GetString("flex_auto_3DP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 智能 3.
        /// </summary>
        public static string flex_auto_3DP3 {
            get {
                return ResourceManager.GetString("flex_auto_3DP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 智能 4.
        /// </summary>
        public static string flex_auto_3DP4 {
            get {
                return ResourceManager.GetString("flex_auto_3DP4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翻转状态.
        /// </summary>
        public static string flip_check_status {
            get {
                return ResourceManager.GetString("flip_check_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翻转极性状态.
        /// </summary>
        public static string flip_reverse_logic_status {
            get {
                return ResourceManager.GetString("flip_reverse_logic_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翻转阈值.
        /// </summary>
        public static string flip_threshold {
            get {
                return ResourceManager.GetString("flip_threshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翻转极性.
        /// </summary>
        public static string FlipReverseLogic {
            get {
                return ResourceManager.GetString("FlipReverseLogic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰度阈值.
        /// </summary>
        public static string FOD_GrayThreshold {
            get {
                return ResourceManager.GetString("FOD_GrayThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 异物高度阈值.
        /// </summary>
        public static string FOD_HeightThreshold {
            get {
                return ResourceManager.GetString("FOD_HeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 尺寸阈值.
        /// </summary>
        public static string FOD_SizeThreshold {
            get {
                return ResourceManager.GetString("FOD_SizeThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 跟随辅助功能.
        /// </summary>
        public static string follow_locator {
            get {
                return ResourceManager.GetString("follow_locator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 辅助功能+质心校正.
        /// </summary>
        public static string Follow_locator_Centroid {
            get {
                return ResourceManager.GetString("Follow locator+Centroid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 跟随辅助功能.
        /// </summary>
        public static string follow_locator_xy {
            get {
                return ResourceManager.GetString("follow_locator_xy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 跟随辅助功能 (旋转偏差).
        /// </summary>
        public static string follow_locator_xySkew {
            get {
                return ResourceManager.GetString("follow_locator_xySkew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 仅使用阈值范围创建出的面积.
        /// </summary>
        public static string foreignCoverMarginOnly {
            get {
                return ResourceManager.GetString("foreignCoverMarginOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 覆盖率上限 [0-10000].
        /// </summary>
        public static string foreignCoverSize {
            get {
                return ResourceManager.GetString("foreignCoverSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 焊盘使用/忽视 {1/0}.
        /// </summary>
        public static string foreignEnablePadMask {
            get {
                return ResourceManager.GetString("foreignEnablePadMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰度阈值 [0-255].
        /// </summary>
        public static string foreignGrayThreshold {
            get {
                return ResourceManager.GetString("foreignGrayThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度 偏差.
        /// </summary>
        public static string foreignHeightAdjust {
            get {
                return ResourceManager.GetString("foreignHeightAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度 偏差.
        /// </summary>
        public static string foreignHeightAdjustS {
            get {
                return ResourceManager.GetString("foreignHeightAdjustS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 相对高度阈值 [0.00-1000.00].
        /// </summary>
        public static string foreignHeightThreshold {
            get {
                return ResourceManager.GetString("foreignHeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 锡膏 相对高度阈值 [0.00-1000.00].
        /// </summary>
        public static string foreignHeightThresholdS {
            get {
                return ResourceManager.GetString("foreignHeightThresholdS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 使用焊盘层检查.
        /// </summary>
        public static string foreignIncludePadChecking {
            get {
                return ResourceManager.GetString("foreignIncludePadChecking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 忽视器件孔.
        /// </summary>
        public static string foreignMaskComponentLocation {
            get {
                return ResourceManager.GetString("foreignMaskComponentLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 忽视焊盘.
        /// </summary>
        public static string foreignMaskPad {
            get {
                return ResourceManager.GetString("foreignMaskPad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 忽视焊盘偏差.
        /// </summary>
        public static string foreignMaskPadAdjust {
            get {
                return ResourceManager.GetString("foreignMaskPadAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 异物检查.
        /// </summary>
        public static string ForeignObjectDetection {
            get {
                return ResourceManager.GetString("ForeignObjectDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 将小于像素值验证为异物.
        /// </summary>
        public static string foreignSize {
            get {
                return ResourceManager.GetString("foreignSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 将小于像素值验证为异物.
        /// </summary>
        public static string foreignSizeS {
            get {
                return ResourceManager.GetString("foreignSizeS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 宽度 偏差.
        /// </summary>
        public static string foreignWidthAdjust {
            get {
                return ResourceManager.GetString("foreignWidthAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰度阈值 [50.000000-50.000000].
        /// </summary>
        public static string grey_thres_range {
            get {
                return ResourceManager.GetString("grey_thres_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 异物灰度阈值.
        /// </summary>
        public static string GreyThreshold {
            get {
                return ResourceManager.GetString("GreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 听众 Polarity 极性.
        /// </summary>
        public static string gseditor_inverse {
            get {
                return ResourceManager.GetString("gseditor_inverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 平面.
        /// </summary>
        public static string gseditor_plane {
            get {
                return ResourceManager.GetString("gseditor_plane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 开启 HDR 3D.
        /// </summary>
        public static string hdr_3d {
            get {
                return ResourceManager.GetString("hdr_3d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高高度计算.
        /// </summary>
        public static string height_calc_exHigh {
            get {
                return ResourceManager.GetString("height_calc_exHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 低高度计算.
        /// </summary>
        public static string height_calc_exLow {
            get {
                return ResourceManager.GetString("height_calc_exLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高.
        /// </summary>
        public static string height_calc_high {
            get {
                return ResourceManager.GetString("height_calc_high", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 低.
        /// </summary>
        public static string height_calc_low {
            get {
                return ResourceManager.GetString("height_calc_low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized string for height_calc_max.
        /// </summary>
        public static string height_calc_max {
            get {
                return ResourceManager.GetString("height_calc_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized string for height_calc_min.
        /// </summary>
        public static string height_calc_min {
            get {
                return ResourceManager.GetString("height_calc_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自动.
        /// </summary>
        public static string height_calc_normal {
            get {
                return ResourceManager.GetString("height_calc_normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度偏差.
        /// </summary>
        public static string height_offset {
            get {
                return ResourceManager.GetString("height_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度检查阈值 [0.000000-1500.000000].
        /// </summary>
        public static string height_range {
            get {
                return ResourceManager.GetString("height_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度阈值.
        /// </summary>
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
        
        /// <summary>
        ///   Looks up a localized string similar to 高度覆盖 [0-100].
        /// </summary>
        public static string heightCoverage {
            get {
                return ResourceManager.GetString("heightCoverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度上限.
        /// </summary>
        public static string heightCoverageMax {
            get {
                return ResourceManager.GetString("heightCoverageMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 高度下限.
        /// </summary>
        public static string heightCoverageMin {
            get {
                return ResourceManager.GetString("heightCoverageMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 逆高度覆盖率.
        /// </summary>
        public static string heightCoverageReverse {
            get {
                return ResourceManager.GetString("heightCoverageReverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 左竖板阈值 {1-255}.
        /// </summary>
        public static string HLdThr {
            get {
                return ResourceManager.GetString("HLdThr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 水平阈值 {0-1000}.
        /// </summary>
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
        
        /// <summary>
        ///   Looks up a localized string similar to 右竖板阈值 {1-255}.
        /// </summary>
        public static string HPcThr {
            get {
                return ResourceManager.GetString("HPcThr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X位置修正.
        /// </summary>
        public static string iBoxCenterOffsetX {
            get {
                return ResourceManager.GetString("iBoxCenterOffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y位置修正.
        /// </summary>
        public static string iBoxCenterOffsetY {
            get {
                return ResourceManager.GetString("iBoxCenterOffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X大小修正.
        /// </summary>
        public static string iBoxSizeX {
            get {
                return ResourceManager.GetString("iBoxSizeX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y大小修正.
        /// </summary>
        public static string iBoxSizeY {
            get {
                return ResourceManager.GetString("iBoxSizeY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 连錫平均值阈值.
        /// </summary>
        public static string icheckBodyMean {
            get {
                return ResourceManager.GetString("icheckBodyMean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID号.
        /// </summary>
        public static string id {
            get {
                return ResourceManager.GetString("id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 图像 Plane.
        /// </summary>
        public static string image_plane {
            get {
                return ResourceManager.GetString("image_plane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImagePlane.
        /// </summary>
        public static string ImagePlane {
            get {
                return ResourceManager.GetString("ImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D检查平面.
        /// </summary>
        public static string imagePlane3D {
            get {
                return ResourceManager.GetString("imagePlane3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 检查平面.
        /// </summary>
        public static string ImagePlanes {
            get {
                return ResourceManager.GetString("ImagePlanes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰度阈值下限 [0-255].
        /// </summary>
        public static string img_bin_Llimit {
            get {
                return ResourceManager.GetString("img_bin_Llimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 灰度阈值上限 [0-255].
        /// </summary>
        public static string img_bin_Ulimit {
            get {
                return ResourceManager.GetString("img_bin_Ulimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 图像平面.
        /// </summary>
        public static string ImgPla {
            get {
                return ResourceManager.GetString("ImgPla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 比较值.
        /// </summary>
        public static string iMvcValue {
            get {
                return ResourceManager.GetString("iMvcValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 标准1亮 [0%-90%].
        /// </summary>
        public static string inside_edge_1Bright {
            get {
                return ResourceManager.GetString("inside_edge_1Bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 标准1暗 [0%-90%].
        /// </summary>
        public static string inside_edge_1Dark {
            get {
                return ResourceManager.GetString("inside_edge_1Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 标准2亮 [0%-90%].
        /// </summary>
        public static string inside_edge_2Bright {
            get {
                return ResourceManager.GetString("inside_edge_2Bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 标准2暗 [0%-90%].
        /// </summary>
        public static string inside_edge_2Dark {
            get {
                return ResourceManager.GetString("inside_edge_2Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 立碑.
        /// </summary>
        public static string inspect_billboard {
            get {
                return ResourceManager.GetString("inspect_billboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 共面检查.
        /// </summary>
        public static string inspect_coplan {
            get {
                return ResourceManager.GetString("inspect_coplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自定义.
        /// </summary>
        public static string inspect_custom {
            get {
                return ResourceManager.GetString("inspect_custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 损坏.
        /// </summary>
        public static string inspect_damage {
            get {
                return ResourceManager.GetString("inspect_damage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 翻件.
        /// </summary>
        public static string inspect_flip {
            get {
                return ResourceManager.GetString("inspect_flip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 异物检查.
        /// </summary>
        public static string inspect_foreign_object {
            get {
                return ResourceManager.GetString("inspect_foreign_object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 焊点.
        /// </summary>
        public static string inspect_joint {
            get {
                return ResourceManager.GetString("inspect_joint", resourceCulture);
            }
        }
    }
}
