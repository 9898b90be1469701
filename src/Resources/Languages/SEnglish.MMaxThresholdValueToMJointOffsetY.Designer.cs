namespace RalbeRex.Resources.Languages {
    public partial class SEnglish {
        
        /// <summary>
        ///   m_maxThresholdValue 的本地化字符串。
        /// </summary>
        public static string m_maxThresholdValue {
            get {
                return ResourceManager.GetString("m_maxThresholdValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_medianFilterBox3 的本地化字符串。
        /// </summary>
        public static string m_medianFilterBox3 {
            get {
                return ResourceManager.GetString("m_medianFilterBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_medianGreyTHBox3 的本地化字符串。
        /// </summary>
        public static string m_medianGreyTHBox3 {
            get {
                return ResourceManager.GetString("m_medianGreyTHBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minAngleThreshold 的本地化字符串。
        /// </summary>
        public static string m_minAngleThreshold {
            get {
                return ResourceManager.GetString("m_minAngleThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minCheck 的本地化字符串。
        /// </summary>
        public static string m_minCheck {
            get {
                return ResourceManager.GetString("m_minCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minCheckError 的本地化字符串。
        /// </summary>
        public static string m_minCheckError {
            get {
                return ResourceManager.GetString("m_minCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minCoverageGreyThreshold 的本地化字符串。
        /// </summary>
        public static string m_minCoverageGreyThreshold {
            get {
                return ResourceManager.GetString("m_minCoverageGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minHeightCheck 的本地化字符串。
        /// </summary>
        public static string m_minHeightCheck {
            get {
                return ResourceManager.GetString("m_minHeightCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minHeightThreshold 的本地化字符串。
        /// </summary>
        public static string m_minHeightThreshold {
            get {
                return ResourceManager.GetString("m_minHeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_MinMatchScore 的本地化字符串。
        /// </summary>
        public static string m_MinMatchScore {
            get {
                return ResourceManager.GetString("m_MinMatchScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minThreshold 的本地化字符串。
        /// </summary>
        public static string m_minThreshold {
            get {
                return ResourceManager.GetString("m_minThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minThresholdChecking 的本地化字符串。
        /// </summary>
        public static string m_minThresholdChecking {
            get {
                return ResourceManager.GetString("m_minThresholdChecking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_minThresholdValue 的本地化字符串。
        /// </summary>
        public static string m_minThresholdValue {
            get {
                return ResourceManager.GetString("m_minThresholdValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_MirrorBox 的本地化字符串。
        /// </summary>
        public static string m_MirrorBox {
            get {
                return ResourceManager.GetString("m_MirrorBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_missingLeadThreshold 的本地化字符串。
        /// </summary>
        public static string m_missingLeadThreshold {
            get {
                return ResourceManager.GetString("m_missingLeadThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OCR_BoxCount 的本地化字符串。
        /// </summary>
        public static string m_OCR_BoxCount {
            get {
                return ResourceManager.GetString("m_OCR_BoxCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OCRUseOCVSearchArea 的本地化字符串。
        /// </summary>
        public static string m_OCRUseOCVSearchArea {
            get {
                return ResourceManager.GetString("m_OCRUseOCVSearchArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OCV_OCR_Mode 的本地化字符串。
        /// </summary>
        public static string m_OCV_OCR_Mode {
            get {
                return ResourceManager.GetString("m_OCV_OCR_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OCVerrorCode 的本地化字符串。
        /// </summary>
        public static string m_OCVerrorCode {
            get {
                return ResourceManager.GetString("m_OCVerrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset 的本地化字符串。
        /// </summary>
        public static string m_offset {
            get {
                return ResourceManager.GetString("m_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset0 的本地化字符串。
        /// </summary>
        public static string m_offset0 {
            get {
                return ResourceManager.GetString("m_offset0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset1 的本地化字符串。
        /// </summary>
        public static string m_offset1 {
            get {
                return ResourceManager.GetString("m_offset1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset2 的本地化字符串。
        /// </summary>
        public static string m_offset2 {
            get {
                return ResourceManager.GetString("m_offset2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3 的本地化字符串。
        /// </summary>
        public static string m_offset3 {
            get {
                return ResourceManager.GetString("m_offset3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxX1 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxX1 {
            get {
                return ResourceManager.GetString("m_offset3DBoxX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxX2 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxX2 {
            get {
                return ResourceManager.GetString("m_offset3DBoxX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxX3 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxX3 {
            get {
                return ResourceManager.GetString("m_offset3DBoxX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxX4 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxX4 {
            get {
                return ResourceManager.GetString("m_offset3DBoxX4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxY1 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxY1 {
            get {
                return ResourceManager.GetString("m_offset3DBoxY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxY2 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxY2 {
            get {
                return ResourceManager.GetString("m_offset3DBoxY2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxY3 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxY3 {
            get {
                return ResourceManager.GetString("m_offset3DBoxY3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset3DBoxY4 的本地化字符串。
        /// </summary>
        public static string m_offset3DBoxY4 {
            get {
                return ResourceManager.GetString("m_offset3DBoxY4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offset4 的本地化字符串。
        /// </summary>
        public static string m_offset4 {
            get {
                return ResourceManager.GetString("m_offset4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetX 的本地化字符串。
        /// </summary>
        public static string m_offsetX {
            get {
                return ResourceManager.GetString("m_offsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetX0 的本地化字符串。
        /// </summary>
        public static string m_offsetX0 {
            get {
                return ResourceManager.GetString("m_offsetX0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetX1 的本地化字符串。
        /// </summary>
        public static string m_offsetX1 {
            get {
                return ResourceManager.GetString("m_offsetX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetX2 的本地化字符串。
        /// </summary>
        public static string m_offsetX2 {
            get {
                return ResourceManager.GetString("m_offsetX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetX3 的本地化字符串。
        /// </summary>
        public static string m_offsetX3 {
            get {
                return ResourceManager.GetString("m_offsetX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetX4 的本地化字符串。
        /// </summary>
        public static string m_offsetX4 {
            get {
                return ResourceManager.GetString("m_offsetX4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OffsetXMicrons 的本地化字符串。
        /// </summary>
        public static string m_OffsetXMicrons {
            get {
                return ResourceManager.GetString("m_OffsetXMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetY 的本地化字符串。
        /// </summary>
        public static string m_offsetY {
            get {
                return ResourceManager.GetString("m_offsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetY0 的本地化字符串。
        /// </summary>
        public static string m_offsetY0 {
            get {
                return ResourceManager.GetString("m_offsetY0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetY1 的本地化字符串。
        /// </summary>
        public static string m_offsetY1 {
            get {
                return ResourceManager.GetString("m_offsetY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetY2 的本地化字符串。
        /// </summary>
        public static string m_offsetY2 {
            get {
                return ResourceManager.GetString("m_offsetY2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetY3 的本地化字符串。
        /// </summary>
        public static string m_offsetY3 {
            get {
                return ResourceManager.GetString("m_offsetY3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_offsetY4 的本地化字符串。
        /// </summary>
        public static string m_offsetY4 {
            get {
                return ResourceManager.GetString("m_offsetY4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OffsetYMicrons 的本地化字符串。
        /// </summary>
        public static string m_OffsetYMicrons {
            get {
                return ResourceManager.GetString("m_OffsetYMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_OldGreyTH 的本地化字符串。
        /// </summary>
        public static string m_OldGreyTH {
            get {
                return ResourceManager.GetString("m_OldGreyTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_outerSolder3DMode 的本地化字符串。
        /// </summary>
        public static string m_outerSolder3DMode {
            get {
                return ResourceManager.GetString("m_outerSolder3DMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_outerSolderMaxHeight 的本地化字符串。
        /// </summary>
        public static string m_outerSolderMaxHeight {
            get {
                return ResourceManager.GetString("m_outerSolderMaxHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_outerSolderMinHeight 的本地化字符串。
        /// </summary>
        public static string m_outerSolderMinHeight {
            get {
                return ResourceManager.GetString("m_outerSolderMinHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_padMode 的本地化字符串。
        /// </summary>
        public static string m_padMode {
            get {
                return ResourceManager.GetString("m_padMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_paramSharing 的本地化字符串。
        /// </summary>
        public static string m_paramSharing {
            get {
                return ResourceManager.GetString("m_paramSharing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_passCriteria 的本地化字符串。
        /// </summary>
        public static string m_passCriteria {
            get {
                return ResourceManager.GetString("m_passCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_percentHeightThrCheck 的本地化字符串。
        /// </summary>
        public static string m_percentHeightThrCheck {
            get {
                return ResourceManager.GetString("m_percentHeightThrCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_percentMaxCheck 的本地化字符串。
        /// </summary>
        public static string m_percentMaxCheck {
            get {
                return ResourceManager.GetString("m_percentMaxCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_percentValue 的本地化字符串。
        /// </summary>
        public static string m_percentValue {
            get {
                return ResourceManager.GetString("m_percentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_PeriodicEnable 的本地化字符串。
        /// </summary>
        public static string m_PeriodicEnable {
            get {
                return ResourceManager.GetString("m_PeriodicEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinCoverageTHBox1 的本地化字符串。
        /// </summary>
        public static string m_pinCoverageTHBox1 {
            get {
                return ResourceManager.GetString("m_pinCoverageTHBox1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinGreyDirBox1 的本地化字符串。
        /// </summary>
        public static string m_pinGreyDirBox1 {
            get {
                return ResourceManager.GetString("m_pinGreyDirBox1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinGreyTHBox1 的本地化字符串。
        /// </summary>
        public static string m_pinGreyTHBox1 {
            get {
                return ResourceManager.GetString("m_pinGreyTHBox1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinImagePlaneBox1 的本地化字符串。
        /// </summary>
        public static string m_pinImagePlaneBox1 {
            get {
                return ResourceManager.GetString("m_pinImagePlaneBox1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinLocator 的本地化字符串。
        /// </summary>
        public static string m_pinLocator {
            get {
                return ResourceManager.GetString("m_pinLocator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinLocatorImage 的本地化字符串。
        /// </summary>
        public static string m_pinLocatorImage {
            get {
                return ResourceManager.GetString("m_pinLocatorImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinLocatorImage2 的本地化字符串。
        /// </summary>
        public static string m_pinLocatorImage2 {
            get {
                return ResourceManager.GetString("m_pinLocatorImage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinLocatorOrMode 的本地化字符串。
        /// </summary>
        public static string m_pinLocatorOrMode {
            get {
                return ResourceManager.GetString("m_pinLocatorOrMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pinModeBox1 的本地化字符串。
        /// </summary>
        public static string m_pinModeBox1 {
            get {
                return ResourceManager.GetString("m_pinModeBox1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_pitch 的本地化字符串。
        /// </summary>
        public static string m_pitch {
            get {
                return ResourceManager.GetString("m_pitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_plane_selected 的本地化字符串。
        /// </summary>
        public static string m_plane_selected {
            get {
                return ResourceManager.GetString("m_plane_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_preprocessingKernelSize 的本地化字符串。
        /// </summary>
        public static string m_preprocessingKernelSize {
            get {
                return ResourceManager.GetString("m_preprocessingKernelSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_preprocessingOption 的本地化字符串。
        /// </summary>
        public static string m_preprocessingOption {
            get {
                return ResourceManager.GetString("m_preprocessingOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_PrimaryNumBoxes 的本地化字符串。
        /// </summary>
        public static string m_PrimaryNumBoxes {
            get {
                return ResourceManager.GetString("m_PrimaryNumBoxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_PrimaryRulerPitchMicrons 的本地化字符串。
        /// </summary>
        public static string m_PrimaryRulerPitchMicrons {
            get {
                return ResourceManager.GetString("m_PrimaryRulerPitchMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rotate_direction 的本地化字符串。
        /// </summary>
        public static string m_rotate_direction {
            get {
                return ResourceManager.GetString("m_rotate_direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rotate_offset0 的本地化字符串。
        /// </summary>
        public static string m_rotate_offset0 {
            get {
                return ResourceManager.GetString("m_rotate_offset0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rotate_size 的本地化字符串。
        /// </summary>
        public static string m_rotate_size {
            get {
                return ResourceManager.GetString("m_rotate_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rotated_angle 的本地化字符串。
        /// </summary>
        public static string m_rotated_angle {
            get {
                return ResourceManager.GetString("m_rotated_angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rotation 的本地化字符串。
        /// </summary>
        public static string m_rotation {
            get {
                return ResourceManager.GetString("m_rotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_RotationInvarAlgoMode 的本地化字符串。
        /// </summary>
        public static string m_RotationInvarAlgoMode {
            get {
                return ResourceManager.GetString("m_RotationInvarAlgoMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rowCount 的本地化字符串。
        /// </summary>
        public static string m_rowCount {
            get {
                return ResourceManager.GetString("m_rowCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_rowPitch 的本地化字符串。
        /// </summary>
        public static string m_rowPitch {
            get {
                return ResourceManager.GetString("m_rowPitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_RulerMode 的本地化字符串。
        /// </summary>
        public static string m_RulerMode {
            get {
                return ResourceManager.GetString("m_RulerMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_RulerWidthMicrons 的本地化字符串。
        /// </summary>
        public static string m_RulerWidthMicrons {
            get {
                return ResourceManager.GetString("m_RulerWidthMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SampleRate 的本地化字符串。
        /// </summary>
        public static string m_SampleRate {
            get {
                return ResourceManager.GetString("m_SampleRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_sComment 的本地化字符串。
        /// </summary>
        public static string m_sComment {
            get {
                return ResourceManager.GetString("m_sComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_search_offset 的本地化字符串。
        /// </summary>
        public static string m_search_offset {
            get {
                return ResourceManager.GetString("m_search_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_search_size 的本地化字符串。
        /// </summary>
        public static string m_search_size {
            get {
                return ResourceManager.GetString("m_search_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SearchAreaType 的本地化字符串。
        /// </summary>
        public static string m_SearchAreaType {
            get {
                return ResourceManager.GetString("m_SearchAreaType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SearchLengthMicrons 的本地化字符串。
        /// </summary>
        public static string m_SearchLengthMicrons {
            get {
                return ResourceManager.GetString("m_SearchLengthMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SecondaryNumBoxes 的本地化字符串。
        /// </summary>
        public static string m_SecondaryNumBoxes {
            get {
                return ResourceManager.GetString("m_SecondaryNumBoxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SecondaryRulerPitchMicrons 的本地化字符串。
        /// </summary>
        public static string m_SecondaryRulerPitchMicrons {
            get {
                return ResourceManager.GetString("m_SecondaryRulerPitchMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_segment_thresh 的本地化字符串。
        /// </summary>
        public static string m_segment_thresh {
            get {
                return ResourceManager.GetString("m_segment_thresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_segmentation 的本地化字符串。
        /// </summary>
        public static string m_segmentation {
            get {
                return ResourceManager.GetString("m_segmentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_segmentMode 的本地化字符串。
        /// </summary>
        public static string m_segmentMode {
            get {
                return ResourceManager.GetString("m_segmentMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_shape 的本地化字符串。
        /// </summary>
        public static string m_shape {
            get {
                return ResourceManager.GetString("m_shape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_sidePins 的本地化字符串。
        /// </summary>
        public static string m_sidePins {
            get {
                return ResourceManager.GetString("m_sidePins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_size 的本地化字符串。
        /// </summary>
        public static string m_size {
            get {
                return ResourceManager.GetString("m_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_size0 的本地化字符串。
        /// </summary>
        public static string m_size0 {
            get {
                return ResourceManager.GetString("m_size0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_size1 的本地化字符串。
        /// </summary>
        public static string m_size1 {
            get {
                return ResourceManager.GetString("m_size1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_size2 的本地化字符串。
        /// </summary>
        public static string m_size2 {
            get {
                return ResourceManager.GetString("m_size2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_size3 的本地化字符串。
        /// </summary>
        public static string m_size3 {
            get {
                return ResourceManager.GetString("m_size3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_size4 的本地化字符串。
        /// </summary>
        public static string m_size4 {
            get {
                return ResourceManager.GetString("m_size4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_sizeX 的本地化字符串。
        /// </summary>
        public static string m_sizeX {
            get {
                return ResourceManager.GetString("m_sizeX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_sizeY 的本地化字符串。
        /// </summary>
        public static string m_sizeY {
            get {
                return ResourceManager.GetString("m_sizeY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SkewThresh 的本地化字符串。
        /// </summary>
        public static string m_SkewThresh {
            get {
                return ResourceManager.GetString("m_SkewThresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SkewThreshDegrees 的本地化字符串。
        /// </summary>
        public static string m_SkewThreshDegrees {
            get {
                return ResourceManager.GetString("m_SkewThreshDegrees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_sMatchText 的本地化字符串。
        /// </summary>
        public static string m_sMatchText {
            get {
                return ResourceManager.GetString("m_sMatchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_Smoothing 的本地化字符串。
        /// </summary>
        public static string m_Smoothing {
            get {
                return ResourceManager.GetString("m_Smoothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_Smoothing2 的本地化字符串。
        /// </summary>
        public static string m_Smoothing2 {
            get {
                return ResourceManager.GetString("m_Smoothing2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderBallProfile 的本地化字符串。
        /// </summary>
        public static string m_solderBallProfile {
            get {
                return ResourceManager.GetString("m_solderBallProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SolderCoverageTHBox2 的本地化字符串。
        /// </summary>
        public static string m_SolderCoverageTHBox2 {
            get {
                return ResourceManager.GetString("m_SolderCoverageTHBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SolderCoverageTHBox3 的本地化字符串。
        /// </summary>
        public static string m_SolderCoverageTHBox3 {
            get {
                return ResourceManager.GetString("m_SolderCoverageTHBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SolderGreyMaxTHBox2 的本地化字符串。
        /// </summary>
        public static string m_SolderGreyMaxTHBox2 {
            get {
                return ResourceManager.GetString("m_SolderGreyMaxTHBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SolderGreyMaxTHBox3 的本地化字符串。
        /// </summary>
        public static string m_SolderGreyMaxTHBox3 {
            get {
                return ResourceManager.GetString("m_SolderGreyMaxTHBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SolderGreyMinTHBox2 的本地化字符串。
        /// </summary>
        public static string m_SolderGreyMinTHBox2 {
            get {
                return ResourceManager.GetString("m_SolderGreyMinTHBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_SolderGreyMinTHBox3 的本地化字符串。
        /// </summary>
        public static string m_SolderGreyMinTHBox3 {
            get {
                return ResourceManager.GetString("m_SolderGreyMinTHBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderImagePlaneBox2 的本地化字符串。
        /// </summary>
        public static string m_solderImagePlaneBox2 {
            get {
                return ResourceManager.GetString("m_solderImagePlaneBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderImagePlaneBox3 的本地化字符串。
        /// </summary>
        public static string m_solderImagePlaneBox3 {
            get {
                return ResourceManager.GetString("m_solderImagePlaneBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderModeBox2 的本地化字符串。
        /// </summary>
        public static string m_solderModeBox2 {
            get {
                return ResourceManager.GetString("m_solderModeBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderModeBox3 的本地化字符串。
        /// </summary>
        public static string m_solderModeBox3 {
            get {
                return ResourceManager.GetString("m_solderModeBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderSegmentMode2 的本地化字符串。
        /// </summary>
        public static string m_solderSegmentMode2 {
            get {
                return ResourceManager.GetString("m_solderSegmentMode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_solderSegmentMode3 的本地化字符串。
        /// </summary>
        public static string m_solderSegmentMode3 {
            get {
                return ResourceManager.GetString("m_solderSegmentMode3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_specialCharacterFilter 的本地化字符串。
        /// </summary>
        public static string m_specialCharacterFilter {
            get {
                return ResourceManager.GetString("m_specialCharacterFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_specialCharacters 的本地化字符串。
        /// </summary>
        public static string m_specialCharacters {
            get {
                return ResourceManager.GetString("m_specialCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spEnable 的本地化字符串。
        /// </summary>
        public static string m_spEnable {
            get {
                return ResourceManager.GetString("m_spEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spLogicControl 的本地化字符串。
        /// </summary>
        public static string m_spLogicControl {
            get {
                return ResourceManager.GetString("m_spLogicControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_sPrefixText 的本地化字符串。
        /// </summary>
        public static string m_sPrefixText {
            get {
                return ResourceManager.GetString("m_sPrefixText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spSolderHeightThreshold_um 的本地化字符串。
        /// </summary>
        public static string m_spSolderHeightThreshold_um {
            get {
                return ResourceManager.GetString("m_spSolderHeightThreshold_um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spSolderSlopePosMax 的本地化字符串。
        /// </summary>
        public static string m_spSolderSlopePosMax {
            get {
                return ResourceManager.GetString("m_spSolderSlopePosMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spSolderSlopePosMin 的本地化字符串。
        /// </summary>
        public static string m_spSolderSlopePosMin {
            get {
                return ResourceManager.GetString("m_spSolderSlopePosMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spToeCoverageThresholdPerc 的本地化字符串。
        /// </summary>
        public static string m_spToeCoverageThresholdPerc {
            get {
                return ResourceManager.GetString("m_spToeCoverageThresholdPerc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spToeGreyThreshold 的本地化字符串。
        /// </summary>
        public static string m_spToeGreyThreshold {
            get {
                return ResourceManager.GetString("m_spToeGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spToeHeight_um 的本地化字符串。
        /// </summary>
        public static string m_spToeHeight_um {
            get {
                return ResourceManager.GetString("m_spToeHeight_um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_spToeImagePlane 的本地化字符串。
        /// </summary>
        public static string m_spToeImagePlane {
            get {
                return ResourceManager.GetString("m_spToeImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_threshold 的本地化字符串。
        /// </summary>
        public static string m_threshold {
            get {
                return ResourceManager.GetString("m_threshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_VerThreshMicrons 的本地化字符串。
        /// </summary>
        public static string m_VerThreshMicrons {
            get {
                return ResourceManager.GetString("m_VerThreshMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_VertThresh 的本地化字符串。
        /// </summary>
        public static string m_VertThresh {
            get {
                return ResourceManager.GetString("m_VertThresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_warpageEnabledCoverage 的本地化字符串。
        /// </summary>
        public static string m_warpageEnabledCoverage {
            get {
                return ResourceManager.GetString("m_warpageEnabledCoverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_WidthPercent 的本地化字符串。
        /// </summary>
        public static string m_WidthPercent {
            get {
                return ResourceManager.GetString("m_WidthPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_offset_0 的本地化字符串。
        /// </summary>
        public static string m_x_offset_0 {
            get {
                return ResourceManager.GetString("m_x_offset_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_offset_1 的本地化字符串。
        /// </summary>
        public static string m_x_offset_1 {
            get {
                return ResourceManager.GetString("m_x_offset_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_offset_2 的本地化字符串。
        /// </summary>
        public static string m_x_offset_2 {
            get {
                return ResourceManager.GetString("m_x_offset_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_offset_3 的本地化字符串。
        /// </summary>
        public static string m_x_offset_3 {
            get {
                return ResourceManager.GetString("m_x_offset_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_offset_4 的本地化字符串。
        /// </summary>
        public static string m_x_offset_4 {
            get {
                return ResourceManager.GetString("m_x_offset_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_size_0 的本地化字符串。
        /// </summary>
        public static string m_x_size_0 {
            get {
                return ResourceManager.GetString("m_x_size_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_size_1 的本地化字符串。
        /// </summary>
        public static string m_x_size_1 {
            get {
                return ResourceManager.GetString("m_x_size_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_size_2 的本地化字符串。
        /// </summary>
        public static string m_x_size_2 {
            get {
                return ResourceManager.GetString("m_x_size_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_size_3 的本地化字符串。
        /// </summary>
        public static string m_x_size_3 {
            get {
                return ResourceManager.GetString("m_x_size_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_x_size_4 的本地化字符串。
        /// </summary>
        public static string m_x_size_4 {
            get {
                return ResourceManager.GetString("m_x_size_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_offset_0 的本地化字符串。
        /// </summary>
        public static string m_y_offset_0 {
            get {
                return ResourceManager.GetString("m_y_offset_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_offset_1 的本地化字符串。
        /// </summary>
        public static string m_y_offset_1 {
            get {
                return ResourceManager.GetString("m_y_offset_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_offset_2 的本地化字符串。
        /// </summary>
        public static string m_y_offset_2 {
            get {
                return ResourceManager.GetString("m_y_offset_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_offset_3 的本地化字符串。
        /// </summary>
        public static string m_y_offset_3 {
            get {
                return ResourceManager.GetString("m_y_offset_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_offset_4 的本地化字符串。
        /// </summary>
        public static string m_y_offset_4 {
            get {
                return ResourceManager.GetString("m_y_offset_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_size_0 的本地化字符串。
        /// </summary>
        public static string m_y_size_0 {
            get {
                return ResourceManager.GetString("m_y_size_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_size_1 的本地化字符串。
        /// </summary>
        public static string m_y_size_1 {
            get {
                return ResourceManager.GetString("m_y_size_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_size_2 的本地化字符串。
        /// </summary>
        public static string m_y_size_2 {
            get {
                return ResourceManager.GetString("m_y_size_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_size_3 的本地化字符串。
        /// </summary>
        public static string m_y_size_3 {
            get {
                return ResourceManager.GetString("m_y_size_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   m_y_size_4 的本地化字符串。
        /// </summary>
        public static string m_y_size_4 {
            get {
                return ResourceManager.GetString("m_y_size_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mask_range 的本地化字符串。
        /// </summary>
        public static string mask_range {
            get {
                return ResourceManager.GetString("mask_range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mask_thres 的本地化字符串。
        /// </summary>
        public static string mask_thres {
            get {
                return ResourceManager.GetString("mask_thres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   maxLengthMeasureEnable 的本地化字符串。
        /// </summary>
        public static string maxLengthMeasureEnable {
            get {
                return ResourceManager.GetString("maxLengthMeasureEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   maxLengthMeasureThreshold 的本地化字符串。
        /// </summary>
        public static string maxLengthMeasureThreshold {
            get {
                return ResourceManager.GetString("maxLengthMeasureThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   maxWidthMeasureEnable 的本地化字符串。
        /// </summary>
        public static string maxWidthMeasureEnable {
            get {
                return ResourceManager.GetString("maxWidthMeasureEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   maxWidthMeasureThreshold 的本地化字符串。
        /// </summary>
        public static string maxWidthMeasureThreshold {
            get {
                return ResourceManager.GetString("maxWidthMeasureThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeBridgeHeight 的本地化字符串。
        /// </summary>
        public static string MBridgeBridgeHeight {
            get {
                return ResourceManager.GetString("MBridgeBridgeHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeBridgeMode 的本地化字符串。
        /// </summary>
        public static string MBridgeBridgeMode {
            get {
                return ResourceManager.GetString("MBridgeBridgeMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeFollowLocator 的本地化字符串。
        /// </summary>
        public static string MBridgeFollowLocator {
            get {
                return ResourceManager.GetString("MBridgeFollowLocator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeGreyThreshold 的本地化字符串。
        /// </summary>
        public static string MBridgeGreyThreshold {
            get {
                return ResourceManager.GetString("MBridgeGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeImagePlane 的本地化字符串。
        /// </summary>
        public static string MBridgeImagePlane {
            get {
                return ResourceManager.GetString("MBridgeImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeLength 的本地化字符串。
        /// </summary>
        public static string MBridgeLength {
            get {
                return ResourceManager.GetString("MBridgeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeOffset 的本地化字符串。
        /// </summary>
        public static string MBridgeOffset {
            get {
                return ResourceManager.GetString("MBridgeOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeOffsetX 的本地化字符串。
        /// </summary>
        public static string MBridgeOffsetX {
            get {
                return ResourceManager.GetString("MBridgeOffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeOffsetY 的本地化字符串。
        /// </summary>
        public static string MBridgeOffsetY {
            get {
                return ResourceManager.GetString("MBridgeOffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeSize 的本地化字符串。
        /// </summary>
        public static string MBridgeSize {
            get {
                return ResourceManager.GetString("MBridgeSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeSwitch3D 的本地化字符串。
        /// </summary>
        public static string MBridgeSwitch3D {
            get {
                return ResourceManager.GetString("MBridgeSwitch3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeTipLength 的本地化字符串。
        /// </summary>
        public static string MBridgeTipLength {
            get {
                return ResourceManager.GetString("MBridgeTipLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeWidth 的本地化字符串。
        /// </summary>
        public static string MBridgeWidth {
            get {
                return ResourceManager.GetString("MBridgeWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeWidthPercent2D 的本地化字符串。
        /// </summary>
        public static string MBridgeWidthPercent2D {
            get {
                return ResourceManager.GetString("MBridgeWidthPercent2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MBridgeWidthThreshold 的本地化字符串。
        /// </summary>
        public static string MBridgeWidthThreshold {
            get {
                return ResourceManager.GetString("MBridgeWidthThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MCoplanLength 的本地化字符串。
        /// </summary>
        public static string MCoplanLength {
            get {
                return ResourceManager.GetString("MCoplanLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MCoplanOffsetX 的本地化字符串。
        /// </summary>
        public static string MCoplanOffsetX {
            get {
                return ResourceManager.GetString("MCoplanOffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MCoplanOffsetY 的本地化字符串。
        /// </summary>
        public static string MCoplanOffsetY {
            get {
                return ResourceManager.GetString("MCoplanOffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MCoplanWidth 的本地化字符串。
        /// </summary>
        public static string MCoplanWidth {
            get {
                return ResourceManager.GetString("MCoplanWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage1Length 的本地化字符串。
        /// </summary>
        public static string MDamage1Length {
            get {
                return ResourceManager.GetString("MDamage1Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage1OffsetX 的本地化字符串。
        /// </summary>
        public static string MDamage1OffsetX {
            get {
                return ResourceManager.GetString("MDamage1OffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage1OffsetY 的本地化字符串。
        /// </summary>
        public static string MDamage1OffsetY {
            get {
                return ResourceManager.GetString("MDamage1OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage1Width 的本地化字符串。
        /// </summary>
        public static string MDamage1Width {
            get {
                return ResourceManager.GetString("MDamage1Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage2Length 的本地化字符串。
        /// </summary>
        public static string MDamage2Length {
            get {
                return ResourceManager.GetString("MDamage2Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage2OffsetX 的本地化字符串。
        /// </summary>
        public static string MDamage2OffsetX {
            get {
                return ResourceManager.GetString("MDamage2OffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage2OffsetY 的本地化字符串。
        /// </summary>
        public static string MDamage2OffsetY {
            get {
                return ResourceManager.GetString("MDamage2OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage2Width 的本地化字符串。
        /// </summary>
        public static string MDamage2Width {
            get {
                return ResourceManager.GetString("MDamage2Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage3Length 的本地化字符串。
        /// </summary>
        public static string MDamage3Length {
            get {
                return ResourceManager.GetString("MDamage3Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage3OffsetX 的本地化字符串。
        /// </summary>
        public static string MDamage3OffsetX {
            get {
                return ResourceManager.GetString("MDamage3OffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage3OffsetY 的本地化字符串。
        /// </summary>
        public static string MDamage3OffsetY {
            get {
                return ResourceManager.GetString("MDamage3OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage3Width 的本地化字符串。
        /// </summary>
        public static string MDamage3Width {
            get {
                return ResourceManager.GetString("MDamage3Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage4Length 的本地化字符串。
        /// </summary>
        public static string MDamage4Length {
            get {
                return ResourceManager.GetString("MDamage4Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage4OffsetX 的本地化字符串。
        /// </summary>
        public static string MDamage4OffsetX {
            get {
                return ResourceManager.GetString("MDamage4OffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage4OffsetY 的本地化字符串。
        /// </summary>
        public static string MDamage4OffsetY {
            get {
                return ResourceManager.GetString("MDamage4OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MDamage4Width 的本地化字符串。
        /// </summary>
        public static string MDamage4Width {
            get {
                return ResourceManager.GetString("MDamage4Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   minLengthMeasureEnable 的本地化字符串。
        /// </summary>
        public static string minLengthMeasureEnable {
            get {
                return ResourceManager.GetString("minLengthMeasureEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   minLengthMeasureThreshold 的本地化字符串。
        /// </summary>
        public static string minLengthMeasureThreshold {
            get {
                return ResourceManager.GetString("minLengthMeasureThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   minWidthMeasureEnable 的本地化字符串。
        /// </summary>
        public static string minWidthMeasureEnable {
            get {
                return ResourceManager.GetString("minWidthMeasureEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   minWidthMeasureThreshold 的本地化字符串。
        /// </summary>
        public static string minWidthMeasureThreshold {
            get {
                return ResourceManager.GetString("minWidthMeasureThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mirror_3d 的本地化字符串。
        /// </summary>
        public static string mirror_3d {
            get {
                return ResourceManager.GetString("mirror_3d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   missing_offset 的本地化字符串。
        /// </summary>
        public static string missing_offset {
            get {
                return ResourceManager.GetString("missing_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   missing_size 的本地化字符串。
        /// </summary>
        public static string missing_size {
            get {
                return ResourceManager.GetString("missing_size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Missing1Length 的本地化字符串。
        /// </summary>
        public static string Missing1Length {
            get {
                return ResourceManager.GetString("Missing1Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Missing1OffsetX 的本地化字符串。
        /// </summary>
        public static string Missing1OffsetX {
            get {
                return ResourceManager.GetString("Missing1OffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Missing1OffsetY 的本地化字符串。
        /// </summary>
        public static string Missing1OffsetY {
            get {
                return ResourceManager.GetString("Missing1OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Missing1Width 的本地化字符串。
        /// </summary>
        public static string Missing1Width {
            get {
                return ResourceManager.GetString("Missing1Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   missingAlternate 的本地化字符串。
        /// </summary>
        public static string missingAlternate {
            get {
                return ResourceManager.GetString("missingAlternate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   missingLeadThreshold 的本地化字符串。
        /// </summary>
        public static string missingLeadThreshold {
            get {
                return ResourceManager.GetString("missingLeadThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   missingThreshold 的本地化字符串。
        /// </summary>
        public static string missingThreshold {
            get {
                return ResourceManager.GetString("missingThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointCoverageThreshold 的本地化字符串。
        /// </summary>
        public static string MJointCoverageThreshold {
            get {
                return ResourceManager.GetString("MJointCoverageThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointExCopperCoverage 的本地化字符串。
        /// </summary>
        public static string MJointExCopperCoverage {
            get {
                return ResourceManager.GetString("MJointExCopperCoverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointExCopperGreyThreshold 的本地化字符串。
        /// </summary>
        public static string MJointExCopperGreyThreshold {
            get {
                return ResourceManager.GetString("MJointExCopperGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointExCopperMode 的本地化字符串。
        /// </summary>
        public static string MJointExCopperMode {
            get {
                return ResourceManager.GetString("MJointExCopperMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointFilletSolderGreyThreshold 的本地化字符串。
        /// </summary>
        public static string MJointFilletSolderGreyThreshold {
            get {
                return ResourceManager.GetString("MJointFilletSolderGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointFilletSolderHeightThreshold 的本地化字符串。
        /// </summary>
        public static string MJointFilletSolderHeightThreshold {
            get {
                return ResourceManager.GetString("MJointFilletSolderHeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointFilletSolderImagePlane 的本地化字符串。
        /// </summary>
        public static string MJointFilletSolderImagePlane {
            get {
                return ResourceManager.GetString("MJointFilletSolderImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointFilletSolderLength 的本地化字符串。
        /// </summary>
        public static string MJointFilletSolderLength {
            get {
                return ResourceManager.GetString("MJointFilletSolderLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointFilletSolderWidth 的本地化字符串。
        /// </summary>
        public static string MJointFilletSolderWidth {
            get {
                return ResourceManager.GetString("MJointFilletSolderWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointGreyThreshold 的本地化字符串。
        /// </summary>
        public static string MJointGreyThreshold {
            get {
                return ResourceManager.GetString("MJointGreyThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointHeightThreshold 的本地化字符串。
        /// </summary>
        public static string MJointHeightThreshold {
            get {
                return ResourceManager.GetString("MJointHeightThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointHeightThresholdUM 的本地化字符串。
        /// </summary>
        public static string MJointHeightThresholdUM {
            get {
                return ResourceManager.GetString("MJointHeightThresholdUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointImagePlane 的本地化字符串。
        /// </summary>
        public static string MJointImagePlane {
            get {
                return ResourceManager.GetString("MJointImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointJointMode 的本地化字符串。
        /// </summary>
        public static string MJointJointMode {
            get {
                return ResourceManager.GetString("MJointJointMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointLength 的本地化字符串。
        /// </summary>
        public static string MJointLength {
            get {
                return ResourceManager.GetString("MJointLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointOffset 的本地化字符串。
        /// </summary>
        public static string MJointOffset {
            get {
                return ResourceManager.GetString("MJointOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointOffsetX 的本地化字符串。
        /// </summary>
        public static string MJointOffsetX {
            get {
                return ResourceManager.GetString("MJointOffsetX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MJointOffsetY 的本地化字符串。
        /// </summary>
        public static string MJointOffsetY {
            get {
                return ResourceManager.GetString("MJointOffsetY", resourceCulture);
            }
        }
    }
}
