/*
 * Exposes a run of read-only static string properties, each of which fetches one localized text
 * entry through the class's shared ResourceManager member, using the resourceCulture member as the
 * culture. No getter stores its result: every read makes a fresh GetString call, so the text
 * follows whatever culture resourceCulture holds at that moment. The key in each getter is a
 * string literal spelled exactly like the property's own name, and that literal is what binds the
 * C# identifier to an entry in the resource data. No property here reads another, so a lookup can
 * fail for one key without affecting any other.
 */
namespace RalbeRex.Resources.Languages {
    public partial class SChinese {
        
        /// <summary>
        /// Fetches the entry whose key is the literal "MJointOffsetY". The literal, not the
        /// property name, decides the lookup. Renaming the property keeps the lookup working but
        /// breaks callers. Editing the literal without a matching resource entry makes the getter
        /// return whatever the manager gives for an unknown key, which for
        /// System.Resources.ResourceManager is null rather than an exception.
        /// </summary>
        public static string MJointOffsetY {
            get {
                // GetString searches from resourceCulture toward its parent cultures and then the
                // neutral resources, and returns the first entry it finds. For example, a culture
                // of zh-CN is tried as zh-CN, then zh, then the invariant set. A null
                // resourceCulture makes the manager use the current thread's UI culture instead.
                return ResourceManager.GetString("MJointOffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter does its own lookup and keeps no copy. Two reads of MJointSize can therefore
        /// return different text if resourceCulture changes between them, and a culture change
        /// takes effect on the next read without any refresh step.
        /// </summary>
        public static string MJointSize {
            get {
                return ResourceManager.GetString("MJointSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// MJointSlopeBaseHeightThreshold and the other MJointSlope keys are looked up
        /// independently of one another. Nothing in these getters relates one entry to another, so
        /// a missing or empty entry affects only the property that names it.
        /// </summary>
        public static string MJointSlopeBaseHeightThreshold {
            get {
                return ResourceManager.GetString("MJointSlopeBaseHeightThreshold", resourceCulture);
            }
        }
        
        public static string MJointSlopeCoverage {
            get {
                return ResourceManager.GetString("MJointSlopeCoverage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns only the stored string. Nothing here parses it into a number, so a
        /// figure that appears inside the text is never read back as a threshold by this code.
        /// </summary>
        public static string MJointSlopeGreyThreshold {
            get {
                return ResourceManager.GetString("MJointSlopeGreyThreshold", resourceCulture);
            }
        }
        
        public static string MJointSlopeHeightDiffThreshold {
            get {
                // The ResourceManager caches the resource sets it has loaded, so repeated reads
                // after the first one do not reload the resource data. Each call still performs a
                // fresh key lookup.
                return ResourceManager.GetString("MJointSlopeHeightDiffThreshold", resourceCulture);
            }
        }
        
        public static string MJointSlopeImagePlane {
            get {
                return ResourceManager.GetString("MJointSlopeImagePlane", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key lookup is case-sensitive unless the manager's IgnoreCase flag is set.
        /// "MJointSlopeMode" must therefore match the capitalization of the resource entry exactly,
        /// and "MJointSlopemode" would miss it.
        /// </summary>
        public static string MJointSlopeMode {
            get {
                return ResourceManager.GetString("MJointSlopeMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns one stored string under a single key. The "AndOr" in the key is only part of the
        /// name, and no choice between two texts is made here.
        /// </summary>
        public static string MJointSolderProfileAndOrLogic {
            get {
                return ResourceManager.GetString("MJointSolderProfileAndOrLogic", resourceCulture);
            }
        }
        
        public static string MJointSolderSlopeEnabled {
            get {
                return ResourceManager.GetString("MJointSolderSlopeEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// MJointSolderSlopePosMax, PosMin and PosRange are three separate keys. PosRange is not
        /// built from the other two, so changing the Min or Max text leaves the Range text exactly
        /// as stored.
        /// </summary>
        public static string MJointSolderSlopePosMax {
            get {
                return ResourceManager.GetString("MJointSolderSlopePosMax", resourceCulture);
            }
        }
        
        public static string MJointSolderSlopePosMin {
            get {
                return ResourceManager.GetString("MJointSolderSlopePosMin", resourceCulture);
            }
        }
        
        public static string MJointSolderSlopePosRange {
            get {
                return ResourceManager.GetString("MJointSolderSlopePosRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// MJointSolderSlopeThreshold and MJointSlopeHeightDiffThreshold are different keys with
        /// similar names. Each getter reaches only the entry spelled in its own literal.
        /// </summary>
        public static string MJointSolderSlopeThreshold {
            get {
                return ResourceManager.GetString("MJointSolderSlopeThreshold", resourceCulture);
            }
        }
        
        public static string MJointWidth {
            get {
                return ResourceManager.GetString("MJointWidth", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MLead getters run parallel to the MJoint and MPad ones, and each is bound to its own
        /// key. Near-identical names such as MLeadOffsetX and MPadOffsetX still reach different
        /// entries, which may hold different text.
        /// </summary>
        public static string MLeadDirection {
            get {
                return ResourceManager.GetString("MLeadDirection", resourceCulture);
            }
        }
        
        public static string MLeadFollowLocator {
            get {
                return ResourceManager.GetString("MLeadFollowLocator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The doubled "Lead" in "MLeadLeadHeight" is part of the key string itself. Shortening it
        /// in the literal alone would point the lookup at a different, likely absent, entry.
        /// </summary>
        public static string MLeadLeadHeight {
            get {
                return ResourceManager.GetString("MLeadLeadHeight", resourceCulture);
            }
        }
        
        public static string MLeadLeadMode {
            get {
                return ResourceManager.GetString("MLeadLeadMode", resourceCulture);
            }
        }
        
        public static string MLeadLeadPitch {
            get {
                return ResourceManager.GetString("MLeadLeadPitch", resourceCulture);
            }
        }
        
        public static string MLeadLength {
            get {
                return ResourceManager.GetString("MLeadLength", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal keeps the identifier's exact spelling, so the resource entry must carry
        /// that same spelling. Renaming the identifier breaks callers, while changing only the
        /// literal or only the resource key breaks the lookup.
        /// </summary>
        public static string MLeadLifetedLeadThreshold {
            get {
                return ResourceManager.GetString("MLeadLifetedLeadThreshold", resourceCulture);
            }
        }
        
        public static string MLeadMissingLeadThreshold {
            get {
                return ResourceManager.GetString("MLeadMissingLeadThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        /// MLeadOffset is a key of its own and is not composed from MLeadOffsetX and MLeadOffsetY.
        /// Each of the three returns a separately stored string.
        /// </summary>
        public static string MLeadOffset {
            get {
                return ResourceManager.GetString("MLeadOffset", resourceCulture);
            }
        }
        
        public static string MLeadOffsetX {
            get {
                return ResourceManager.GetString("MLeadOffsetX", resourceCulture);
            }
        }
        
        public static string MLeadOffsetY {
            get {
                return ResourceManager.GetString("MLeadOffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        /// MLeadRelocate and MLeadTipRelocate further down are distinct keys. The manager matches
        /// whole keys, so one never returns the other's text.
        /// </summary>
        public static string MLeadRelocate {
            get {
                return ResourceManager.GetString("MLeadRelocate", resourceCulture);
            }
        }
        
        public static string MLeadSidePins {
            get {
                return ResourceManager.GetString("MLeadSidePins", resourceCulture);
            }
        }
        
        public static string MLeadSize {
            get {
                return ResourceManager.GetString("MLeadSize", resourceCulture);
            }
        }
        
        public static string MLeadTipLength {
            get {
                return ResourceManager.GetString("MLeadTipLength", resourceCulture);
            }
        }
        
        public static string MLeadTipRelocate {
            get {
                return ResourceManager.GetString("MLeadTipRelocate", resourceCulture);
            }
        }
        
        /// <summary>
        /// MLeadWidth, MLeadSize and MLeadLength are three separate entries. Any link between the
        /// texts lives only in the resource data.
        /// </summary>
        public static string MLeadWidth {
            get {
                return ResourceManager.GetString("MLeadWidth", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bare key "mode" is lowercase and is distinct from "MJointSlopeMode", "ori_mode" and
        /// "reflow_mode". Lookup compares entire keys, not prefixes or suffixes.
        /// </summary>
        public static string mode {
            get {
                return ResourceManager.GetString("mode", resourceCulture);
            }
        }
        
        /// <summary>
        /// "mode_2d_alt" uses a lowercase d and "mode_2D_only" below uses an uppercase D. Under
        /// case-sensitive lookup these spellings must be kept exactly as written, or the getter
        /// misses its entry.
        /// </summary>
        public static string mode_2d_alt {
            get {
                return ResourceManager.GetString("mode_2d_alt", resourceCulture);
            }
        }
        
        public static string mode_2D_only {
            get {
                return ResourceManager.GetString("mode_2D_only", resourceCulture);
            }
        }
        
        public static string mode_all {
            get {
                return ResourceManager.GetString("mode_all", resourceCulture);
            }
        }
        
        public static string mode_auto {
            get {
                return ResourceManager.GetString("mode_auto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because only whole keys match, mode_auto never returns the mode_auto_no_extend text, and
        /// the reverse holds as well.
        /// </summary>
        public static string mode_auto_no_extend {
            get {
                return ResourceManager.GetString("mode_auto_no_extend", resourceCulture);
            }
        }
        
        public static string mode_basic {
            get {
                return ResourceManager.GetString("mode_basic", resourceCulture);
            }
        }
        
        public static string mode_extended {
            get {
                return ResourceManager.GetString("mode_extended", resourceCulture);
            }
        }
        
        public static string mode_manual {
            get {
                return ResourceManager.GetString("mode_manual", resourceCulture);
            }
        }
        
        /// <summary>
        /// mode_ocr, mode_ocv and mode_ocv_or_ocr are three independent entries. The third is
        /// stored text of its own and is not joined from the first two at run time.
        /// </summary>
        public static string mode_ocr {
            get {
                return ResourceManager.GetString("mode_ocr", resourceCulture);
            }
        }
        
        public static string mode_ocv {
            get {
                return ResourceManager.GetString("mode_ocv", resourceCulture);
            }
        }
        
        public static string mode_ocv_or_ocr {
            get {
                return ResourceManager.GetString("mode_ocv_or_ocr", resourceCulture);
            }
        }
        
        public static string mode_small_flat_part {
            get {
                return ResourceManager.GetString("mode_small_flat_part", resourceCulture);
            }
        }
        
        public static string mode_standard {
            get {
                return ResourceManager.GetString("mode_standard", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit makes "MPad1OffsetX" a different key from "MPadOffsetX" further down. Each
        /// getter reads only its own entry.
        /// </summary>
        public static string MPad1OffsetX {
            get {
                return ResourceManager.GetString("MPad1OffsetX", resourceCulture);
            }
        }
        
        public static string MPadLength {
            get {
                return ResourceManager.GetString("MPadLength", resourceCulture);
            }
        }
        
        public static string MPadOffset {
            get {
                return ResourceManager.GetString("MPadOffset", resourceCulture);
            }
        }
        
        public static string MPadOffsetX {
            get {
                return ResourceManager.GetString("MPadOffsetX", resourceCulture);
            }
        }
        
        public static string MPadOffsetY {
            get {
                return ResourceManager.GetString("MPadOffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like MLeadLeadHeight, the doubled word in "MPadPadPitch" is part of the key. This is
        /// also a different entry from "pad_pitch" later in the class.
        /// </summary>
        public static string MPadPadPitch {
            get {
                return ResourceManager.GetString("MPadPadPitch", resourceCulture);
            }
        }
        
        public static string MPadShift {
            get {
                return ResourceManager.GetString("MPadShift", resourceCulture);
            }
        }
        
        public static string MPadSize {
            get {
                return ResourceManager.GetString("MPadSize", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "3D" suffix is uppercase inside the key. A resource entry spelled "MPadSwitch3d"
        /// would not be found under case-sensitive lookup.
        /// </summary>
        public static string MPadSwitch3D {
            get {
                return ResourceManager.GetString("MPadSwitch3D", resourceCulture);
            }
        }
        
        public static string MPadWidth {
            get {
                return ResourceManager.GetString("MPadWidth", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Multi keys use PascalCase, while the multiple_view keys use underscores. Their
        /// separators and case differ, so each family must be written exactly as shown.
        /// </summary>
        public static string MultiCopyMode {
            get {
                return ResourceManager.GetString("MultiCopyMode", resourceCulture);
            }
        }
        
        public static string MultiLockFlag {
            get {
                return ResourceManager.GetString("MultiLockFlag", resourceCulture);
            }
        }
        
        /// <summary>
        /// multiple_view_split_comp, multiple_view_two_rows, multiple_view_white_IC and
        /// opt_multiple_view are four separate keys. No getter chooses between them.
        /// </summary>
        public static string multiple_view_split_comp {
            get {
                return ResourceManager.GetString("multiple_view_split_comp", resourceCulture);
            }
        }
        
        public static string multiple_view_two_rows {
            get {
                return ResourceManager.GetString("multiple_view_two_rows", resourceCulture);
            }
        }
        
        public static string multiple_view_white_IC {
            get {
                return ResourceManager.GetString("multiple_view_white_IC", resourceCulture);
            }
        }
        
        public static string MultiSymmetry {
            get {
                return ResourceManager.GetString("MultiSymmetry", resourceCulture);
            }
        }
        
        /// <summary>
        /// need_pass_1, need_pass_2 and need_pass_all are three separate keys. need_pass_all is not
        /// derived from the other two.
        /// </summary>
        public static string need_pass_1 {
            get {
                return ResourceManager.GetString("need_pass_1", resourceCulture);
            }
        }
        
        public static string need_pass_2 {
            get {
                return ResourceManager.GetString("need_pass_2", resourceCulture);
            }
        }
        
        public static string need_pass_all {
            get {
                return ResourceManager.GetString("need_pass_all", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffixes 100, 200 and 300 exist only inside the key strings. No getter parses them,
        /// so they carry no numeric meaning anywhere in this code.
        /// </summary>
        public static string no_mid_lead_100 {
            get {
                return ResourceManager.GetString("no_mid_lead_100", resourceCulture);
            }
        }
        
        public static string no_mid_lead_200 {
            get {
                return ResourceManager.GetString("no_mid_lead_200", resourceCulture);
            }
        }
        
        public static string no_mid_lead_300 {
            get {
                return ResourceManager.GetString("no_mid_lead_300", resourceCulture);
            }
        }
        
        /// <summary>
        /// no_mid_lead_ne, no_mid_lead_sw and no_mid_lead_sym each read their own entry. No suffix
        /// is computed, so code that picks one must call the matching property directly.
        /// </summary>
        public static string no_mid_lead_ne {
            get {
                return ResourceManager.GetString("no_mid_lead_ne", resourceCulture);
            }
        }
        
        public static string no_mid_lead_sw {
            get {
                return ResourceManager.GetString("no_mid_lead_sw", resourceCulture);
            }
        }
        
        public static string no_mid_lead_sym {
            get {
                return ResourceManager.GetString("no_mid_lead_sym", resourceCulture);
            }
        }
        
        /// <summary>
        /// ocv_custom_box_offset and ocv_custom_box_size are independent keys. A missing offset
        /// entry does not affect the size text.
        /// </summary>
        public static string ocv_custom_box_offset {
            get {
                return ResourceManager.GetString("ocv_custom_box_offset", resourceCulture);
            }
        }
        
        public static string ocv_custom_box_size {
            get {
                return ResourceManager.GetString("ocv_custom_box_size", resourceCulture);
            }
        }
        
        public static string ocv_mode_custom {
            get {
                return ResourceManager.GetString("ocv_mode_custom", resourceCulture);
            }
        }
        
        /// <summary>
        /// ocv_mode_search_area and ocv_mode_custom are looked up separately, and neither one falls
        /// back to the other.
        /// </summary>
        public static string ocv_mode_search_area {
            get {
                return ResourceManager.GetString("ocv_mode_search_area", resourceCulture);
            }
        }
        
        /// <summary>
        /// off_title is a standalone key. Any entry that is missing or empty yields whatever the
        /// manager returns, and this getter adds no default text.
        /// </summary>
        public static string off_title {
            get {
                return ResourceManager.GetString("off_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase keys "offset", "offset_x" and "offset_y" are distinct from "OffsetX" and
        /// "OffsetY" below. With case-sensitive lookup, each pair reaches two separate entries.
        /// </summary>
        public static string offset {
            get {
                return ResourceManager.GetString("offset", resourceCulture);
            }
        }
        
        /// <summary>
        /// offset_horizontal_threshold and offset_vertical_threshold return stored text only. No
        /// direction is chosen in code.
        /// </summary>
        public static string offset_horizontal_threshold {
            get {
                return ResourceManager.GetString("offset_horizontal_threshold", resourceCulture);
            }
        }
        
        public static string offset_vertical_threshold {
            get {
                return ResourceManager.GetString("offset_vertical_threshold", resourceCulture);
            }
        }
        
        public static string offset_x {
            get {
                return ResourceManager.GetString("offset_x", resourceCulture);
            }
        }
        
        public static string offset_y {
            get {
                return ResourceManager.GetString("offset_y", resourceCulture);
            }
        }
        
        /// <summary>
        /// OffsetBottomTH, OffsetLeftTH, OffsetRightTH and OffsetTopTH are four separate keys, one
        /// per side. Each lookup succeeds or fails on its own.
        /// </summary>
        public static string OffsetBottomTH {
            get {
                return ResourceManager.GetString("OffsetBottomTH", resourceCulture);
            }
        }
        
        public static string OffsetLeftTH {
            get {
                return ResourceManager.GetString("OffsetLeftTH", resourceCulture);
            }
        }
        
        public static string OffsetRightTH {
            get {
                return ResourceManager.GetString("OffsetRightTH", resourceCulture);
            }
        }
        
        public static string OffsetSwitch {
            get {
                return ResourceManager.GetString("OffsetSwitch", resourceCulture);
            }
        }
        
        public static string OffsetTopTH {
            get {
                return ResourceManager.GetString("OffsetTopTH", resourceCulture);
            }
        }
        
        /// <summary>
        /// OffsetX here and offset_x above differ only in case and separator, yet they are
        /// different entries.
        /// </summary>
        public static string OffsetX {
            get {
                return ResourceManager.GetString("OffsetX", resourceCulture);
            }
        }
        
        public static string OffsetY {
            get {
                return ResourceManager.GetString("OffsetY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry stored under the key "OfsAlo". Only the key string shown here ties
        /// this property to its text.
        /// </summary>
        public static string OfsAlo {
            get {
                return ResourceManager.GetString("OfsAlo", resourceCulture);
            }
        }
        
        public static string opt_dark_diode_mode {
            get {
                return ResourceManager.GetString("opt_dark_diode_mode", resourceCulture);
            }
        }
        
        /// <summary>
        /// opt_multiple_view and opt_dark_diode_mode above are plain key lookups with no option
        /// logic in the getter.
        /// </summary>
        public static string opt_multiple_view {
            get {
                return ResourceManager.GetString("opt_multiple_view", resourceCulture);
            }
        }
        
        /// <summary>
        /// ori_bx and ori_by, like the ori_dx and ori_dy pairs that follow, each name one entry.
        /// The getters never combine an x text and a y text into one label.
        /// </summary>
        public static string ori_bx {
            get {
                return ResourceManager.GetString("ori_bx", resourceCulture);
            }
        }
        
        public static string ori_by {
            get {
                return ResourceManager.GetString("ori_by", resourceCulture);
            }
        }
        
        public static string ori_comment {
            get {
                return ResourceManager.GetString("ori_comment", resourceCulture);
            }
        }
        
        public static string ori_dx {
            get {
                return ResourceManager.GetString("ori_dx", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing 2 makes "ori_dx2" a distinct key from "ori_dx", and the same holds for
        /// "ori_dy2" and "ori_dy".
        /// </summary>
        public static string ori_dx2 {
            get {
                return ResourceManager.GetString("ori_dx2", resourceCulture);
            }
        }
        
        public static string ori_dy {
            get {
                return ResourceManager.GetString("ori_dy", resourceCulture);
            }
        }
        
        public static string ori_dy2 {
            get {
                return ResourceManager.GetString("ori_dy2", resourceCulture);
            }
        }
        
        public static string ori_enabled {
            get {
                return ResourceManager.GetString("ori_enabled", resourceCulture);
            }
        }
        
        public static string ori_expected {
            get {
                return ResourceManager.GetString("ori_expected", resourceCulture);
            }
        }
        
        public static string ori_four {
            get {
                return ResourceManager.GetString("ori_four", resourceCulture);
            }
        }
        
        /// <summary>
        /// ori_mark_offset and ori_offset are separate keys, and so are ori_mark_size and ori_size.
        /// The "mark" variants do not fall back to the shorter ones.
        /// </summary>
        public static string ori_mark_offset {
            get {
                return ResourceManager.GetString("ori_mark_offset", resourceCulture);
            }
        }
        
        public static string ori_mark_size {
            get {
                return ResourceManager.GetString("ori_mark_size", resourceCulture);
            }
        }
        
        /// <summary>
        /// The uppercase H, W, X and Y endings are part of the keys "ori_markH", "ori_markW",
        /// "ori_markX" and "ori_markY", so their case must be kept.
        /// </summary>
        public static string ori_markH {
            get {
                return ResourceManager.GetString("ori_markH", resourceCulture);
            }
        }
        
        public static string ori_markW {
            get {
                return ResourceManager.GetString("ori_markW", resourceCulture);
            }
        }
        
        public static string ori_markX {
            get {
                return ResourceManager.GetString("ori_markX", resourceCulture);
            }
        }
        
        public static string ori_markY {
            get {
                return ResourceManager.GetString("ori_markY", resourceCulture);
            }
        }
        
        public static string ori_mode {
            get {
                return ResourceManager.GetString("ori_mode", resourceCulture);
            }
        }
        
        public static string ori_no_shift {
            get {
                return ResourceManager.GetString("ori_no_shift", resourceCulture);
            }
        }
        
        public static string ori_offset {
            get {
                return ResourceManager.GetString("ori_offset", resourceCulture);
            }
        }
        
        /// <summary>
        /// The camelCase tail in "ori_periodicBreak" has to match the resource entry exactly, even
        /// though the rest of the key uses underscores.
        /// </summary>
        public static string ori_periodicBreak {
            get {
                return ResourceManager.GetString("ori_periodicBreak", resourceCulture);
            }
        }
        
        public static string ori_red_offset_switch {
            get {
                return ResourceManager.GetString("ori_red_offset_switch", resourceCulture);
            }
        }
        
        public static string ori_size {
            get {
                return ResourceManager.GetString("ori_size", resourceCulture);
            }
        }
        
        public static string ori_thresh {
            get {
                return ResourceManager.GetString("ori_thresh", resourceCulture);
            }
        }
        
        /// <summary>
        /// pad_height and pad_new_height are separate entries. The "new" keys do not fall back to
        /// the plain ones.
        /// </summary>
        public static string pad_height {
            get {
                return ResourceManager.GetString("pad_height", resourceCulture);
            }
        }
        
        public static string pad_len_x {
            get {
                return ResourceManager.GetString("pad_len_x", resourceCulture);
            }
        }
        
        public static string pad_len_y {
            get {
                return ResourceManager.GetString("pad_len_y", resourceCulture);
            }
        }
        
        public static string pad_new_height {
            get {
                return ResourceManager.GetString("pad_new_height", resourceCulture);
            }
        }
        
        public static string pad_new_number {
            get {
                return ResourceManager.GetString("pad_new_number", resourceCulture);
            }
        }
        
        public static string pad_new_orientation {
            get {
                return ResourceManager.GetString("pad_new_orientation", resourceCulture);
            }
        }
        
        public static string pad_new_pitch {
            get {
                return ResourceManager.GetString("pad_new_pitch", resourceCulture);
            }
        }
        
        public static string pad_new_width {
            get {
                return ResourceManager.GetString("pad_new_width", resourceCulture);
            }
        }
        
        /// <summary>
        /// pad_pitch, MPadPadPitch and pad_new_pitch are three distinct keys for independent
        /// lookups.
        /// </summary>
        public static string pad_pitch {
            get {
                return ResourceManager.GetString("pad_pitch", resourceCulture);
            }
        }
        
        /// <summary>
        /// pad_x_ofs and pad_y_ofs are separate from MPadOffsetX and MPadOffsetY. Nothing links
        /// these entries in code.
        /// </summary>
        public static string pad_x_ofs {
            get {
                return ResourceManager.GetString("pad_x_ofs", resourceCulture);
            }
        }
        
        public static string pad_y_ofs {
            get {
                return ResourceManager.GetString("pad_y_ofs", resourceCulture);
            }
        }
        
        /// <summary>
        /// Page0 to Page3 are separate properties with no indexer. Code that picks a page label
        /// from a number must branch to the right property, whereas building a key such as "Page" +
        /// n and calling the manager directly would bypass these getters.
        /// </summary>
        public static string Page0 {
            get {
                return ResourceManager.GetString("Page0", resourceCulture);
            }
        }
        
        public static string Page1 {
            get {
                return ResourceManager.GetString("Page1", resourceCulture);
            }
        }
        
        public static string Page2 {
            get {
                return ResourceManager.GetString("Page2", resourceCulture);
            }
        }
        
        public static string Page3 {
            get {
                return ResourceManager.GetString("Page3", resourceCulture);
            }
        }
        
        /// <summary>
        /// PageNo is a key of its own and does not combine with the Page0 to Page3 entries.
        /// </summary>
        public static string PageNo {
            get {
                return ResourceManager.GetString("PageNo", resourceCulture);
            }
        }

        public static string paste_pad_fill {
            get {
                return ResourceManager.GetString("paste_pad_fill", resourceCulture);
            }
        }

        /// <summary>
        /// PasteFailAs and paste_pad_fill differ in both case and separators. Each reads only its
        /// own entry.
        /// </summary>
        public static string PasteFailAs {
            get {
                return ResourceManager.GetString("PasteFailAs", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the entry stored under the key "PgComm", looked up with the same culture as
        /// every other getter.
        /// </summary>
        public static string PgComm {
            get {
                return ResourceManager.GetString("PgComm", resourceCulture);
            }
        }
        
        /// <summary>
        /// Indexes 0 to 3 each have a plain key and a _virtual key, giving eight independent
        /// entries. Choosing the virtual text is up to the caller, because nothing here switches on
        /// an index or a flag.
        /// </summary>
        public static string pin_info_0 {
            get {
                return ResourceManager.GetString("pin_info_0", resourceCulture);
            }
        }
        
        public static string pin_info_0_virtual {
            get {
                return ResourceManager.GetString("pin_info_0_virtual", resourceCulture);
            }
        }
        
        public static string pin_info_1 {
            get {
                return ResourceManager.GetString("pin_info_1", resourceCulture);
            }
        }
        
        public static string pin_info_1_virtual {
            get {
                return ResourceManager.GetString("pin_info_1_virtual", resourceCulture);
            }
        }
        
        public static string pin_info_2 {
            get {
                return ResourceManager.GetString("pin_info_2", resourceCulture);
            }
        }
        
        public static string pin_info_2_virtual {
            get {
                return ResourceManager.GetString("pin_info_2_virtual", resourceCulture);
            }
        }
        
        public static string pin_info_3 {
            get {
                return ResourceManager.GetString("pin_info_3", resourceCulture);
            }
        }
        
        public static string pin_info_3_virtual {
            get {
                return ResourceManager.GetString("pin_info_3_virtual", resourceCulture);
            }
        }
        
        /// <summary>
        /// pinOffsetEnable uses camelCase, unlike the pin_info keys. Its lookup depends on that
        /// exact casing.
        /// </summary>
        public static string pinOffsetEnable {
            get {
                return ResourceManager.GetString("pinOffsetEnable", resourceCulture);
            }
        }
        
        /// <summary>
        /// pinSideOffsetThr and pinToeOffsetThr are separate entries. Neither getter reads the
        /// other.
        /// </summary>
        public static string pinSideOffsetThr {
            get {
                return ResourceManager.GetString("pinSideOffsetThr", resourceCulture);
            }
        }
        
        public static string pinToeOffsetThr {
            get {
                return ResourceManager.GetString("pinToeOffsetThr", resourceCulture);
            }
        }
        
        /// <summary>
        /// The polarity_calc_mode keys match as whole strings only. For example,
        /// "polarity_calc_mode_Minus_MSDGB_Minus_MSDRB" and
        /// "polarity_calc_mode_Plus_MSDGB_Minus_MSDRB" differ only in Minus versus Plus, and each
        /// reads its own entry.
        /// </summary>
        public static string polarity_calc_mode_BEF {
            get {
                return ResourceManager.GetString("polarity_calc_mode_BEF", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_Bright_Circle {
            get {
                return ResourceManager.GetString("polarity_calc_mode_Bright_Circle", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_Dark_Circle {
            get {
                return ResourceManager.GetString("polarity_calc_mode_Dark_Circle", resourceCulture);
            }
        }
        
        /// <summary>
        /// polarity_calc_mode_EF_Bright, polarity_calc_mode_EF_Dark and polarity_calc_mode_BEF are
        /// three different keys. Because lookup does not match by substring, the EF entries are
        /// never reached through BEF.
        /// </summary>
        public static string polarity_calc_mode_EF_Bright {
            get {
                return ResourceManager.GetString("polarity_calc_mode_EF_Bright", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_EF_Dark {
            get {
                return ResourceManager.GetString("polarity_calc_mode_EF_Dark", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_HGB_Minus_HRB {
            get {
                return ResourceManager.GetString("polarity_calc_mode_HGB_Minus_HRB", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_HRGB_Minus_HRRB {
            get {
                return ResourceManager.GetString("polarity_calc_mode_HRGB_Minus_HRRB", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_MGB_Minus_MRB {
            get {
                return ResourceManager.GetString("polarity_calc_mode_MGB_Minus_MRB", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_Minus_MSDGB_Minus_MSDRB {
            get {
                return ResourceManager.GetString("polarity_calc_mode_Minus_MSDGB_Minus_MSDRB", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_Plus_MSDGB_Minus_MSDRB {
            get {
                return ResourceManager.GetString("polarity_calc_mode_Plus_MSDGB_Minus_MSDRB", resourceCulture);
            }
        }
        
        public static string polarity_calc_mode_SDGB_Minus_SDRB {
            get {
                return ResourceManager.GetString("polarity_calc_mode_SDGB_Minus_SDRB", resourceCulture);
            }
        }
        
        /// <summary>
        /// polarity_grey_thresh and polarity_height_thresh return stored text only, and neither is
        /// converted to a number here.
        /// </summary>
        public static string polarity_grey_thresh {
            get {
                return ResourceManager.GetString("polarity_grey_thresh", resourceCulture);
            }
        }
        
        public static string polarity_height_thresh {
            get {
                return ResourceManager.GetString("polarity_height_thresh", resourceCulture);
            }
        }
        
        public static string polarity_leds_mask {
            get {
                return ResourceManager.GetString("polarity_leds_mask", resourceCulture);
            }
        }
        
        /// <summary>
        /// post_reflow, pre_reflow and reflow_mode are three independent keys, and no getter
        /// selects between the pre and post texts.
        /// </summary>
        public static string post_reflow {
            get {
                return ResourceManager.GetString("post_reflow", resourceCulture);
            }
        }
        
        public static string pre_reflow {
            get {
                return ResourceManager.GetString("pre_reflow", resourceCulture);
            }
        }
        
        /// <summary>
        /// pres_thr is a separate key from the presence_ entries that follow, despite the shared
        /// prefix letters.
        /// </summary>
        public static string pres_thr {
            get {
                return ResourceManager.GetString("pres_thr", resourceCulture);
            }
        }
        
        /// <summary>
        /// "presence_calc_mode_aymb" and "presence_calc_mode_AYMBlue" are different keys, and
        /// case-sensitive lookup keeps them apart. Each property reaches only the entry spelled in
        /// its literal.
        /// </summary>
        public static string presence_calc_mode_aymb {
            get {
                return ResourceManager.GetString("presence_calc_mode_aymb", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_AYMBlue {
            get {
                return ResourceManager.GetString("presence_calc_mode_AYMBlue", resourceCulture);
            }
        }
        
        /// <summary>
        /// "presence_calc_mode_aypbmp2" and "presence_calc_mode_AYPBMPT2" differ in both case and
        /// letters, so they name separate entries.
        /// </summary>
        public static string presence_calc_mode_aypbmp2 {
            get {
                return ResourceManager.GetString("presence_calc_mode_aypbmp2", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_AYPBMPT2 {
            get {
                return ResourceManager.GetString("presence_calc_mode_AYPBMPT2", resourceCulture);
            }
        }
        
        /// <summary>
        /// presence_calc_mode_mean, meanMstd and meanPstd are three stored texts. No statistic is
        /// computed in these getters.
        /// </summary>
        public static string presence_calc_mode_mean {
            get {
                return ResourceManager.GetString("presence_calc_mode_mean", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_meanMstd {
            get {
                return ResourceManager.GetString("presence_calc_mode_meanMstd", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_meanPstd {
            get {
                return ResourceManager.GetString("presence_calc_mode_meanPstd", resourceCulture);
            }
        }
        
        /// <summary>
        /// "presence_calc_mode_mpsypmpsb" and "presence_calc_mode_MSYPMSB" are independent keys.
        /// Matching ignores neither case nor letters.
        /// </summary>
        public static string presence_calc_mode_mpsypmpsb {
            get {
                return ResourceManager.GetString("presence_calc_mode_mpsypmpsb", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_MSYPMSB {
            get {
                return ResourceManager.GetString("presence_calc_mode_MSYPMSB", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_MYPMB {
            get {
                return ResourceManager.GetString("presence_calc_mode_MYPMB", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_std {
            get {
                return ResourceManager.GetString("presence_calc_mode_std", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_SYPSB {
            get {
                return ResourceManager.GetString("presence_calc_mode_SYPSB", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_YMB {
            get {
                return ResourceManager.GetString("presence_calc_mode_YMB", resourceCulture);
            }
        }
        
        /// <summary>
        /// "presence_calc_mode_ypbmp2" and "presence_calc_mode_YPBMPinkT2" are distinct keys, each
        /// bound to its own entry.
        /// </summary>
        public static string presence_calc_mode_ypbmp2 {
            get {
                return ResourceManager.GetString("presence_calc_mode_ypbmp2", resourceCulture);
            }
        }
        
        public static string presence_calc_mode_YPBMPinkT2 {
            get {
                return ResourceManager.GetString("presence_calc_mode_YPBMPinkT2", resourceCulture);
            }
        }
        
        public static string presence_cmvc2_pad_width {
            get {
                return ResourceManager.GetString("presence_cmvc2_pad_width", resourceCulture);
            }
        }
        
        /// <summary>
        /// presence_green_box_ofs, presence_green_box_shift and presence_green_box_size are three
        /// separate lookups, each independent of the others.
        /// </summary>
        public static string presence_green_box_ofs {
            get {
                return ResourceManager.GetString("presence_green_box_ofs", resourceCulture);
            }
        }
        
        public static string presence_green_box_shift {
            get {
                return ResourceManager.GetString("presence_green_box_shift", resourceCulture);
            }
        }
        
        public static string presence_green_box_size {
            get {
                return ResourceManager.GetString("presence_green_box_size", resourceCulture);
            }
        }
        
        public static string presence_image_plane_ap {
            get {
                return ResourceManager.GetString("presence_image_plane_ap", resourceCulture);
            }
        }
        
        public static string presence_large_ic_mode {
            get {
                return ResourceManager.GetString("presence_large_ic_mode", resourceCulture);
            }
        }
        
        public static string presence_mode_classic {
            get {
                return ResourceManager.GetString("presence_mode_classic", resourceCulture);
            }
        }
        
        /// <summary>
        /// presence_mode_colour_mvc and presence_mode_colour_mvc2 are different keys, and the 2
        /// suffix is significant to the lookup.
        /// </summary>
        public static string presence_mode_colour_mvc {
            get {
                return ResourceManager.GetString("presence_mode_colour_mvc", resourceCulture);
            }
        }
        
        public static string presence_mode_colour_mvc2 {
            get {
                return ResourceManager.GetString("presence_mode_colour_mvc2", resourceCulture);
            }
        }
        
        public static string presence_mode_comp_mvc {
            get {
                return ResourceManager.GetString("presence_mode_comp_mvc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The repeated "mode" in "presence_mode_mode_6_mvc" is part of the key, and removing it in
        /// the literal alone would miss the entry.
        /// </summary>
        public static string presence_mode_mode_6_mvc {
            get {
                return ResourceManager.GetString("presence_mode_mode_6_mvc", resourceCulture);
            }
        }
        
        public static string presence_mode_prmvc {
            get {
                return ResourceManager.GetString("presence_mode_prmvc", resourceCulture);
            }
        }
        
        /// <summary>
        /// presence_mode_voting and presence_mode_voting_classifier match as whole keys, so the
        /// shorter key never returns the longer key's text.
        /// </summary>
        public static string presence_mode_voting {
            get {
                return ResourceManager.GetString("presence_mode_voting", resourceCulture);
            }
        }
        
        public static string presence_mode_voting_classifier {
            get {
                return ResourceManager.GetString("presence_mode_voting_classifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// process_morph_close and process_morph_open are two plain lookups. No processing happens
        /// in the getters.
        /// </summary>
        public static string process_morph_close {
            get {
                return ResourceManager.GetString("process_morph_close", resourceCulture);
            }
        }
        
        public static string process_morph_open {
            get {
                return ResourceManager.GetString("process_morph_open", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry stored under the key "PrvEna", read with resourceCulture like every
        /// other getter here.
        /// </summary>
        public static string PrvEna {
            get {
                return ResourceManager.GetString("PrvEna", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "180" in "RBand_Allow180" belongs to the key string only and is never parsed.
        /// </summary>
        public static string RBand_Allow180 {
            get {
                return ResourceManager.GetString("RBand_Allow180", resourceCulture);
            }
        }
        
        public static string RBand_Colors {
            get {
                return ResourceManager.GetString("RBand_Colors", resourceCulture);
            }
        }
        
        /// <summary>
        /// RBand_Hue, RBand_HueMax and RBand_HueMin are three entries, as are the Sat and Val
        /// triples below. No range or ordering is checked between them here.
        /// </summary>
        public static string RBand_Hue {
            get {
                return ResourceManager.GetString("RBand_Hue", resourceCulture);
            }
        }
        
        public static string RBand_HueMax {
            get {
                return ResourceManager.GetString("RBand_HueMax", resourceCulture);
            }
        }
        
        public static string RBand_HueMin {
            get {
                return ResourceManager.GetString("RBand_HueMin", resourceCulture);
            }
        }
        
        /// <summary>
        /// RBand_LeftOffset and RBand_RightOffset are independent keys. A missing left entry leaves
        /// the right one unaffected.
        /// </summary>
        public static string RBand_LeftOffset {
            get {
                return ResourceManager.GetString("RBand_LeftOffset", resourceCulture);
            }
        }
        
        public static string RBand_LocChannel {
            get {
                return ResourceManager.GetString("RBand_LocChannel", resourceCulture);
            }
        }
        
        public static string RBand_RightOffset {
            get {
                return ResourceManager.GetString("RBand_RightOffset", resourceCulture);
            }
        }
        
        public static string RBand_Sat {
            get {
                return ResourceManager.GetString("RBand_Sat", resourceCulture);
            }
        }
        
        public static string RBand_SatMax {
            get {
                return ResourceManager.GetString("RBand_SatMax", resourceCulture);
            }
        }
        
        public static string RBand_SatMin {
            get {
                return ResourceManager.GetString("RBand_SatMin", resourceCulture);
            }
        }
        
        public static string RBand_Val {
            get {
                return ResourceManager.GetString("RBand_Val", resourceCulture);
            }
        }
        
        public static string RBand_ValMax {
            get {
                return ResourceManager.GetString("RBand_ValMax", resourceCulture);
            }
        }
        
        public static string RBand_ValMin {
            get {
                return ResourceManager.GetString("RBand_ValMin", resourceCulture);
            }
        }
        
        public static string reflow_mode {
            get {
                return ResourceManager.GetString("reflow_mode", resourceCulture);
            }
        }
        
        /// <summary>
        /// relation_23d_and and relation_23d_or are separate from relation_and and relation_or. All
        /// four are distinct whole-key lookups.
        /// </summary>
        public static string relation_23d_and {
            get {
                return ResourceManager.GetString("relation_23d_and", resourceCulture);
            }
        }
        
        public static string relation_23d_or {
            get {
                return ResourceManager.GetString("relation_23d_or", resourceCulture);
            }
        }
        
        public static string relation_and {
            get {
                return ResourceManager.GetString("relation_and", resourceCulture);
            }
        }
        
        public static string relation_or {
            get {
                return ResourceManager.GetString("relation_or", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the entry stored under the key "RfLead". The lookup depends only on the literal
        /// shown.
        /// </summary>
        public static string RfLead {
            get {
                return ResourceManager.GetString("RfLead", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ringer_anchor keys share a prefix but are matched whole, so each of the six anchor
        /// getters reaches only its own entry.
        /// </summary>
        public static string ringer_anchor_greenBoxInnerEdge {
            get {
                return ResourceManager.GetString("ringer_anchor_greenBoxInnerEdge", resourceCulture);
            }
        }
        
        public static string ringer_anchor_leadTip {
            get {
                return ResourceManager.GetString("ringer_anchor_leadTip", resourceCulture);
            }
        }
        
        public static string ringer_anchor_leadTop {
            get {
                return ResourceManager.GetString("ringer_anchor_leadTop", resourceCulture);
            }
        }
        
        public static string ringer_anchor_padEnd {
            get {
                return ResourceManager.GetString("ringer_anchor_padEnd", resourceCulture);
            }
        }
        
        public static string ringer_anchor_searchAreaEnd {
            get {
                return ResourceManager.GetString("ringer_anchor_searchAreaEnd", resourceCulture);
            }
        }
        
        public static string ringer_anchor_shoulder {
            get {
                return ResourceManager.GetString("ringer_anchor_shoulder", resourceCulture);
            }
        }
        
        /// <summary>
        /// ringer_compare_otherLead and ringer_compare_otherLeadInvert are distinct keys, and the
        /// shorter key never matches the longer one.
        /// </summary>
        public static string ringer_compare_otherLead {
            get {
                return ResourceManager.GetString("ringer_compare_otherLead", resourceCulture);
            }
        }
        
        public static string ringer_compare_otherLeadInvert {
            get {
                return ResourceManager.GetString("ringer_compare_otherLeadInvert", resourceCulture);
            }
        }
        
        public static string ringer_compare_threshold {
            get {
                return ResourceManager.GetString("ringer_compare_threshold", resourceCulture);
            }
        }
        
        public static string ringer_dark_pad {
            get {
                return ResourceManager.GetString("ringer_dark_pad", resourceCulture);
            }
        }
        
        /// <summary>
        /// The exact spelling "ringer_green_box_bend_differ" must be kept in both the literal and
        /// the resource data for the lookup to succeed.
        /// </summary>
        public static string ringer_green_box_bend_differ {
            get {
                return ResourceManager.GetString("ringer_green_box_bend_differ", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal spells "apperanceDiff" exactly as the identifier does, so the resource
        /// entry must use that same spelling to be found.
        /// </summary>
        public static string ringer_measure_apperanceDiff {
            get {
                return ResourceManager.GetString("ringer_measure_apperanceDiff", resourceCulture);
            }
        }
        
        /// <summary>
        /// ringer_measure_curvature and ringer_measure_curvatureDiff are separate entries, and
        /// likewise meanIntensity and meanIntensityDiff below.
        /// </summary>
        public static string ringer_measure_curvature {
            get {
                return ResourceManager.GetString("ringer_measure_curvature", resourceCulture);
            }
        }
        
        public static string ringer_measure_curvatureDiff {
            get {
                return ResourceManager.GetString("ringer_measure_curvatureDiff", resourceCulture);
            }
        }
        
        public static string ringer_measure_meanIntensity {
            get {
                return ResourceManager.GetString("ringer_measure_meanIntensity", resourceCulture);
            }
        }
        
        public static string ringer_measure_meanIntensityDiff {
            get {
                return ResourceManager.GetString("ringer_measure_meanIntensityDiff", resourceCulture);
            }
        }
        
        /// <summary>
        /// With System.Resources.ResourceManager, a key absent from every culture yields null. The
        /// call throws only if no resource data can be found at all, or if the entry exists but is
        /// not a string.
        /// </summary>
        public static string ringer_not_built {
            get {
                return ResourceManager.GetString("ringer_not_built", resourceCulture);
            }
        }
        
        /// <summary>
        /// ringer_sense_highBad and ringer_sense_lowBad are two independent entries. Neither getter
        /// chooses between high and low.
        /// </summary>
        public static string ringer_sense_highBad {
            get {
                return ResourceManager.GetString("ringer_sense_highBad", resourceCulture);
            }
        }
        
        public static string ringer_sense_lowBad {
            get {
                // Like every getter here, this reads the entry afresh on each access with the same
                // culture. GetString is safe to call from several threads at once.
                return ResourceManager.GetString("ringer_sense_lowBad", resourceCulture);
            }
        }
    }
}
