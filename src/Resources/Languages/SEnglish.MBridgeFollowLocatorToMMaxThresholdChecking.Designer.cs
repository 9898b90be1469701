namespace RalbeRex.Resources.Languages {
    public partial class SEnglish {
        
        public static string m_bridgeFollowLocator {
            get {
                return ResourceManager.GetString("m_bridgeFollowLocator", resourceCulture);
            }
        }
        
        public static string m_bridgeGreyThreshold {
            get {
                return ResourceManager.GetString("m_bridgeGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_bridgeHeightThreshold {
            get {
                return ResourceManager.GetString("m_bridgeHeightThreshold", resourceCulture);
            }
        }
        
        public static string m_bridgeImagePlane {
            get {
                return ResourceManager.GetString("m_bridgeImagePlane", resourceCulture);
            }
        }
        
        public static string m_bridgeMaskArea {
            get {
                return ResourceManager.GetString("m_bridgeMaskArea", resourceCulture);
            }
        }
        
        public static string m_bridgeMode {
            get {
                return ResourceManager.GetString("m_bridgeMode", resourceCulture);
            }
        }
        
        public static string m_bridgeMode3D {
            get {
                return ResourceManager.GetString("m_bridgeMode3D", resourceCulture);
            }
        }
        
        public static string m_bridgeWidthPercent2D {
            get {
                return ResourceManager.GetString("m_bridgeWidthPercent2D", resourceCulture);
            }
        }
        
        public static string m_bridgeWidthThreshold {
            get {
                return ResourceManager.GetString("m_bridgeWidthThreshold", resourceCulture);
            }
        }
        
        public static string m_bridgingGreyMaxTH {
            get {
                return ResourceManager.GetString("m_bridgingGreyMaxTH", resourceCulture);
            }
        }
        
        public static string m_bridgingGreyMinTH {
            get {
                return ResourceManager.GetString("m_bridgingGreyMinTH", resourceCulture);
            }
        }
        
        public static string m_bridgingImagePlane {
            get {
                return ResourceManager.GetString("m_bridgingImagePlane", resourceCulture);
            }
        }
        
        public static string m_bridgingMode {
            get {
                return ResourceManager.GetString("m_bridgingMode", resourceCulture);
            }
        }
        
        public static string m_bridgingShape {
            get {
                return ResourceManager.GetString("m_bridgingShape", resourceCulture);
            }
        }
        
        public static string m_bridgingShapeSize {
            get {
                return ResourceManager.GetString("m_bridgingShapeSize", resourceCulture);
            }
        }
        
        public static string m_bridgingSizeTH {
            get {
                return ResourceManager.GetString("m_bridgingSizeTH", resourceCulture);
            }
        }
        
        public static string m_bUseRedOffset {
            get {
                return ResourceManager.GetString("m_bUseRedOffset", resourceCulture);
            }
        }
        
        public static string m_calcMode {
            get {
                return ResourceManager.GetString("m_calcMode", resourceCulture);
            }
        }
        
        public static string m_calcMode_obj {
            get {
                return ResourceManager.GetString("m_calcMode_obj", resourceCulture);
            }
        }
        
        public static string m_CheckPolarity {
            get {
                return ResourceManager.GetString("m_CheckPolarity", resourceCulture);
            }
        }
        
        public static string m_ColourContrast {
            get {
                return ResourceManager.GetString("m_ColourContrast", resourceCulture);
            }
        }
        
        public static string m_Comment {
            get {
                return ResourceManager.GetString("m_Comment", resourceCulture);
            }
        }
        
        public static string m_convertFlag {
            get {
                return ResourceManager.GetString("m_convertFlag", resourceCulture);
            }
        }
        
        public static string m_count {
            get {
                return ResourceManager.GetString("m_count", resourceCulture);
            }
        }
        
        public static string m_customHeightCut {
            get {
                return ResourceManager.GetString("m_customHeightCut", resourceCulture);
            }
        }
        
        public static string m_customHeightHigh {
            get {
                return ResourceManager.GetString("m_customHeightHigh", resourceCulture);
            }
        }
        
        public static string m_customHeightLow {
            get {
                return ResourceManager.GetString("m_customHeightLow", resourceCulture);
            }
        }
        
        public static string m_customHeightMode {
            get {
                return ResourceManager.GetString("m_customHeightMode", resourceCulture);
            }
        }
        
        public static string m_CustomOffsetX {
            get {
                return ResourceManager.GetString("m_CustomOffsetX", resourceCulture);
            }
        }
        
        public static string m_CustomOffsetY {
            get {
                return ResourceManager.GetString("m_CustomOffsetY", resourceCulture);
            }
        }
        
        public static string m_CustomSizeX {
            get {
                return ResourceManager.GetString("m_CustomSizeX", resourceCulture);
            }
        }
        
        public static string m_CustomSizeY {
            get {
                return ResourceManager.GetString("m_CustomSizeY", resourceCulture);
            }
        }
        
        public static string m_CyanBoxGreyTH {
            get {
                return ResourceManager.GetString("m_CyanBoxGreyTH", resourceCulture);
            }
        }
        
        public static string m_diameter_size0 {
            get {
                return ResourceManager.GetString("m_diameter_size0", resourceCulture);
            }
        }
        
        public static string m_diameter_size1 {
            get {
                return ResourceManager.GetString("m_diameter_size1", resourceCulture);
            }
        }
        
        public static string m_direction {
            get {
                return ResourceManager.GetString("m_direction", resourceCulture);
            }
        }
        
        public static string m_DisplayTransformEnabled {
            get {
                return ResourceManager.GetString("m_DisplayTransformEnabled", resourceCulture);
            }
        }
        
        public static string m_ecCoverageThresholdPerc {
            get {
                return ResourceManager.GetString("m_ecCoverageThresholdPerc", resourceCulture);
            }
        }
        
        public static string m_ecEnable {
            get {
                return ResourceManager.GetString("m_ecEnable", resourceCulture);
            }
        }
        
        public static string m_ecGreyThreshold {
            get {
                return ResourceManager.GetString("m_ecGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_edgeSelection {
            get {
                return ResourceManager.GetString("m_edgeSelection", resourceCulture);
            }
        }
        
        public static string m_ExcessCoverageTH {
            get {
                return ResourceManager.GetString("m_ExcessCoverageTH", resourceCulture);
            }
        }
        
        public static string m_ExcessGreyMaxTH {
            get {
                return ResourceManager.GetString("m_ExcessGreyMaxTH", resourceCulture);
            }
        }
        
        public static string m_ExcessGreyMinTH {
            get {
                return ResourceManager.GetString("m_ExcessGreyMinTH", resourceCulture);
            }
        }
        
        public static string m_ExcessImagePlane {
            get {
                return ResourceManager.GetString("m_ExcessImagePlane", resourceCulture);
            }
        }
        
        public static string m_ExcessSolderInpsection {
            get {
                return ResourceManager.GetString("m_ExcessSolderInpsection", resourceCulture);
            }
        }
        
        public static string m_failAs {
            get {
                return ResourceManager.GetString("m_failAs", resourceCulture);
            }
        }
        
        public static string m_followLocator {
            get {
                return ResourceManager.GetString("m_followLocator", resourceCulture);
            }
        }
        
        public static string m_followLocator1 {
            get {
                return ResourceManager.GetString("m_followLocator1", resourceCulture);
            }
        }
        
        public static string m_followLocator2 {
            get {
                return ResourceManager.GetString("m_followLocator2", resourceCulture);
            }
        }
        
        public static string m_followLocator3 {
            get {
                return ResourceManager.GetString("m_followLocator3", resourceCulture);
            }
        }
        
        public static string m_fsGreyThreshold {
            get {
                return ResourceManager.GetString("m_fsGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_fsHeightThreshold_um {
            get {
                return ResourceManager.GetString("m_fsHeightThreshold_um", resourceCulture);
            }
        }
        
        public static string m_fsImagePlane {
            get {
                return ResourceManager.GetString("m_fsImagePlane", resourceCulture);
            }
        }
        
        public static string m_fsSolderLengthPerc {
            get {
                return ResourceManager.GetString("m_fsSolderLengthPerc", resourceCulture);
            }
        }
        
        public static string m_fsSolderSlopeEnabled {
            get {
                return ResourceManager.GetString("m_fsSolderSlopeEnabled", resourceCulture);
            }
        }
        
        public static string m_fsSolderSlopeThreshold {
            get {
                return ResourceManager.GetString("m_fsSolderSlopeThreshold", resourceCulture);
            }
        }
        
        public static string m_fsWidthPerc {
            get {
                return ResourceManager.GetString("m_fsWidthPerc", resourceCulture);
            }
        }
        
        public static string m_GreyThreshold {
            get {
                return ResourceManager.GetString("m_GreyThreshold", resourceCulture);
            }
        }
        
        public static string m_greyThresholdCoverage {
            get {
                return ResourceManager.GetString("m_greyThresholdCoverage", resourceCulture);
            }
        }
        
        public static string m_GreyThresholdUpper {
            get {
                return ResourceManager.GetString("m_GreyThresholdUpper", resourceCulture);
            }
        }
        
        public static string m_greyThresholdValue {
            get {
                return ResourceManager.GetString("m_greyThresholdValue", resourceCulture);
            }
        }
        
        public static string m_HasAddBox {
            get {
                return ResourceManager.GetString("m_HasAddBox", resourceCulture);
            }
        }
        
        public static string m_heightValue {
            get {
                return ResourceManager.GetString("m_heightValue", resourceCulture);
            }
        }
        
        public static string m_HorThreshMicrons {
            get {
                return ResourceManager.GetString("m_HorThreshMicrons", resourceCulture);
            }
        }
        
        public static string m_HorzThresh {
            get {
                return ResourceManager.GetString("m_HorzThresh", resourceCulture);
            }
        }
        
        public static string m_iAcceptableLength {
            get {
                return ResourceManager.GetString("m_iAcceptableLength", resourceCulture);
            }
        }
        
        public static string m_iAngleCalcMode {
            get {
                return ResourceManager.GetString("m_iAngleCalcMode", resourceCulture);
            }
        }
        
        public static string m_iBigDotSize {
            get {
                return ResourceManager.GetString("m_iBigDotSize", resourceCulture);
            }
        }
        
        public static string m_iBlobBrightMajorDefectCount {
            get {
                return ResourceManager.GetString("m_iBlobBrightMajorDefectCount", resourceCulture);
            }
        }
        
        public static string m_iBlobBrightMajorErrCode {
            get {
                return ResourceManager.GetString("m_iBlobBrightMajorErrCode", resourceCulture);
            }
        }
        
        public static string m_iBlobBrightMinorDefectCount {
            get {
                return ResourceManager.GetString("m_iBlobBrightMinorDefectCount", resourceCulture);
            }
        }
        
        public static string m_iBlobBrightMinorErrCode {
            get {
                return ResourceManager.GetString("m_iBlobBrightMinorErrCode", resourceCulture);
            }
        }
        
        public static string m_iBlobDarkMajorErrCode {
            get {
                return ResourceManager.GetString("m_iBlobDarkMajorErrCode", resourceCulture);
            }
        }
        
        public static string m_iBlobDarkMinorErrCode {
            get {
                return ResourceManager.GetString("m_iBlobDarkMinorErrCode", resourceCulture);
            }
        }
        
        public static string m_iBlobSizeThreshold {
            get {
                return ResourceManager.GetString("m_iBlobSizeThreshold", resourceCulture);
            }
        }
        
        public static string m_iBoxCount {
            get {
                return ResourceManager.GetString("m_iBoxCount", resourceCulture);
            }
        }
        
        public static string m_iBoxMode {
            get {
                return ResourceManager.GetString("m_iBoxMode", resourceCulture);
            }
        }
        
        public static string m_iBoxOffsetX {
            get {
                return ResourceManager.GetString("m_iBoxOffsetX", resourceCulture);
            }
        }
        
        public static string m_iBoxOffsetY {
            get {
                return ResourceManager.GetString("m_iBoxOffsetY", resourceCulture);
            }
        }
        
        public static string m_iBoxSizeX {
            get {
                return ResourceManager.GetString("m_iBoxSizeX", resourceCulture);
            }
        }
        
        public static string m_iBoxSizeY {
            get {
                return ResourceManager.GetString("m_iBoxSizeY", resourceCulture);
            }
        }
        
        public static string m_iBrightBigDotFailAs {
            get {
                return ResourceManager.GetString("m_iBrightBigDotFailAs", resourceCulture);
            }
        }
        
        public static string m_iBrightMinSizeFilter {
            get {
                return ResourceManager.GetString("m_iBrightMinSizeFilter", resourceCulture);
            }
        }
        
        public static string m_iBrightSmallDotFailAs {
            get {
                return ResourceManager.GetString("m_iBrightSmallDotFailAs", resourceCulture);
            }
        }
        
        public static string m_iBrightThreshold {
            get {
                return ResourceManager.GetString("m_iBrightThreshold", resourceCulture);
            }
        }
        
        public static string m_iCalcMode {
            get {
                return ResourceManager.GetString("m_iCalcMode", resourceCulture);
            }
        }
        
        public static string m_iCodeType {
            get {
                return ResourceManager.GetString("m_iCodeType", resourceCulture);
            }
        }
        
        public static string m_iCorrFailed {
            get {
                return ResourceManager.GetString("m_iCorrFailed", resourceCulture);
            }
        }
        
        public static string m_iCorrThreshold {
            get {
                return ResourceManager.GetString("m_iCorrThreshold", resourceCulture);
            }
        }
        
        public static string m_iCutoffSize {
            get {
                return ResourceManager.GetString("m_iCutoffSize", resourceCulture);
            }
        }
        
        public static string m_iCuttoffNum {
            get {
                return ResourceManager.GetString("m_iCuttoffNum", resourceCulture);
            }
        }
        
        public static string m_iDarkBigDotFailAs {
            get {
                return ResourceManager.GetString("m_iDarkBigDotFailAs", resourceCulture);
            }
        }
        
        public static string m_iDarkSmallDotFailAs {
            get {
                return ResourceManager.GetString("m_iDarkSmallDotFailAs", resourceCulture);
            }
        }
        
        public static string m_iDarkThreshold {
            get {
                return ResourceManager.GetString("m_iDarkThreshold", resourceCulture);
            }
        }
        
        public static string m_iDilationFactor {
            get {
                return ResourceManager.GetString("m_iDilationFactor", resourceCulture);
            }
        }
        
        public static string m_iDispInfo {
            get {
                return ResourceManager.GetString("m_iDispInfo", resourceCulture);
            }
        }
        
        public static string m_iErosionIndex {
            get {
                return ResourceManager.GetString("m_iErosionIndex", resourceCulture);
            }
        }
        
        public static string m_iExpectedGray {
            get {
                return ResourceManager.GetString("m_iExpectedGray", resourceCulture);
            }
        }
        
        public static string m_iExpectedGrayTolerance {
            get {
                return ResourceManager.GetString("m_iExpectedGrayTolerance", resourceCulture);
            }
        }
        
        public static string m_iExpectedVal {
            get {
                return ResourceManager.GetString("m_iExpectedVal", resourceCulture);
            }
        }
        
        public static string m_iExtraPart {
            get {
                return ResourceManager.GetString("m_iExtraPart", resourceCulture);
            }
        }
        
        public static string m_iFixedHeight {
            get {
                return ResourceManager.GetString("m_iFixedHeight", resourceCulture);
            }
        }
        
        public static string m_iFlipped {
            get {
                return ResourceManager.GetString("m_iFlipped", resourceCulture);
            }
        }
        
        public static string m_iFollowLocator {
            get {
                return ResourceManager.GetString("m_iFollowLocator", resourceCulture);
            }
        }
        
        public static string m_iFormat {
            get {
                return ResourceManager.GetString("m_iFormat", resourceCulture);
            }
        }
        
        public static string m_iGreyThreshold {
            get {
                return ResourceManager.GetString("m_iGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_iHorThreshold {
            get {
                return ResourceManager.GetString("m_iHorThreshold", resourceCulture);
            }
        }
        
        public static string m_iHysteresisPercentage {
            get {
                return ResourceManager.GetString("m_iHysteresisPercentage", resourceCulture);
            }
        }
        
        public static string m_iImagePlane {
            get {
                return ResourceManager.GetString("m_iImagePlane", resourceCulture);
            }
        }
        
        public static string m_iInspBoxOffsetX {
            get {
                return ResourceManager.GetString("m_iInspBoxOffsetX", resourceCulture);
            }
        }
        
        public static string m_iInspBoxOffsetY {
            get {
                return ResourceManager.GetString("m_iInspBoxOffsetY", resourceCulture);
            }
        }
        
        public static string m_iInspBoxSizeX {
            get {
                return ResourceManager.GetString("m_iInspBoxSizeX", resourceCulture);
            }
        }
        
        public static string m_iInspBoxSizeY {
            get {
                return ResourceManager.GetString("m_iInspBoxSizeY", resourceCulture);
            }
        }
        
        public static string m_iInvertOption {
            get {
                return ResourceManager.GetString("m_iInvertOption", resourceCulture);
            }
        }
        
        public static string m_iJointBoxHeight {
            get {
                return ResourceManager.GetString("m_iJointBoxHeight", resourceCulture);
            }
        }
        
        public static string m_iJointBoxWidth {
            get {
                return ResourceManager.GetString("m_iJointBoxWidth", resourceCulture);
            }
        }
        
        public static string m_ImagePlane {
            get {
                return ResourceManager.GetString("m_ImagePlane", resourceCulture);
            }
        }
        
        public static string m_imagePlane2D {
            get {
                return ResourceManager.GetString("m_imagePlane2D", resourceCulture);
            }
        }
        
        public static string m_imagePlane2DCoverage {
            get {
                return ResourceManager.GetString("m_imagePlane2DCoverage", resourceCulture);
            }
        }
        
        public static string m_iMarkH {
            get {
                return ResourceManager.GetString("m_iMarkH", resourceCulture);
            }
        }
        
        public static string m_iMarkW {
            get {
                return ResourceManager.GetString("m_iMarkW", resourceCulture);
            }
        }
        
        public static string m_iMarkX {
            get {
                return ResourceManager.GetString("m_iMarkX", resourceCulture);
            }
        }
        
        public static string m_iMarkY {
            get {
                return ResourceManager.GetString("m_iMarkY", resourceCulture);
            }
        }
        
        public static string m_iMaskImagePlane {
            get {
                return ResourceManager.GetString("m_iMaskImagePlane", resourceCulture);
            }
        }
        
        public static string m_iMaskLowerThreshold {
            get {
                return ResourceManager.GetString("m_iMaskLowerThreshold", resourceCulture);
            }
        }
        
        public static string m_iMaskUpperThreshold {
            get {
                return ResourceManager.GetString("m_iMaskUpperThreshold", resourceCulture);
            }
        }
        
        public static string m_iMatrixDimX {
            get {
                return ResourceManager.GetString("m_iMatrixDimX", resourceCulture);
            }
        }
        
        public static string m_iMatrixDimY {
            get {
                return ResourceManager.GetString("m_iMatrixDimY", resourceCulture);
            }
        }
        
        public static string m_iMaxBarcodeLength {
            get {
                return ResourceManager.GetString("m_iMaxBarcodeLength", resourceCulture);
            }
        }
        
        public static string m_iMaxHeight {
            get {
                return ResourceManager.GetString("m_iMaxHeight", resourceCulture);
            }
        }
        
        public static string m_iMedianFilter {
            get {
                return ResourceManager.GetString("m_iMedianFilter", resourceCulture);
            }
        }
        
        public static string m_iMinBarcodeLength {
            get {
                return ResourceManager.GetString("m_iMinBarcodeLength", resourceCulture);
            }
        }
        
        public static string m_iMinDotSize {
            get {
                return ResourceManager.GetString("m_iMinDotSize", resourceCulture);
            }
        }
        
        public static string m_iMinHeight {
            get {
                return ResourceManager.GetString("m_iMinHeight", resourceCulture);
            }
        }
        
        public static string m_iMinSize {
            get {
                return ResourceManager.GetString("m_iMinSize", resourceCulture);
            }
        }
        
        public static string m_iMode {
            get {
                return ResourceManager.GetString("m_iMode", resourceCulture);
            }
        }
        
        public static string m_iNegativeErrCode {
            get {
                return ResourceManager.GetString("m_iNegativeErrCode", resourceCulture);
            }
        }
        
        public static string m_iNegativeGreyThreshold {
            get {
                return ResourceManager.GetString("m_iNegativeGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_iNegativeGreyThreshold_um {
            get {
                return ResourceManager.GetString("m_iNegativeGreyThreshold_um", resourceCulture);
            }
        }
        
        public static string m_iNegativePercentage {
            get {
                return ResourceManager.GetString("m_iNegativePercentage", resourceCulture);
            }
        }
        
        public static string m_iNoChecksum {
            get {
                return ResourceManager.GetString("m_iNoChecksum", resourceCulture);
            }
        }
        
        public static string m_insp_offset {
            get {
                return ResourceManager.GetString("m_insp_offset", resourceCulture);
            }
        }
        
        public static string m_insp_size {
            get {
                return ResourceManager.GetString("m_insp_size", resourceCulture);
            }
        }
        
        public static string m_InspectAllOrrientation {
            get {
                return ResourceManager.GetString("m_InspectAllOrrientation", resourceCulture);
            }
        }
        
        public static string m_iNumberOfPartition {
            get {
                return ResourceManager.GetString("m_iNumberOfPartition", resourceCulture);
            }
        }
        
        public static string m_inverseLogic {
            get {
                return ResourceManager.GetString("m_inverseLogic", resourceCulture);
            }
        }
        
        public static string m_iOffsetX {
            get {
                return ResourceManager.GetString("m_iOffsetX", resourceCulture);
            }
        }
        
        public static string m_iOffsetY {
            get {
                return ResourceManager.GetString("m_iOffsetY", resourceCulture);
            }
        }
        
        public static string m_iperiodicBreak {
            get {
                return ResourceManager.GetString("m_iperiodicBreak", resourceCulture);
            }
        }
        
        public static string m_iPositiveErrCode {
            get {
                return ResourceManager.GetString("m_iPositiveErrCode", resourceCulture);
            }
        }
        
        public static string m_iPositiveGreyThreshold {
            get {
                return ResourceManager.GetString("m_iPositiveGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_iPositiveGreyThreshold_um {
            get {
                return ResourceManager.GetString("m_iPositiveGreyThreshold_um", resourceCulture);
            }
        }
        
        public static string m_iPositivePercentage {
            get {
                return ResourceManager.GetString("m_iPositivePercentage", resourceCulture);
            }
        }
        
        public static string m_iPresenceMode {
            get {
                return ResourceManager.GetString("m_iPresenceMode", resourceCulture);
            }
        }
        
        public static string m_iPresenceThreshold {
            get {
                return ResourceManager.GetString("m_iPresenceThreshold", resourceCulture);
            }
        }
        
        public static string m_iRedOffsetX {
            get {
                return ResourceManager.GetString("m_iRedOffsetX", resourceCulture);
            }
        }
        
        public static string m_iRedOffsetY {
            get {
                return ResourceManager.GetString("m_iRedOffsetY", resourceCulture);
            }
        }
        
        public static string m_iRotationEnable {
            get {
                return ResourceManager.GetString("m_iRotationEnable", resourceCulture);
            }
        }
        
        public static string m_iRotationThreshold {
            get {
                return ResourceManager.GetString("m_iRotationThreshold", resourceCulture);
            }
        }
        
        public static string m_Is3DMode {
            get {
                return ResourceManager.GetString("m_Is3DMode", resourceCulture);
            }
        }
        
        public static string m_is3dMode2 {
            get {
                return ResourceManager.GetString("m_is3dMode2", resourceCulture);
            }
        }
        
        public static string m_isAngleMode {
            get {
                return ResourceManager.GetString("m_isAngleMode", resourceCulture);
            }
        }
        
        public static string m_isBodyDarkOnBright {
            get {
                return ResourceManager.GetString("m_isBodyDarkOnBright", resourceCulture);
            }
        }
        
        public static string m_isBodyDarkOnBright2 {
            get {
                return ResourceManager.GetString("m_isBodyDarkOnBright2", resourceCulture);
            }
        }
        
        public static string m_iScaleIndexX {
            get {
                return ResourceManager.GetString("m_iScaleIndexX", resourceCulture);
            }
        }
        
        public static string m_iScaleIndexY {
            get {
                return ResourceManager.GetString("m_iScaleIndexY", resourceCulture);
            }
        }
        
        public static string m_IsDDEnabled {
            get {
                return ResourceManager.GetString("m_IsDDEnabled", resourceCulture);
            }
        }
        
        public static string m_iSearchBoxOffsetX {
            get {
                return ResourceManager.GetString("m_iSearchBoxOffsetX", resourceCulture);
            }
        }
        
        public static string m_iSearchBoxOffsetY {
            get {
                return ResourceManager.GetString("m_iSearchBoxOffsetY", resourceCulture);
            }
        }
        
        public static string m_iSearchBoxSizeX {
            get {
                return ResourceManager.GetString("m_iSearchBoxSizeX", resourceCulture);
            }
        }
        
        public static string m_iSearchBoxSizeY {
            get {
                return ResourceManager.GetString("m_iSearchBoxSizeY", resourceCulture);
            }
        }
        
        public static string m_iSelectedForTraining_Colour {
            get {
                return ResourceManager.GetString("m_iSelectedForTraining_Colour", resourceCulture);
            }
        }
        
        public static string m_iSelectedForTraining_SSM {
            get {
                return ResourceManager.GetString("m_iSelectedForTraining_SSM", resourceCulture);
            }
        }
        
        public static string m_isEnable2ndRulerMode {
            get {
                return ResourceManager.GetString("m_isEnable2ndRulerMode", resourceCulture);
            }
        }
        
        public static string m_IsEnabled {
            get {
                return ResourceManager.GetString("m_IsEnabled", resourceCulture);
            }
        }
        
        public static string m_iSizeX {
            get {
                return ResourceManager.GetString("m_iSizeX", resourceCulture);
            }
        }
        
        public static string m_iSizeY {
            get {
                return ResourceManager.GetString("m_iSizeY", resourceCulture);
            }
        }
        
        public static string m_IsLightOnDark {
            get {
                return ResourceManager.GetString("m_IsLightOnDark", resourceCulture);
            }
        }
        
        public static string m_iSmallDotNumber {
            get {
                return ResourceManager.GetString("m_iSmallDotNumber", resourceCulture);
            }
        }
        
        public static string m_iSmoothIndex {
            get {
                return ResourceManager.GetString("m_iSmoothIndex", resourceCulture);
            }
        }
        
        public static string m_isObjDark {
            get {
                return ResourceManager.GetString("m_isObjDark", resourceCulture);
            }
        }
        
        public static string m_IsSymmetric {
            get {
                return ResourceManager.GetString("m_IsSymmetric", resourceCulture);
            }
        }
        
        public static string m_iStatsModeOneBox {
            get {
                return ResourceManager.GetString("m_iStatsModeOneBox", resourceCulture);
            }
        }
        
        public static string m_iStatsModeThreeBox {
            get {
                return ResourceManager.GetString("m_iStatsModeThreeBox", resourceCulture);
            }
        }
        
        public static string m_IsXAligned {
            get {
                return ResourceManager.GetString("m_IsXAligned", resourceCulture);
            }
        }
        
        public static string m_iSymOffsetX {
            get {
                return ResourceManager.GetString("m_iSymOffsetX", resourceCulture);
            }
        }
        
        public static string m_iSymOffsetY {
            get {
                return ResourceManager.GetString("m_iSymOffsetY", resourceCulture);
            }
        }
        
        public static string m_iSymSizeX {
            get {
                return ResourceManager.GetString("m_iSymSizeX", resourceCulture);
            }
        }
        
        public static string m_iSymSizeY {
            get {
                return ResourceManager.GetString("m_iSymSizeY", resourceCulture);
            }
        }
        
        public static string m_iThresholdCount {
            get {
                return ResourceManager.GetString("m_iThresholdCount", resourceCulture);
            }
        }
        
        public static string m_iThresholdMode {
            get {
                return ResourceManager.GetString("m_iThresholdMode", resourceCulture);
            }
        }
        
        public static string m_iUpdateOffset {
            get {
                return ResourceManager.GetString("m_iUpdateOffset", resourceCulture);
            }
        }
        
        public static string m_iVerThreshold {
            get {
                return ResourceManager.GetString("m_iVerThreshold", resourceCulture);
            }
        }
        
        public static string m_iZoomIndex {
            get {
                return ResourceManager.GetString("m_iZoomIndex", resourceCulture);
            }
        }
        
        public static string m_jointCoverageThreshold {
            get {
                return ResourceManager.GetString("m_jointCoverageThreshold", resourceCulture);
            }
        }
        
        public static string m_jointGreyThreshold {
            get {
                return ResourceManager.GetString("m_jointGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_jointHeightMicroThreshold {
            get {
                return ResourceManager.GetString("m_jointHeightMicroThreshold", resourceCulture);
            }
        }
        
        public static string m_jointHeightPercentThreshold {
            get {
                return ResourceManager.GetString("m_jointHeightPercentThreshold", resourceCulture);
            }
        }
        
        public static string m_jointImagePlane {
            get {
                return ResourceManager.GetString("m_jointImagePlane", resourceCulture);
            }
        }
        
        public static string m_jointMode {
            get {
                return ResourceManager.GetString("m_jointMode", resourceCulture);
            }
        }
        
        public static string m_leadHeight {
            get {
                return ResourceManager.GetString("m_leadHeight", resourceCulture);
            }
        }
        
        public static string m_leadMode {
            get {
                return ResourceManager.GetString("m_leadMode", resourceCulture);
            }
        }
        
        public static string m_leadRelocatingMode {
            get {
                return ResourceManager.GetString("m_leadRelocatingMode", resourceCulture);
            }
        }
        
        public static string m_LeadTipLength {
            get {
                return ResourceManager.GetString("m_LeadTipLength", resourceCulture);
            }
        }
        
        public static string m_leadTipRelocatingMode {
            get {
                return ResourceManager.GetString("m_leadTipRelocatingMode", resourceCulture);
            }
        }
        
        public static string m_liftedLeadThreshold {
            get {
                return ResourceManager.GetString("m_liftedLeadThreshold", resourceCulture);
            }
        }
        
        public static string m_lockFlag {
            get {
                return ResourceManager.GetString("m_lockFlag", resourceCulture);
            }
        }
        
        public static string m_maskCenterBox {
            get {
                return ResourceManager.GetString("m_maskCenterBox", resourceCulture);
            }
        }
        
        public static string m_maskHole {
            get {
                return ResourceManager.GetString("m_maskHole", resourceCulture);
            }
        }
        
        public static string m_maskOuterSolder {
            get {
                return ResourceManager.GetString("m_maskOuterSolder", resourceCulture);
            }
        }
        
        public static string m_maskOuterSolderMax {
            get {
                return ResourceManager.GetString("m_maskOuterSolderMax", resourceCulture);
            }
        }
        
        public static string m_maskOuterSolderMin {
            get {
                return ResourceManager.GetString("m_maskOuterSolderMin", resourceCulture);
            }
        }
        
        public static string m_maskPin {
            get {
                return ResourceManager.GetString("m_maskPin", resourceCulture);
            }
        }
        
        public static string m_MatchingThreshold {
            get {
                return ResourceManager.GetString("m_MatchingThreshold", resourceCulture);
            }
        }
        
        public static string m_maxAngleThreshold {
            get {
                return ResourceManager.GetString("m_maxAngleThreshold", resourceCulture);
            }
        }
        
        public static string m_maxCheck {
            get {
                return ResourceManager.GetString("m_maxCheck", resourceCulture);
            }
        }
        
        public static string m_maxCheckError {
            get {
                return ResourceManager.GetString("m_maxCheckError", resourceCulture);
            }
        }
        
        public static string m_maxCoverageGreyThreshold {
            get {
                return ResourceManager.GetString("m_maxCoverageGreyThreshold", resourceCulture);
            }
        }
        
        public static string m_maxHeightCheck {
            get {
                return ResourceManager.GetString("m_maxHeightCheck", resourceCulture);
            }
        }
        
        public static string m_maxHeightThreshold {
            get {
                return ResourceManager.GetString("m_maxHeightThreshold", resourceCulture);
            }
        }
        
        public static string m_maxPercentThreshold {
            get {
                return ResourceManager.GetString("m_maxPercentThreshold", resourceCulture);
            }
        }
        
        public static string m_maxThreshold {
            get {
                return ResourceManager.GetString("m_maxThreshold", resourceCulture);
            }
        }
        
        public static string m_maxThresholdChecking {
            get {
                return ResourceManager.GetString("m_maxThresholdChecking", resourceCulture);
            }
        }
    }
}
