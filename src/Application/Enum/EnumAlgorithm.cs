/*
 * Declares, inside one class that holds no state, a large set of nested integer enums for
 * algorithm tabs, image planes, modes, error codes, shapes and thresholds. Almost every member
 * carries a System.ComponentModel.DescriptionAttribute whose text is either a plain label or an
 * underscore-joined key. Reading that text takes reflection on the enum field, and nothing here
 * does it. Most numbers are written out by hand. Many enums are variants of one option set that
 * reuse member names with other numbers, so a value taken from one enum must be converted by name
 * or description rather than by cast.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace RalbeRex.Application.Enum
{
    /// <summary>
    /// Enum
    /// </summary>
    public class EnumAlgorithm
    {
        /// <summary>
        /// The constructor does nothing and the class declares no fields, so an instance carries
        /// nothing. The nested enums are reached through the type name, for example
        /// EnumAlgorithm.AlgoTab.UGeometry, without creating an instance.
        /// </summary>
        public EnumAlgorithm()
        {
        }
        /// <summary>
        /// AlgoTab numbers run without a break from UGeometry at 0 to UGapDetector at 25, with None
        /// at -1 below them; the ": int" only restates the default underlying type. Enum.GetValues
        /// sorts members by their unsigned bit pattern. None's pattern is 0xFFFFFFFF, so it comes
        /// back last, after UGapDetector, even though it is declared first.
        /// </summary>
        public enum AlgoTab : int
        {
            /// <summary>
            /// None is -1 rather than 0, so default(AlgoTab) and any zeroed field read as
            /// UGeometry, not None. Code that must tell "no tab" apart from the first tab has to
            /// assign None explicitly.
            /// </summary>
            [System.ComponentModel.Description("None")]
            None = -1,
            [System.ComponentModel.Description("Geometry")]
            UGeometry = 0,
            [System.ComponentModel.Description("Locator")]
            Locator = 1,
            [System.ComponentModel.Description("Body Presence")]
            BodyPresence = 2,
            [System.ComponentModel.Description("Warpage")]
            Warpage = 3,
            [System.ComponentModel.Description("Joint")]
            Joint = 4,
            [System.ComponentModel.Description("Foreign Material")]
            FM = 5,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 6,
            [System.ComponentModel.Description("OCV")]
            OCV = 7,
            [System.ComponentModel.Description("Custom Inspection")]
            Custom = 8,
            [System.ComponentModel.Description("Color Band")]
            ColorBand = 9,
            [System.ComponentModel.Description("Coil Inspection")]
            CoilInspection = 10,
            /// <summary>
            /// UBody has the same text, "Body Presence", as BodyPresence (2). ULocator and Locator
            /// likewise share "Locator", and UJoint and Joint share "Joint". The description alone
            /// cannot tell these pairs apart, so any lookup from text back to a member has to use
            /// the name or the number.
            /// </summary>
            [System.ComponentModel.Description("Body Presence")]
            UBody = 11,
            [System.ComponentModel.Description("Locator")]
            ULocator = 12,
            [System.ComponentModel.Description("Joint")]
            UJoint = 13,
            [System.ComponentModel.Description("Polarity")]
            UPolarity = 14,
            [System.ComponentModel.Description("Barcode")]
            UBarcode = 15,
            [System.ComponentModel.Description("Bridge")]
            UBridge = 16,
            [System.ComponentModel.Description("Ringer")]
            URinger = 17,
            /// <summary>
            /// The 3D entries take 18 to 21, and U3DForeignObject follows at 22. Every value from
            /// -1 to 25 is already taken, so a new tab needs 26 or above; reusing a number would
            /// give two names one value.
            /// </summary>
            [System.ComponentModel.Description("3D Cross Section")]
            U3DCrossSection = 18,
            [System.ComponentModel.Description("3D Box to Box")]
            U3DBox2Box = 19,
            [System.ComponentModel.Description("3D Height Coverage")]
            U3DHeightCoverage = 20,
            [System.ComponentModel.Description("3D MultiJoint")]
            U3DMultiJoint = 21,
            [System.ComponentModel.Description("3D Foreign Object")]
            U3DForeignObject = 22,
            [System.ComponentModel.Description("2D MultiJoint")]
            U2DMultiJoint = 23,
            [System.ComponentModel.Description("THT")]
            UTHT = 24,
            [System.ComponentModel.Description("Gap Detector")]
            UGapDetector = 25,
        }
        /// <summary>
        /// Image Plane
        /// </summary>
        public enum ImagePlane
        {
            /// <summary>
            /// A1 to A4 take 0 to 3 and A45L jumps to 10, leaving 4 to 9 unnamed in this enum.
            /// ImagePlaneFull, ImagePlane5, ImagePlaneWithCT and PRE_ImagePlane5 keep these same
            /// five numbers for the same names and fill 4 to 7 with CT1 to CT4. A value from this
            /// enum therefore casts into any of them and keeps its member name.
            /// </summary>
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            /// <summary>
            /// A45L is 10 here, as in ImagePlaneFull and ImagePlaneWithCT_U. It is 11 in
            /// ImagePlaneWithCT2 and both TRIColor enums, 6 in ImagePlane6, ImagePlaneSimplified_3
            /// and ImagePlaneMode4, and 4 in ImagePlaneGapDetector. A45L is therefore not one fixed
            /// number across this class.
            /// </summary>
            [System.ComponentModel.Description("angle_45L")]
            A45L = 10,
        }
        /// <summary>
        /// ImagePlaneFull is the widest plane set. It keeps ImagePlane's numbers, adds A45B, A45G
        /// and A45R at 11 to 13, places CT1 to CT4 at 4 to 7, and has two negative members; 8 and 9
        /// are unused. Declaration order is not value order. Enum.GetValues returns A1 to A4, CT1
        /// to CT4, A45L, A45B, A45G and A45R, then HeightMap (-2) and OriRGB (-1) last, because
        /// negatives sort by their unsigned bit pattern.
        /// </summary>
        public enum ImagePlaneFull
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 10,
            /// <summary>
            /// The three members described angle_45b, angle_45g and angle_45r take 11, 12 and 13 in
            /// that order. ImagePlaneMode4 uses the same three numbers. ImagePlaneWithCT_TRIColor2
            /// gives its matching members 13, 14 and 10, so the same suffix does not carry the same
            /// number everywhere.
            /// </summary>
            [System.ComponentModel.Description("angle_45b")]
            A45B = 11,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 12,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 13,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
            /// <summary>
            /// Height Map Created From Spiral 
            /// </summary>
            [System.ComponentModel.Description("angle_height_map")]
            HeightMap = -2,
            /// <summary>
            /// RGB Image Created From Spiral
            /// </summary>
            [System.ComponentModel.Description("angle_rgb")]
            OriRGB = -1,
        }
        /// <summary>
        /// ImagePlane5 holds the same names and numbers as ImagePlaneFull without HeightMap and
        /// OriRGB, and declares the 45-degree members in the order r, g, b. Because names and
        /// numbers match, a cast between the two keeps the member for every value except -1 and -2,
        /// which have no name here.
        /// </summary>
        public enum ImagePlane5
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 10,
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 13,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 12,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 11,
        }
        /// <summary>
        /// ImagePlane6 packs its members closer together: A1 to A4 at 0 to 3, then A45R 5, A45L 6,
        /// A45B 7 and A45G 8, with 4 unused. An ImagePlaneFull value such as A45L (10) cast into
        /// this enum is an unnamed 10, not A45L. ImagePlaneSimplified_3 and ImagePlaneMix1 give
        /// these same numbers to the same names.
        /// </summary>
        public enum ImagePlane6
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 5,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 8,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 7,
        }
        /// <summary>
        /// Values are contiguous from 0 to 7. A45L is at 4, and the members described angle_45r,
        /// angle_45g and angle_45b take 5 to 7. ImagePlaneGapDetector_COMBINE repeats these eight
        /// names and numbers, so a value casts from this enum into that one unchanged.
        /// </summary>
        public enum ImagePlaneGapDetector
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 4,
            [System.ComponentModel.Description("angle_45r")]
            A45LR = 5,
            [System.ComponentModel.Description("angle_45g")]
            A45LG = 6,
            [System.ComponentModel.Description("angle_45b")]
            A45LB = 7,
        }
        public enum ImagePlaneGapDetector_COMBINE
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 4,
            [System.ComponentModel.Description("angle_45r")]
            A45LR = 5,
            [System.ComponentModel.Description("angle_45g")]
            A45LG = 6,
            [System.ComponentModel.Description("angle_45b")]
            A45LB = 7,
            /// <summary>
            /// Acomb takes 8, the next number after the eight members shared with
            /// ImagePlaneGapDetector. It is the only value of this enum with no counterpart there,
            /// so a cast back gives an unnamed 8.
            /// </summary>
            [System.ComponentModel.Description("Combination_angle")]
            Acomb = 8,
        }
        /// <summary>
        /// 图像种类
        /// </summary>
        public enum PureImagePlane
        {
            /// <summary>
            /// RGB sits at 0, which moves A1 to A4 up by one compared with ImagePlane: A1 is 1 here
            /// and 0 there. A cast between the two shifts every plane by one place, so convert by
            /// name. PureImagePlane2 and ImagePlaneWithRGB keep this shifted numbering for the
            /// members they share with this enum.
            /// </summary>
            [System.ComponentModel.Description("angle_rgb")]
            RGB = 0,
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2 = 2,
            [System.ComponentModel.Description("angle_3")]
            A3 = 3,
            [System.ComponentModel.Description("angle_4")]
            A4 = 4,
        }
        public enum PureImagePlane2
        {
            [System.ComponentModel.Description("angle_rgb")]
            RGB = 0,
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2 = 2,
            [System.ComponentModel.Description("angle_3")]
            A3 = 3,
            [System.ComponentModel.Description("angle_4")]
            A4 = 4,
            /// <summary>
            /// A5 to A8 continue the run without a break, so every value from 0 to 8 names a
            /// member. The first five members match PureImagePlane in name, number and description.
            /// </summary>
            [System.ComponentModel.Description("angle_5")]
            A5 = 5,
            [System.ComponentModel.Description("angle_6")]
            A6 = 6,
            [System.ComponentModel.Description("angle_7")]
            A7 = 7,
            [System.ComponentModel.Description("angle_8")]
            A8 = 8,
        }
        /// <summary>
        /// CT1 to CT4 fill 4 to 7, the range ImagePlane leaves unused, so every ImagePlane value
        /// keeps its name here. Values 8 and 9, and anything above 10, are undefined.
        /// </summary>
        public enum ImagePlaneWithCT
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 10,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }

        /// <summary>
        /// This enum differs from ImagePlaneWithCT only in A45L, which is 11 instead of 10. A
        /// stored 10 reads as A45L in ImagePlaneWithCT but is undefined here, where Enum.IsDefined
        /// returns false for it.
        /// </summary>
        public enum ImagePlaneWithCT2
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 11,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        /// <summary>
        /// udc for TRI-Color2
        /// Whether to use 45degree image plane
        /// </summary>
        public enum ImagePlaneWithCT_TRIColor2
        {
            /// <summary>
            /// The 45-degree members take 10, 11, 13 and 14: A45LR 10, A45L 11, A45LB 13, A45LG 14,
            /// with 8, 9 and 12 unused. ImagePlaneFull puts the matching descriptions at 13, 10, 11
            /// and 12, so values from the two enums must not be exchanged by cast.
            /// </summary>
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 11,
            [System.ComponentModel.Description("angle_45b")]
            A45LB = 13,
            [System.ComponentModel.Description("angle_45g")]
            A45LG = 14,
            [System.ComponentModel.Description("angle_45r")]
            A45LR = 10,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        /// <summary>
        /// Member for member, names and numbers match ImagePlaneWithCT_TRIColor2. The one
        /// difference is value 11: it is still named A45L but carries the text "angle_UV" instead
        /// of "angle_45L". Code that shows the description and code that uses the member name will
        /// therefore report it differently.
        /// </summary>
        public enum ImagePlaneWithCT_TRIColor_UV2
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_UV")]
            A45L = 11,
            [System.ComponentModel.Description("angle_45b")]
            A45LB = 13,
            [System.ComponentModel.Description("angle_45g")]
            A45LG = 14,
            [System.ComponentModel.Description("angle_45r")]
            A45LR = 10,
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        /// <summary>
        /// Values run from 0 to 6 without a break and end at CT3. There is no A45L and no CT4, so a
        /// 7 or a 10 taken from ImagePlaneWithCT has no member here.
        /// </summary>
        public enum ImagePlaneWithCT_43
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
        }
        /// <summary>
        /// Values run from 0 to 7 without a break: A1 to A4, then CT1 to CT4. These are the numbers
        /// ImagePlaneWithCT gives the same names, so every ImagePlaneWithCT value except A45L casts
        /// into this enum unchanged.
        /// </summary>
        public enum ImagePlaneWithCT_44
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        /// <summary>
        /// Names and numbers match ImagePlane5 exactly. Only the texts of 0 to 3 differ, reading
        /// angle_red, angle_green, angle_blue and angle_top instead of angle_1 to angle_4. A value
        /// moved between the two enums keeps its member name but shows different text.
        /// </summary>
        public enum PRE_ImagePlane5
        {
            [System.ComponentModel.Description("angle_red")]
            A1 = 0,
            [System.ComponentModel.Description("angle_green")]
            A2 = 1,
            [System.ComponentModel.Description("angle_blue")]
            A3 = 2,
            [System.ComponentModel.Description("angle_top")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 10,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 13,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 12,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 11,
        }
        /// <summary>
        /// SobelTransform takes 8 and A45R takes 9; ImagePlaneFull and ImagePlane5 use 13 for A45R.
        /// A45L, A45B and A45G stay at 10, 11 and 12. Every value from 0 to 12 is named here, and a
        /// 13 from those other enums has no member in this one.
        /// </summary>
        public enum ImagePlaneWithCT_U
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 10,
            /// <summary>
            /// Sobel Transform
            /// </summary>
            [System.ComponentModel.Description("angle_sobel")]
            SobelTransform = 8,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 9,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 12,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 11,
        }
        /// <summary>
        /// For the nine members it shares with ImagePlaneWithCT_U, this enum keeps the same
        /// numbers, 0 to 8 without a break. It has no A45L or 45-degree members, and its first four
        /// descriptions are the red, green, blue and top texts.
        /// </summary>
        public enum PRE_ImagePlaneWithCT_U
        {
            [System.ComponentModel.Description("angle_red")]
            A1 = 0,
            [System.ComponentModel.Description("angle_green")]
            A2 = 1,
            [System.ComponentModel.Description("angle_blue")]
            A3 = 2,
            [System.ComponentModel.Description("angle_top")]
            A4 = 3,
            /// <summary>
            /// Sobel Transform
            /// </summary>
            [System.ComponentModel.Description("angle_sobel")]
            SobelTransform = 8,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        /// <summary>
        /// AUV holds 10, the number A45L has in ImagePlaneWithCT. ImagePlaneWithCT_UV2 does the
        /// same against ImagePlaneWithCT2, with AUV at 11. A cast between an enum and its UV
        /// partner turns A45L into AUV and back, and leaves every other member unchanged.
        /// </summary>
        public enum ImagePlaneWithCT_UV
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_UV")]
            AUV = 10,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        public enum ImagePlaneWithCT_UV2
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_UV")]
            AUV = 11,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        /// <summary>
        /// ImagePlaneSimplified_3Angle, ImagePlaneSimplified_2Angle and ImagePlanePreSimplified
        /// each count up from 0 without a break. Their values are the first two or three numbers of
        /// ImagePlane.
        /// </summary>
        public enum ImagePlaneSimplified_3Angle
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
        }

        public enum ImagePlanePreSimplified
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
        }

        public enum ImagePlaneSimplified_2Angle
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
        }

        /// <summary>
        /// Names, numbers and descriptions match ImagePlane6 member for member, including A45R 5,
        /// A45L 6, A45B 7 and A45G 8; only the declaration order differs. The value 4 is unused in
        /// both.
        /// </summary>
        public enum ImagePlaneSimplified_3
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_4")]
            A4 = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 7,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 8,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 5,
        }
        /// <summary>
        /// Blue is 0 and Red is 2 here, the reverse of ImagePlanePreSimplified, where Red is 0 and
        /// Blue is 2. A stored 0 therefore means Blue in this enum and Red in that one, so the two
        /// must be converted by name. Mix and RGBPlus follow at 3 and 4.
        /// </summary>
        public enum ImagePlaneRCB
        {
            [System.ComponentModel.Description("angle_blue")]
            Blue = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_red")]
            Red = 2,
            [System.ComponentModel.Description("angle_mix")]
            Mix = 3,
            [System.ComponentModel.Description("angle_rgbplus")]
            RGBPlus = 4,
        }
        /// <summary>
        /// Each option has its own bit: SpComp is 1, TwoRM is 0x1 &lt;&lt; 4 = 16 and WhiteIC is
        /// 0x2 &lt;&lt; 4 = 32. The enum has no Flags attribute. A combined value such as SpComp |
        /// TwoRM = 17 can be stored, but ToString prints "17" rather than names, and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        public enum MultipleView_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("multiple_view_split_comp")]
            SpComp = 0x1,
            /// <summary>
            /// Only For Large  Two Rows BGA Package Using
            /// </summary>
            [System.ComponentModel.Description("multiple_view_two_rows")]
            TwoRM = (0x1 << 4),
            [System.ComponentModel.Description("multiple_view_white_IC")]
            WhiteIC = (0x2 << 4),
        }
        /// <summary>
        /// This enum is MultipleView_S without SpComp. Off, TwoRM and WhiteIC keep 0, 16 and 32, so
        /// a value casts between the two unchanged, except 1, which has no member here.
        /// </summary>
        public enum MultipleView_ExcSC_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("multiple_view_two_rows")]
            TwoRM = (0x1 << 4),
            [System.ComponentModel.Description("multiple_view_white_IC")]
            WhiteIC = (0x2 << 4),
        }

        /// <summary>
        /// The numbers come from declaration order, Off 0 through SelfLearn 4. Inserting a member
        /// anywhere but at the end renumbers every member after it and changes the meaning of any
        /// number already stored.
        /// </summary>
        public enum JointMode_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("joint_mode_simple")]
            Simple,
            [System.ComponentModel.Description("joint_mode_classic")]
            Classic,
            [System.ComponentModel.Description("joint_mode_mvc")]
            JointMVC,
            [System.ComponentModel.Description("joint_mode_self_learning")]
            SelfLearn
        }
        /// <summary>
        /// 复合类型
        /// </summary>
        public enum HelperType
        {
            /// <summary>
            /// The non-zero members are distinct powers of two, so they can be combined with | and
            /// tested with &amp;. For example, IntelligentUpdate | Tooltip is 1 + 4 = 5, and 5
            /// &amp; References is 0. None (0) is the empty combination. There is no Flags
            /// attribute and there are no descriptions, so ToString on 5 prints "5".
            /// </summary>
            None = 0,
            IntelligentUpdate = 1,
            AssistantTool = 2,
            Tooltip = 4,
            References = 8,
        }
        public enum OCVParameters
        {
            /// <summary>
            /// With no explicit numbers, the members are 0 to 7 in declaration order,
            /// InspectionEnabled 0 through SampleRate 7; reordering them renumbers them. They carry
            /// no DescriptionAttribute, so a lookup of description text finds none.
            /// </summary>
            InspectionEnabled,
            OCVModelEnabled,
            Allow180Rotation,
            MinimumScore,
            OCVSearchArea,
            Custom,
            NoMatchGivesPolarity,
            SampleRate,
        }
        public enum CriteriaRelation
        {
            /// <summary>
            /// R_OR is 0, so a zeroed field reads as R_OR. Relation2D3D uses 1 and 2 for its or and
            /// and members, so values of the two enums cannot be cast into each other.
            /// </summary>
            [System.ComponentModel.Description("relation_or")]
            R_OR = 0,
            [System.ComponentModel.Description("relation_and")]
            R_AND = 1,
        }
        /// <summary>
        /// Rectangle is 0 and Circle is 1 here. UShapeType1 swaps them (Circle 0), UShapeType puts
        /// Circle at 3, and UShapeType2 pairs Circle 0 with Segment. A shape number only has
        /// meaning together with the enum it came from.
        /// </summary>
        public enum LocatorShape
        {
            [System.ComponentModel.Description("shape_rectangle")]
            Rectangle = 0,
            [System.ComponentModel.Description("shape_circle")]
            Circle = 1,
        }
        /// <summary>
        /// Values 0 to 3 follow declaration order with no break, and Vector at 0 is what a zeroed
        /// field holds.
        /// </summary>
        public enum LocationMode_S
        {
            [System.ComponentModel.Description("locator_mode_vector")]
            Vector = 0,
            [System.ComponentModel.Description("locator_mode_corr")]
            Corr = 1,
            [System.ComponentModel.Description("locator_mode_flexLead")]
            FlexLead = 2,
            [System.ComponentModel.Description("locator_mode_parallFlexLead")]
            ParallFlexLead = 3
        }
        public enum RotateDirection
        {
            [System.ComponentModel.Description("direction_clockwise")]
            Horizontal = 0,
            [System.ComponentModel.Description("direction_anticlockwise")]
            Vertical = 1,
        }

        /// <summary>
        /// CalculationMode starts at 1 (Disabled 1, Percentage 2, Mircron 3), while
        /// CalculationMode2 has no Disabled and starts Percentage at 1. The same name therefore
        /// sits one number apart: CalculationMode2.Mircron (2) cast to CalculationMode becomes
        /// Percentage. Neither enum has a 0 member, so a zeroed field of either holds an unnamed 0.
        /// </summary>
        public enum CalculationMode
        {
            [System.ComponentModel.Description("switch_disabled")]
            Disabled = 1,
            [System.ComponentModel.Description("%")]
            Percentage = 2,
            [System.ComponentModel.Description("um")]
            Mircron = 3
        }

        public enum CalculationMode2
        {
            [System.ComponentModel.Description("%")]
            Percentage = 1,
            [System.ComponentModel.Description("um")]
            Mircron = 2,
        }

        /// <summary>
        /// Members are numbered 1 to 11, with no 0 member, so default(ErrorCode) is an unnamed 0.
        /// Polarity is 6 here and in ErrorCode5, ErrorCode7, ErrorCode8 and ErrorCode9, but 5 in
        /// ErrorCode6, 4 in ErrorCode3, 2 in ErrorCode2 and 0x1000 in ErrorCode4. A stored error
        /// number only has meaning together with its enum.
        /// </summary>
        public enum ErrorCode
        {
            [System.ComponentModel.Description("error_missing")]
            Missing = 1,
            /// <summary>
            /// Coplan uses the text "error_coplan", as in ErrorCode7 to ErrorCode9. ErrorCode6
            /// names its member Coplanarity and uses "error_coplanarity", so matching by text fails
            /// between those enums.
            /// </summary>
            [System.ComponentModel.Description("error_coplan")]
            Coplan = 2,
            [System.ComponentModel.Description("error_lifted_lead")]
            Lifted_Lead = 3,
            [System.ComponentModel.Description("error_tombstone")]
            Tombstone = 4,
            [System.ComponentModel.Description("error_billboard")]
            Billboard = 5,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 6,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 7,
            [System.ComponentModel.Description("error_missing_lead")]
            Missing_Lead = 8,
            [System.ComponentModel.Description("error_bridging")]
            Bridging = 9,
            /// <summary>
            /// Height_Error is 10 here but 9 in ErrorCode7. Bridging is 9 here, 13 in ErrorCode9, 4
            /// in ErrorCode5 and 2 in ErrorCode3.
            /// </summary>
            [System.ComponentModel.Description("error_height_error")]
            Height_Error = 10,
            [System.ComponentModel.Description("error_flip")]
            Flip = 11
        }
        /// <summary>
        /// On is 2, not 1, so a stored 1 is undefined and Enum.IsDefined returns false for it.
        /// Mapping a boolean onto this enum must use 2 for on.
        /// </summary>
        public enum PresenceLargeICBool_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("switch_on")]
            On = 2,
        }

        /// <summary>
        /// Only2D 0 through SC2D3DMicron 3 match JointMode in name and number, and SPI is added at
        /// 4. A JointMode value therefore casts into this enum unchanged, but SPI has no
        /// counterpart in JointMode.
        /// </summary>
        public enum JointMode3dCR
        {
            [System.ComponentModel.Description("mode_2D_only")]
            Only2D = 0,
            [System.ComponentModel.Description("joint_mode_3d_SV2D3D")]
            SV2D3D = 1,
            [System.ComponentModel.Description("joint_mode_3d_SC2D3DPercentage")]
            SC2D3DPercentage = 2,
            [System.ComponentModel.Description("joint_mode_3d_SC2D3DMicron")]
            SC2D3DMicron = 3,
            [System.ComponentModel.Description("joint_mode_3d_SPI")]
            SPI = 4,
        }
        public enum U2D3DMode
        {
            [System.ComponentModel.Description("2D")]
            M2D = 0,
            [System.ComponentModel.Description("3D")]
            M3D = 1,
        }

        /// <summary>
        /// _1Box and _2Box start with an underscore because a C# identifier cannot begin with a
        /// digit. Their values, 1 and 2, match the digit in the name, and Basic is 0.
        /// </summary>
        public enum PresenceLargeIC_S
        {
            [System.ComponentModel.Description("mode_basic")]
            Basic = 0,
            [System.ComponentModel.Description("box_1")]
            _1Box = 1,
            [System.ComponentModel.Description("box_2")]
            _2Box = 2,
        }
        /// <summary>
        /// Even2DBoxMode and Odd2DBoxMode number by position, not by box count: Box2 and Box1 are
        /// 0, and Box4 and Box3 are 1. The stored value is therefore never the number of boxes.
        /// </summary>
        public enum Even2DBoxMode
        {
            [System.ComponentModel.Description("box_2")]
            Box2 = 0,
            [System.ComponentModel.Description("box_4")]
            Box4 = 1,
        }
        public enum Odd2DBoxMode
        {
            [System.ComponentModel.Description("box_mode_1")]
            Box1 = 0,
            [System.ComponentModel.Description("box_mode_3")]
            Box3 = 1,
        }
        /// <summary>
        /// Values start at 1 and there is no 0 member. Custom_Location is 3 here, while the member
        /// of the same name in Presence3DTerminalMode is 5.
        /// </summary>
        public enum Presence3DLocationMode
        {
            [System.ComponentModel.Description("location_center")]
            Center = 1,
            [System.ComponentModel.Description("location_terminal")]
            Terminal = 2,
            [System.ComponentModel.Description("location_custom")]
            Custom_Location = 3,
        }
        /// <summary>
        /// Off 0, then Missing 1, Polarity 2 and ExtraPart 3, with no break. ErrorCode7 also puts
        /// Missing at 1, but its Polarity is 6 and its Extra_Part is 8.
        /// </summary>
        public enum ErrorCode2
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("error_missing")]
            Missing = 1,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 2,
            [System.ComponentModel.Description("error_extra_part")]
            ExtraPart = 3,
        }
        /// <summary>
        /// There is no Off member and numbering starts at Missing 0, running to PasteError 8. A
        /// zeroed field therefore reads as Missing, not as "no error".
        /// </summary>
        public enum ErrorCode3
        {
            [System.ComponentModel.Description("error_missing")]
            Missing = 0,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 1,
            [System.ComponentModel.Description("error_bridging")]
            Bridging = 2,
            [System.ComponentModel.Description("error_skew")]
            Skew = 3,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 4,
            [System.ComponentModel.Description("error_logo_error")]
            LogoError = 5,
            [System.ComponentModel.Description("error_barcode_error")]
            BarcodeError = 6,
            [System.ComponentModel.Description("error_tilt_error")]
            TiltError = 7,
            [System.ComponentModel.Description("error_paste_error")]
            PasteError = 8
        }
        /// <summary>
        /// Each member is a single bit rather than a running number: Bridging 0x80 (128), BadJoint
        /// 0x200 (512), Skew 0x400 (1024), Polarity 0x1000 (4096). The bits do not overlap, so
        /// several can be ORed into one int and tested with &amp;; for example, BadJoint | Polarity
        /// is 0x1200 = 4608. There is no Flags attribute, so ToString on such a combination prints
        /// the number. The (int) casts leave the values unchanged.
        /// </summary>
        public enum ErrorCode4
        {
            [System.ComponentModel.Description("error_badjoint")]
            BadJoint = (int)0x00000200,
            [System.ComponentModel.Description("error_bridging")]
            Bridging = (int)0x00000080,
            [System.ComponentModel.Description("error_skew")]
            Skew = (int)0x00000400,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = (int)0x00001000,
        }
        /// <summary>
        /// Only Bad_Joint is set explicitly, at 0. The rest follow declaration order up to
        /// MissingError at 11, so inserting a member in the middle renumbers every later one.
        /// MissingError comes last here, whereas ErrorCode3 puts Missing first at 0.
        /// </summary>
        public enum ErrorCode5
        {
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 0,
            [System.ComponentModel.Description("error_top_offset")]
            TopOffset,
            [System.ComponentModel.Description("error_bottom_offset")]
            BottomOffset,
            [System.ComponentModel.Description("error_horizontal_lead")]
            HorizLead,
            [System.ComponentModel.Description("error_bridging")]
            Bridging,
            [System.ComponentModel.Description("error_skew")]
            Skew,
            [System.ComponentModel.Description("error_polarity")]
            Polarity,
            [System.ComponentModel.Description("error_logo_error")]
            LogoError,
            [System.ComponentModel.Description("error_barcode_error")]
            BarcodeError,
            [System.ComponentModel.Description("error_tilt_error")]
            TiltError,
            [System.ComponentModel.Description("error_paste_error")]
            PasteError,
            [System.ComponentModel.Description("error_missing")]
            MissingError
        }
        /// <summary>
        /// The seven failures match ErrorCode's first seven but sit one number lower: Missing is 0
        /// here and 1 there, and Bad_Joint is 6 here and 7 there. Two of the names also differ
        /// (Coplanarity, LiftedLead), so converting from this enum to ErrorCode means adding one
        /// rather than matching names.
        /// </summary>
        public enum ErrorCode6
        {
            [System.ComponentModel.Description("error_missing")]
            Missing = 0,
            [System.ComponentModel.Description("error_coplanarity")]
            Coplanarity = 1,
            [System.ComponentModel.Description("error_lifted_lead")]
            LiftedLead = 2,
            [System.ComponentModel.Description("error_tombstone")]
            Tombstone = 3,
            [System.ComponentModel.Description("error_billboard")]
            Billboard = 4,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 5,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 6
        }
        /// <summary>
        /// ErrorCode's numbers 1 to 7 are kept, Off is added at 0, and Extra_Part and Height_Error
        /// follow at 8 and 9. ErrorCode8 is this enum cut off after Bad_Joint, so values 0 to 7
        /// mean the same in ErrorCode7, ErrorCode8 and ErrorCode9.
        /// </summary>
        public enum ErrorCode7
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("error_missing")]
            Missing = 1,
            [System.ComponentModel.Description("error_coplan")]
            Coplan = 2,
            [System.ComponentModel.Description("error_lifted_lead")]
            Lifted_Lead = 3,
            [System.ComponentModel.Description("error_tombstone")]
            Tombstone = 4,
            [System.ComponentModel.Description("error_billboard")]
            Billboard = 5,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 6,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 7,
            [System.ComponentModel.Description("error_extra_part")]
            Extra_Part = 8,
            [System.ComponentModel.Description("error_height_error")]
            Height_Error = 9
        }
        public enum ErrorCode8
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("error_missing")]
            Missing = 1,
            [System.ComponentModel.Description("error_coplan")]
            Coplan = 2,
            [System.ComponentModel.Description("error_lifted_lead")]
            Lifted_Lead = 3,
            [System.ComponentModel.Description("error_tombstone")]
            Tombstone = 4,
            [System.ComponentModel.Description("error_billboard")]
            Billboard = 5,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 6,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 7
        }
        /// <summary>
        /// ErrorCode8's 0 to 7 are repeated, 8 and 9 are left unused, and numbering continues at 10
        /// with the offset codes up to Paste at 17. ErrorCode7 uses 8 and 9 for Extra_Part and
        /// Height_Error, so a stored 9 means Height_Error there and nothing here.
        /// </summary>
        public enum ErrorCode9 : int
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("error_missing")]
            Missing = 1,
            [System.ComponentModel.Description("error_coplan")]
            Coplan = 2,
            [System.ComponentModel.Description("error_lifted_lead")]
            Lifted_Lead = 3,
            [System.ComponentModel.Description("error_tombstone")]
            Tombstone = 4,
            [System.ComponentModel.Description("error_billboard")]
            Billboard = 5,
            [System.ComponentModel.Description("error_polarity")]
            Polarity = 6,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 7,
            [System.ComponentModel.Description("error_left_offset")]
            LeftOffset = 10,
            [System.ComponentModel.Description("error_right_offset")]
            RightOffset = 11,
            [System.ComponentModel.Description("error_hor_offset")]
            HorOffset = 12,
            [System.ComponentModel.Description("error_bridging")]
            Bridging = 13,
            [System.ComponentModel.Description("error_skew")]
            Skew = 14,
            [System.ComponentModel.Description("error_barcode_error")]
            Barcode = 15,
            [System.ComponentModel.Description("error_tilt_error")]
            Tilt = 16,
            [System.ComponentModel.Description("error_paste_error")]
            Paste = 17,
        }
        /// <summary>
        /// RefDes is 0 and PartNumber 1, so a zeroed field selects RefDes.
        /// </summary>
        public enum DesignatorType
        {
            [System.ComponentModel.Description("desginator_refdes")]
            RefDes = 0,
            [System.ComponentModel.Description("desginator_partnum")]
            PartNumber = 1
        }
        /// <summary>
        /// Off, On and On_With_Mask_Dsp take 0 to 2, and Off at 0 is what a zeroed field holds.
        /// </summary>
        public enum ForeignMaterialMode
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("switch_on")]
            On = 1,
            [System.ComponentModel.Description("switch_on_mask_dsp")]
            On_With_Mask_Dsp = 2,
        }
        public enum ForeignMaterialAutoManualPadMode
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("mode_auto")]
            Auto = 1,
            [System.ComponentModel.Description("mode_manual")]
            Manual = 2,
        }
        /// <summary>
        /// This enum is the first two members of ForeignMaterialAutoManualPadMode with the same
        /// numbers, so its values cast into that enum unchanged. Manual (2) has no member here.
        /// </summary>
        public enum ForeignMaterialAutoPadMode
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("mode_auto")]
            Auto = 1,
        }
        public enum ForeignMaterialMaskComponentLocation
        {
            [System.ComponentModel.Description("Follow locator+Centroid")]
            FollowLocator_CentroidLocation = 0,
            [System.ComponentModel.Description("follow_locator")]
            FollowLocator = 1,
        }
        public enum FiducialShape
        {
            [System.ComponentModel.Description("fid_eclipse_opt")]
            Eclipse = 0,
            [System.ComponentModel.Description("fid_square_opt")]
            Square = 1,
            [System.ComponentModel.Description("fid_diamond_opt")]
            Diamond = 2,
            [System.ComponentModel.Description("fid_cross_opt")]
            Cross = 3,
            [System.ComponentModel.Description("fid_bow_tie_horiz_opt")]
            BTH = 4,
            [System.ComponentModel.Description("fid_bow_tie_vert_opt")]
            BTV = 5
        }

        /// <summary>
        /// LED_Auto is 0, so a zeroed field selects automatic lighting rather than on or off.
        /// </summary>
        public enum FiducialLighting
        {
            [System.ComponentModel.Description("fid_led_auto_opt")]
            LED_Auto = 0,
            [System.ComponentModel.Description("fid_led_on_opt")]
            LED_ON = 1,
            [System.ComponentModel.Description("fid_led_off_opt")]
            LED_OFF = 2
        }

        /// <summary>
        /// The stored value falls as the described percentage rises: E2 is 50 and E50 is 2. For
        /// each member, value times percentage is about 100 (50 × 2, 20 × 5, 8 × 12, 3 × 33), so
        /// the number is not the percentage itself; read the percentage from the description.
        /// Enum.GetValues returns E50 first and E2 last, the reverse of declaration order.
        /// </summary>
        public enum EdgePercentage
        {
            [System.ComponentModel.Description("2%")]
            E2 = 50,
            [System.ComponentModel.Description("5%")]
            E5 = 20,
            [System.ComponentModel.Description("10%")]
            E10 = 10,
            [System.ComponentModel.Description("12%")]
            E12 = 8,
            [System.ComponentModel.Description("15%")]
            E15 = 7,
            [System.ComponentModel.Description("17%")]
            E17 = 6,
            [System.ComponentModel.Description("20%")]
            E20 = 5,
            [System.ComponentModel.Description("25%")]
            E25 = 4,
            [System.ComponentModel.Description("33%")]
            E33 = 3,
            [System.ComponentModel.Description("50%")]
            E50 = 2
        }
        public enum AutoManualMode
        {
            [System.ComponentModel.Description("mode_auto")]
            Auto = 0,
            [System.ComponentModel.Description("mode_manual")]
            Manual = 1
        }
        /// <summary>
        /// Auto 0 and Manual 1 match AutoManualMode, and AutoNoExtend is added at 2. AutoManualMode
        /// values therefore cast into this enum unchanged.
        /// </summary>
        public enum AutoManualWithExMode
        {
            [System.ComponentModel.Description("mode_auto")]
            Auto = 0,
            [System.ComponentModel.Description("mode_manual")]
            Manual = 1,
            [System.ComponentModel.Description("mode_auto_no_extend")]
            AutoNoExtend = 2
        }
        public enum ExpectedValue
        {
            [System.ComponentModel.Description("value_negative")]
            Negative = 0,
            [System.ComponentModel.Description("value_positive")]
            Positive = 1
        }

        /// <summary>
        /// Numbers come from declaration order, Off 0 through A42D 11. Description texts shared
        /// with other enums come with other numbers here. "angle_3d_only" is 6 here, 5 in
        /// ImagePlane3D_2 and 1 in LocatorMode3D. "angle_3dP1" is 2 here and in LocatorMode3DCR,
        /// but 1 in ImagePlane3D_2 and Lead_Tip_Mode. Convert between these enums by description or
        /// name.
        /// </summary>
        public enum ImagePlane3D
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("angle_auto_2dP3d")]
            Auto2D3D,
            [System.ComponentModel.Description("angle_3dP1")]
            A13D,
            [System.ComponentModel.Description("angle_3dP2")]
            A23D,
            [System.ComponentModel.Description("angle_3dP3")]
            A33D,
            [System.ComponentModel.Description("angle_3dP4")]
            A43D,
            [System.ComponentModel.Description("angle_3d_only")]
            Only3D,
            [System.ComponentModel.Description("angle_3d_flexible")]
            Conv3D,
            /// <summary>
            /// A12D to A42D take 8 to 11 and reuse the 2D texts angle_1 to angle_4. They are the
            /// only members here whose text has no 3D key.
            /// </summary>
            [System.ComponentModel.Description("angle_1")]
            A12D,
            [System.ComponentModel.Description("angle_2")]
            A22D,
            [System.ComponentModel.Description("angle_3")]
            A32D,
            [System.ComponentModel.Description("angle_4")]
            A42D
        }

        /// <summary>
        /// This enum is ImagePlane3D's members from Auto2D3D through Only3D without Off. Dropping
        /// Off moves each of them down by one, so Auto2D3D is 0 here and 1 there.
        /// </summary>
        public enum ImagePlane3D_2
        {
            [System.ComponentModel.Description("angle_auto_2dP3d")]
            Auto2D3D,
            [System.ComponentModel.Description("angle_3dP1")]
            A13D,
            [System.ComponentModel.Description("angle_3dP2")]
            A23D,
            [System.ComponentModel.Description("angle_3dP3")]
            A33D,
            [System.ComponentModel.Description("angle_3dP4")]
            A43D,
            [System.ComponentModel.Description("angle_3d_only")]
            Only3D,
        }

        /// <summary>
        /// Off is 0, the four 3D planes take 1 to 4, and their flex-auto partners take 5 to 8. Each
        /// FLEX_ member is its plain partner plus 4; for example, FLEX_A23D is 6 and A23D is 2. All
        /// of these numbers come from declaration order.
        /// </summary>
        public enum Lead_Tip_Mode
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("angle_3dP1")]
            A13D,
            [System.ComponentModel.Description("angle_3dP2")]
            A23D,
            [System.ComponentModel.Description("angle_3dP3")]
            A33D,
            [System.ComponentModel.Description("angle_3dP4")]
            A43D,
            [System.ComponentModel.Description("flex_auto_3DP1")]
            FLEX_A13D,
            [System.ComponentModel.Description("flex_auto_3DP2")]
            FLEX_A23D,
            [System.ComponentModel.Description("flex_auto_3DP3")]
            FLEX_A33D,
            [System.ComponentModel.Description("flex_auto_3DP4")]
            FLEX_A43D
        }
        /// <summary>
        /// Off is set to 1 and the rest count up from it, Or100 2 down to Or40 6, so there is no 0
        /// member and a zeroed field is unnamed. Here the value rises as the percentage falls,
        /// unlike Presence3DTerminalMode and CoplanLocation3DCR, where Body80 is 0.
        /// </summary>
        public enum CoplanAlternative3DCR
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 1,
            [System.ComponentModel.Description("body_or_100")]
            Or100,
            [System.ComponentModel.Description("body_or_90")]
            Or90,
            [System.ComponentModel.Description("body_or_80")]
            Or80,
            [System.ComponentModel.Description("body_or_60")]
            Or60,
            [System.ComponentModel.Description("body_or_40")]
            Or40
        }

        public enum LiftedLeadMode
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("lifted_lead_relative")]
            Relative,
            [System.ComponentModel.Description("lifted_lead_absolute")]
            Absolute
        }

        /// <summary>
        /// Extended is 4 rather than 1, so 1 to 3 are undefined, and Standard at 0 is what a zeroed
        /// field holds.
        /// </summary>
        public enum LeadTipSearch_S
        {
            [System.ComponentModel.Description("mode_standard")]
            Standard,
            [System.ComponentModel.Description("mode_extended")]
            Extended = 4
        }
        /// <summary>
        /// The implicit run stops at A4 (3) and resumes at A5 = 5, so 4 is unused. A6 to A8 follow
        /// as 6 to 8, A3D is set to 10 and CP1 follows as 11, leaving 9 unused. ImagePlaneMode2
        /// repeats the first eight members with the same numbers.
        /// </summary>
        public enum ImagePlaneMode1
        {
            [System.ComponentModel.Description("angle_1")]
            A1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_5")]
            A5 = 5,
            [System.ComponentModel.Description("angle_6")]
            A6,
            [System.ComponentModel.Description("angle_7")]
            A7,
            [System.ComponentModel.Description("angle_8")]
            A8,
            [System.ComponentModel.Description("angle_3d_image")]
            A3D = 10,
            [System.ComponentModel.Description("angle_color_cp1")]
            CP1,
        }

        public enum ImagePlaneMode2
        {
            [System.ComponentModel.Description("angle_1")]
            A1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_5")]
            A5 = 5,
            [System.ComponentModel.Description("angle_6")]
            A6,
            [System.ComponentModel.Description("angle_7")]
            A7,
            [System.ComponentModel.Description("angle_8")]
            A8,
        }
        /// <summary>
        /// None is declared first with 100, so A1 needs its explicit 0; without it, A1 would follow
        /// None as 101 and push A2 to A4 up as well. Because None is not 0, a zeroed field reads as
        /// A1, and Enum.GetValues returns None last, after A8.
        /// </summary>
        public enum ImagePlaneMode3
        {
            [System.ComponentModel.Description("switch_none")]
            None = 100,
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_5")]
            A5 = 5,
            [System.ComponentModel.Description("angle_6")]
            A6,
            [System.ComponentModel.Description("angle_7")]
            A7,
            [System.ComponentModel.Description("angle_8")]
            A8,
        }
        /// <summary>
        /// A1 through A45L are numbered 0 to 6 in declaration order, then numbering jumps to 11 for
        /// A45B, A45G and A45R, the same 11 to 13 as ImagePlaneFull; 7 to 10 are unused.
        /// PRE_ImagePlaneMode4 shares the first six numbers, with MRG, MRB and MRGB in the places
        /// of MA12, MA13 and MA123.
        /// </summary>
        public enum ImagePlaneMode4
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_max_12")]
            MA12,
            [System.ComponentModel.Description("angle_max_13")]
            MA13,
            [System.ComponentModel.Description("angle_max_123")]
            MA123,
            [System.ComponentModel.Description("angle_45L")]
            A45L,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 11,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 12,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 13,
        }
        /// <summary>
        /// A1 is set to 1, so A2 to A4 follow as 2 to 4, and MA12 takes 0. The rest are explicit:
        /// 5, 7, 8, 11, 12, 14 and 15, leaving 6, 9, 10 and 13 unused. ImagePlaneMix3_In uses
        /// exactly these numbers and descriptions under other member names.
        /// </summary>
        public enum ImagePlaneMode7
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_max_12")]
            MA12 = 0,
            [System.ComponentModel.Description("angle_min_1234")]
            MinA1234 = 5,
            [System.ComponentModel.Description("angle_medianMmin_124")]
            MedMinA124 = 7,
            [System.ComponentModel.Description("angle_min_124")]
            MinA124 = 8,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 12,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 14,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 15,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 11,
        }
        /// <summary>
        /// ImagePlaneMode8 and ImagePlaneMix_Ringer_1 give the same numbers to the same
        /// descriptions: the three single planes at 0 to 2 and the two max planes at 6 and 7.
        /// PRE_ImagePlaneMode8 also uses 6 and 7 but swaps two of its planes, putting Top at 2 and
        /// Blue at 3.
        /// </summary>
        public enum ImagePlaneMode8
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2 = 1,
            [System.ComponentModel.Description("angle_3")]
            A3 = 2,
            [System.ComponentModel.Description("angle_max_13")]
            MA13 = 6,
            [System.ComponentModel.Description("angle_max_123")]
            MA123 = 7,
        }

        /// <summary>
        /// The single member sits at 8, the number after ImagePlaneMode8's highest value.
        /// ImagePlaneMix_Ringer_2 and PRE_ImagePlaneMode9 put their single member at the same 8. A
        /// zeroed field holds 0, which is not a member.
        /// </summary>
        public enum ImagePlaneMode9
        {
            [System.ComponentModel.Description("angle_dist_12")]
            DA12 = 8,
        }

        /// <summary>
        /// Numbering starts at 1 and runs without a break to A23 at 9. A45L = 5 only restates the
        /// number the run reaches at that point. There is no 0 member.
        /// </summary>
        public enum ImagePlaneMode10
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 5,
            [System.ComponentModel.Description("angle_inv_45L")]
            InvA45L,
            [System.ComponentModel.Description("angle_max_24")]
            MA24,
            [System.ComponentModel.Description("angle_inv_max_24")]
            InvMA24,
            [System.ComponentModel.Description("angle_2P3")]
            A23,
        }

        /// <summary>
        /// Only A1 is set (to 1); everything after it follows declaration order up to CT4 at 12.
        /// The members shared with ImagePlaneMode10 sit in a different order and so have other
        /// numbers: A23 is 5 here and 9 there, and A45L is 8 here and 5 there.
        /// </summary>
        public enum ImagePlaneMode11
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_2P3")]
            A23,
            [System.ComponentModel.Description("angle_inv_max_24")]
            InvMaxA24,
            [System.ComponentModel.Description("angle_inv_45L")]
            InvA45L,
            [System.ComponentModel.Description("angle_45L")]
            A45L,
            [System.ComponentModel.Description("angle_ct_1")]
            CT1,
            [System.ComponentModel.Description("angle_ct_2")]
            CT2,
            [System.ComponentModel.Description("angle_ct_3")]
            CT3,
            [System.ComponentModel.Description("angle_ct_4")]
            CT4,
        }

        /// <summary>
        /// Here "angle_min_124" is 6, while ImagePlaneMode7 and ImagePlaneMix3_In give it 8.
        /// "angle_min_1234" is 5 in all three.
        /// </summary>
        public enum ImagePlaneMode12
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_min_1234")]
            Min1234 = 5,
            [System.ComponentModel.Description("angle_min_124")]
            Min124 = 6,
        }

        /// <summary>
        /// A1 through A2Plus3 are numbered 0 to 4 by declaration order. The 45-degree members are
        /// then set to 5 to 8, the same numbers ImagePlane6 gives them, with A2Plus3 taking the 4
        /// that ImagePlane6 leaves unused.
        /// </summary>
        public enum ImagePlaneMix1
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_2P3")]
            A2Plus3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 5,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 7,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 8,

        }

        /// <summary>
        /// Off is 0 and the planes take 5 to 9, leaving 1 to 4 unused. A2 to A4 follow A1 = 5 as 6,
        /// 7 and 8, and A45L = 9 restates the next number. ImagePlaneMix2_UV has the same numbers,
        /// with AUV in A45L's place.
        /// </summary>
        public enum ImagePlaneMix2
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("angle_1")]
            A1 = 5,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 9,
        }

        public enum ImagePlaneMix2_UV
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("angle_1")]
            A1 = 5,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_UV")]
            AUV = 9
        }
        /// <summary>
        /// Numbers and descriptions match ImagePlaneMode7 exactly; only the member names are
        /// spelled differently, for example Max_A12 for MA12 and Min_A1234 for MinA1234. A cast
        /// between the two keeps the meaning of every value.
        /// </summary>
        public enum ImagePlaneMix3_In
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_min_1234")]
            Min_A1234 = 5,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 0,
            [System.ComponentModel.Description("angle_medianMmin_124")]
            MedMin_A124 = 7,
            [System.ComponentModel.Description("angle_min_124")]
            Min_A124 = 8,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 12,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 14,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 15,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 11,
        }

        /// <summary>
        /// A45L (12) is absent here and A5 is added at 6, a number ImagePlaneMix3_In leaves unused.
        /// Values 9, 10, 12 and 13 are undefined in this enum.
        /// </summary>
        public enum ImagePlaneMix3_InUV
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_min_1234")]
            Min_A1234 = 5,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 0,
            [System.ComponentModel.Description("angle_medianMmin_124")]
            MedMin_A124 = 7,
            [System.ComponentModel.Description("angle_min_124")]
            Min_A124 = 8,
            [System.ComponentModel.Description("angle_5")]
            A5 = 6,
            [System.ComponentModel.Description("angle_45b")]
            A45B = 14,
            [System.ComponentModel.Description("angle_45g")]
            A45G = 15,
            [System.ComponentModel.Description("angle_45r")]
            A45R = 11,
        }

        /// <summary>
        /// This enum shares descriptions with ImagePlaneMix3_In but not numbers. A45L is 6, Max_A12
        /// 7, MedMin_A124 8 and Min_A124 9 here, against 12, 0, 7 and 8 there. A cast between the
        /// two keeps its meaning only for A1 to A4 and Min_A1234.
        /// </summary>
        public enum ImagePlaneMix3
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_min_1234")]
            Min_A1234 = 5,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 7,
            [System.ComponentModel.Description("angle_medianMmin_124")]
            MedMin_A124 = 8,
            [System.ComponentModel.Description("angle_min_124")]
            Min_A124 = 9,
        }

        /// <summary>
        /// Values run from 1 to 8 without a break; there is no 0 member, so a zeroed field is
        /// unnamed.
        /// </summary>
        public enum ImagePlaneMix4
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2 = 2,
            [System.ComponentModel.Description("angle_3")]
            A3 = 3,
            [System.ComponentModel.Description("angle_4")]
            A4 = 4,
            [System.ComponentModel.Description("angle_5")]
            A5 = 5,
            [System.ComponentModel.Description("angle_tri_red")]
            TRI_R = 6,
            [System.ComponentModel.Description("angle_tri_green")]
            TRI_G = 7,
            [System.ComponentModel.Description("angle_tri_blue")]
            TRI_B = 8
        }

        /// <summary>
        /// ImagePlaneMix5 and ImagePlanePreMix5 share their numbers: the three single planes at 1
        /// to 3, A45L at 6 and the max plane at 0. Their _UV forms put AUV at 6 in place of A45L.
        /// </summary>
        public enum ImagePlaneMix5
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 0,
        }

        public enum ImagePlaneMix5_UV
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_UV")]
            AUV = 6,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 0,
        }
        /// <summary>
        /// ImagePlaneMix6 and ImagePlaneMix7 both hold A1 to A4 at 1 to 4, and Mix6 adds Off at 0.
        /// ImagePlaneMix8 holds the same four names at 0 to 3. A 0 therefore means Off, no member,
        /// or A1, depending on which of the three enums it belongs to.
        /// </summary>
        public enum ImagePlaneMix6
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2 = 2,
            [System.ComponentModel.Description("angle_3")]
            A3 = 3,
            [System.ComponentModel.Description("angle_4")]
            A4 = 4,

        }
        public enum ImagePlaneMix7
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
        }
        public enum ImagePlaneMix8
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
        }

        public enum ImagePlaneMix_Ringer_1
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_max_13")]
            A13 = 6,
            [System.ComponentModel.Description("angle_max_123")]
            A123 = 7,

        }
        public enum ImagePlaneMix_Ringer_2
        {

            [System.ComponentModel.Description("angle_dist_12")]
            A12 = 8,
        }
        /// <summary>
        /// Members are numbered 0 to 5 by declaration order. A12, A13 and A123 here carry the texts
        /// angle_1P2, angle_1P3 and angle_1P2P3. ImagePlaneMix_Ringer_1 uses the names A13 and A123
        /// for 6 and 7 with max texts, so the same member name means different planes in the two
        /// enums.
        /// </summary>
        public enum ImagePlaneMix_SF
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 0,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_1P2")]
            A12,
            [System.ComponentModel.Description("angle_1P3")]
            A13,
            [System.ComponentModel.Description("angle_1P2P3")]
            A123,
        }

        /// <summary>
        /// Every member matches ImagePlaneMix3_In except A45L, which is 6 here and 12 there.
        /// ImagePlaneMix_Bridge_UV keeps all of these numbers and puts AUV at 6.
        /// </summary>
        public enum ImagePlaneMix_Bridge
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_min_1234")]
            Min_A1234 = 5,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 0,
            [System.ComponentModel.Description("angle_medianMmin_124")]
            MedMin_A124 = 7,
            [System.ComponentModel.Description("angle_min_124")]
            Min_A124 = 8
        }
        public enum ImagePlaneMix_Bridge_UV
        {
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_3")]
            A3,
            [System.ComponentModel.Description("angle_4")]
            A4,
            [System.ComponentModel.Description("angle_min_1234")]
            Min_A1234 = 5,
            [System.ComponentModel.Description("angle_UV")]
            AUV = 6,
            [System.ComponentModel.Description("angle_max_12")]
            Max_A12 = 0,
            [System.ComponentModel.Description("angle_medianMmin_124")]
            MedMin_A124 = 7,
            [System.ComponentModel.Description("angle_min_124")]
            Min_A124 = 8
        }

        /// <summary>
        /// The first six members take 0 to 5 by declaration order. BEF is set to 8 and the rest to
        /// 10 to 13, leaving 6, 7 and 9 unused. Inserting a member inside the first six would
        /// renumber only the members of that run that follow it.
        /// </summary>
        public enum PolarityCalculationMode
        {
            [System.ComponentModel.Description("polarity_calc_mode_MGB_Minus_MRB")]
            MGB_Minus_MRB,
            [System.ComponentModel.Description("polarity_calc_mode_SDGB_Minus_SDRB")]
            SDGB_Minus_SDRB,
            [System.ComponentModel.Description("polarity_calc_mode_Plus_MSDGB_Minus_MSDRB")]
            Plus_MSDGB_Minus_MSDRB,
            [System.ComponentModel.Description("polarity_calc_mode_Minus_MSDGB_Minus_MSDRB")]
            Minus_MSDGB_Minus_MSDRB,
            [System.ComponentModel.Description("polarity_calc_mode_EF_Bright")]
            EF_Bright,
            [System.ComponentModel.Description("polarity_calc_mode_EF_Dark")]
            EF_Dark,
            [System.ComponentModel.Description("polarity_calc_mode_BEF")]
            BEF = 8,
            [System.ComponentModel.Description("polarity_calc_mode_HGB_Minus_HRB")]
            HGB_Minus_HRB = 10,
            [System.ComponentModel.Description("polarity_calc_mode_HRGB_Minus_HRRB")]
            HRGB_Minus_HRRB = 11,
            [System.ComponentModel.Description("polarity_calc_mode_Dark_Circle")]
            Dark_Circle = 12,
            [System.ComponentModel.Description("polarity_calc_mode_Bright_Circle")]
            Bright_Circle = 13,
        }

        /// <summary>
        /// SideFilletMode_S, SFLogic_S and SFToeLogic_S are numbered by declaration order from 0,
        /// so the first member of each is what a zeroed field holds.
        /// </summary>
        public enum SideFilletMode_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("sf_mode_simple")]
            Simple
        }

        public enum SFLogic_S
        {
            [System.ComponentModel.Description("sf_logic_both_pass")]
            BothPass,
            [System.ComponentModel.Description("sf_logic_combine_boxes")]
            CombineBox,
            [System.ComponentModel.Description("sf_logic_one_pass")]
            OnePass
        }

        public enum SFToeLogic_S
        {
            [System.ComponentModel.Description("sf_toe_logic_orToeCheck")]
            OrToeCheck,
            [System.ComponentModel.Description("sf_toe_logic_andToeCheck")]
            AndToeCheck
        }
        /// <summary>
        /// Default is 0 and the four sizes take 1 to 4 by declaration order. The names start with
        /// an underscore because an identifier cannot begin with a digit. The value is the position
        /// in the list, not the size written in the name.
        /// </summary>
        public enum PresenceChipModel2DCR
        {
            [System.ComponentModel.Description("switch_default")]
            Default,
            [System.ComponentModel.Description("0201")]
            _0201,
            [System.ComponentModel.Description("0402")]
            _0402,
            [System.ComponentModel.Description("0603")]
            _0603,
            [System.ComponentModel.Description("0805")]
            _0805
        }

        /// <summary>
        /// Presence2DCalculation1BoxMode counts from 0. Presence2DCalculation3BoxMode starts YMB at
        /// 1 and counts up to MSYPMSB at 7, so the 3-box form has no 0 member.
        /// </summary>
        public enum Presence2DCalculation1BoxMode
        {
            [System.ComponentModel.Description("presence_calc_mode_mean")]
            MB,
            [System.ComponentModel.Description("presence_calc_mode_std")]
            SDB,
            [System.ComponentModel.Description("presence_calc_mode_meanPstd")]
            MBPSD,
            [System.ComponentModel.Description("presence_calc_mode_meanMstd")]
            MBMSD,
        }
        public enum Presence2DCalculation3BoxMode
        {
            [System.ComponentModel.Description("presence_calc_mode_YMB")]
            YMB = 1,
            [System.ComponentModel.Description("presence_calc_mode_AYMBlue")]
            AYMBlue,
            [System.ComponentModel.Description("presence_calc_mode_YPBMPinkT2")]
            YPBMPinkT2,
            [System.ComponentModel.Description("presence_calc_mode_AYPBMPT2")]
            AYPBMPT2,
            [System.ComponentModel.Description("presence_calc_mode_SYPSB")]
            SYPSB,
            [System.ComponentModel.Description("presence_calc_mode_MYPMB")]
            MYPMB,
            [System.ComponentModel.Description("presence_calc_mode_MSYPMSB")]
            MSYPMSB,
        }


        /// <summary>
        /// Classic is 0, ColourMVC 2, PRMVC 3 and Voting 5, the same numbers these names have in
        /// Presence2DModeCR. The values 1 and 4, unused here, are ComponentMVC and MVCMode6 in
        /// Presence2DModeCR. Presence2DMode2 renumbers ColourMVC to 0 and Voting to 1, so it does
        /// not match this scheme.
        /// </summary>
        public enum Presence2DMode
        {
            [System.ComponentModel.Description("presence_mode_classic")]
            Classic,
            [System.ComponentModel.Description("presence_mode_colour_mvc")]
            ColourMVC = 2,
            [System.ComponentModel.Description("presence_mode_prmvc")]
            PRMVC,
            [System.ComponentModel.Description("presence_mode_voting")]
            Voting = 5
        }

        public enum Presence2DMode2
        {
            [System.ComponentModel.Description("presence_mode_colour_mvc")]
            ColourMVC = 0,
            [System.ComponentModel.Description("presence_mode_voting_classifier")]
            Voting = 1
        }

        /// <summary>
        /// Members are declared from Body100 down to Body40 but numbered Body80 0, Body60 1, Body40
        /// 2, Body90 3, Body100 4 and Custom_Location 5. A zeroed field therefore means Body80, and
        /// Enum.GetValues lists the members in that numeric order rather than as declared.
        /// CoplanLocation3DCR uses the same five numbers.
        /// </summary>
        public enum Presence3DTerminalMode
        { 
            [System.ComponentModel.Description("body_100")]
            Body100 = 4,
            [System.ComponentModel.Description("body_90")]
            Body90 = 3,
            [System.ComponentModel.Description("body_80")]
            Body80 = 0,
            [System.ComponentModel.Description("body_60")]
            Body60 = 1,
            [System.ComponentModel.Description("body_40")]
            Body40 = 2,
            [System.ComponentModel.Description("location_custom")]
            Custom_Location = 5,
        }
        /// <summary>
        /// The descriptions hold each formula only as text; nothing here evaluates them. MaxD2 at 0
        /// is what a zeroed field holds.
        /// </summary>
        public enum PresenceThresholdMethod2DCR
        {
            [System.ComponentModel.Description("Max/2")]
            MaxD2 = 0,
            [System.ComponentModel.Description("(Max-Min)/2")]
            MaxMMinD2 = 1,
            [System.ComponentModel.Description("(Max+Min)/2")]
            MaxPMinD2 = 2,
        }
        public enum PresenceCheckBodyMean2DCR
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("On Bright")]
            OnBright = 1,
            [System.ComponentModel.Description("On Dark")]
            OnDark = 2,
            [System.ComponentModel.Description("Bright Symmetry")]
            BrightSym = 3,
            [System.ComponentModel.Description("Dark Symmetry")]
            DarkSym = 4,
        }
        public enum UCrossSectionPassCriteria
        {
            [System.ComponentModel.Description("cs_pass_allHeightBelowTH")]
            AllHeightBelowTH = 0,
            [System.ComponentModel.Description("cs_pass_atLeastOneHeightAboveTH")]
            AtLeast1HeightAboveTH = 1,
        }
        /// <summary>
        /// OR2D3D is 1 and AND2D3D is 2, with no 0 member, so a zeroed field is unnamed.
        /// CriteriaRelation uses 0 and 1 for its or and and members.
        /// </summary>
        public enum Relation2D3D
        {
            [System.ComponentModel.Description("relation_23d_or")]
            OR2D3D  = 1,
            [System.ComponentModel.Description("relation_23d_and")]
            AND2D3D = 2,
        }

        public enum CorrelationChannel_S
        {
            [System.ComponentModel.Description("angle_1")]
            A1,
            [System.ComponentModel.Description("angle_2")]
            A2,
            [System.ComponentModel.Description("angle_1P2")]
            A1AND2
        }
        /// <summary>
        /// Values start at 1, so 0 is not a member; LocatorBodyColorMode, which follows, starts at
        /// 0.
        /// </summary>
        public enum LocatorRulerMode
        {
            [System.ComponentModel.Description("locator_mode_edgeRuler")]
            Edge_Ruler = 1,
            [System.ComponentModel.Description("locator_mode_boxFilter")]
            Box_Filter = 2,
        }
        public enum LocatorBodyColorMode
        {
            [System.ComponentModel.Description("locator_mode_DarkOnLight")]
            DonL = 0,
            [System.ComponentModel.Description("locator_mode_LightOnDark")]
            LonD = 1,
        }
        /// <summary>
        /// Numbers do not follow declaration order: BF_BOD 0, BF_DOB 1, EB_BOD 2, EB_DOB 3, DB_DOB
        /// 5, BB_BOD 6 and LowContrast 32, leaving 4 and 7 to 31 unused. LocatorMode2DNoLowContrast
        /// repeats every member except LowContrast with the same numbers, so its values cast into
        /// this enum unchanged, while 32 has no member there.
        /// </summary>
        public enum LocatorMode2D
        { 
            [System.ComponentModel.Description("locator_mode_2d_edge_bright_on_dark")]
            EB_BOD = 2,
            [System.ComponentModel.Description("locator_mode_2d_edge_dark_on_bright")]
            EB_DOB = 3,
            [System.ComponentModel.Description("locator_mode_2d_box_bright_on_dark")]
            BF_BOD = 0,
            [System.ComponentModel.Description("locator_mode_2d_box_dark_on_bright")]
            BF_DOB = 1,
            [System.ComponentModel.Description("locator_mode_2d_bright_box_bright_on_dark")]
            BB_BOD = 6,
            [System.ComponentModel.Description("locator_mode_2d_dark_box_dark_on_bright")]
            DB_DOB = 5,
            [System.ComponentModel.Description("locator_mode_2d_low_contrast_box")]
            LowContrast = 32,
        }

        public enum LocatorMode2DNoLowContrast
        {
            [System.ComponentModel.Description("locator_mode_2d_edge_bright_on_dark")]
            EB_BOD = 2,
            [System.ComponentModel.Description("locator_mode_2d_edge_dark_on_bright")]
            EB_DOB = 3,
            [System.ComponentModel.Description("locator_mode_2d_box_bright_on_dark")]
            BF_BOD = 0,
            [System.ComponentModel.Description("locator_mode_2d_box_dark_on_bright")]
            BF_DOB = 1,
            [System.ComponentModel.Description("locator_mode_2d_bright_box_bright_on_dark")]
            BB_BOD = 6,
            [System.ComponentModel.Description("locator_mode_2d_dark_box_dark_on_bright")]
            DB_DOB = 5,
        }

        public enum LocatorMode2DCR
        {
            [System.ComponentModel.Description("switch_disabled")]
            Disabled,
            [System.ComponentModel.Description("mode_2D_only")]
            Only2D,
            [System.ComponentModel.Description("mode_2d_alt")]
            Alt2D
        }

        /// <summary>
        /// LocatorMode3D and LocatorMode3DCR agree on every description they share: the auto 2D+3D
        /// mode at 0, 3D only at 1, the four 3D planes at 2 to 5 and the custom height mode at 7.
        /// LocatorMode3DCR has no members at 6 and 8. The spaces before the = signs do not affect
        /// the values.
        /// </summary>
        public enum LocatorMode3D
        {
            [System.ComponentModel.Description("angle_auto_2dP3d")]
            Auto2D3D         = 0,
            [System.ComponentModel.Description("angle_3d_only")]
            Only3D           = 1,
            [System.ComponentModel.Description("angle_3dP1")]
            Angle1_3D        = 2,
            [System.ComponentModel.Description("angle_3dP2")]
            Angle2_3D        = 3,
            [System.ComponentModel.Description("angle_3dP3")]
            Angle3_3D        = 4,
            [System.ComponentModel.Description("angle_3dP4")]
            Angle4_3D        = 5,
            [System.ComponentModel.Description("locator_mode_3d_edge_locator")]
            ED_3D            = 6,
            [System.ComponentModel.Description("locator_mode_3d_custom_h")]
            CH_3D            = 7,
            [System.ComponentModel.Description("locator_mode_3d_only_edge")]
            Only3DEdge       = 8
        }

        public enum LocatorMode3DCR
        {
            [System.ComponentModel.Description("angle_auto_2dP3d")]
            Auto23D = 0,
            [System.ComponentModel.Description("angle_3d_only")]
            Only3D = 1,
            [System.ComponentModel.Description("angle_3dP1")]
            A13D = 2,
            [System.ComponentModel.Description("angle_3dP2")]
            A23D = 3,
            [System.ComponentModel.Description("angle_3dP3")]
            A33D = 4,
            [System.ComponentModel.Description("angle_3dP4")]
            A43D = 5,
            [System.ComponentModel.Description("locator_mode_3d_custom_h")]
            CustomHeight3D = 7
        }

        /// <summary>
        /// Off is 0 and APlusB is 1; AMinusB follows as 2, AbsAMinusB is 6 and ADivideB is 8,
        /// leaving 3 to 5 and 7 unused. The descriptions hold each operation only as text.
        /// </summary>
        public enum LocatorImageOperator
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("A + B")]
            APlusB = 1,
            [System.ComponentModel.Description("A - B")]
            AMinusB ,
            [System.ComponentModel.Description("Abs(A - B)")]
            AbsAMinusB  = 6,
            [System.ComponentModel.Description("A / B")]
            ADivideB = 8
        }

        /// <summary>
        /// Only2D is 3 and SolderProfile is 4, although they are declared in the opposite order.
        /// SolderMode3D_U numbers by declaration order, so its SolderProfile is 3, and casting it
        /// into this enum gives Only2D. SolderMode2D keeps this enum's 0 and 3.
        /// </summary>
        public enum SolderMode3D
        {
            [System.ComponentModel.Description("switch_disabled")]
            Disabled = 0,
            [System.ComponentModel.Description("solder_mode_terminalRef")]
            TerminalReference = 1,
            [System.ComponentModel.Description("solder_mode_baseRef")]
            BaseReference = 2,
            [System.ComponentModel.Description("solder_mode_solderProfile")]
            SolderProfile = 4,
            [System.ComponentModel.Description("mode_2D_only")]
            Only2D = 3,
        }

        public enum SolderMode3D_U
        {
            [System.ComponentModel.Description("switch_disabled")]
            Disabled,
            [System.ComponentModel.Description("solder_mode_terminalRef")]
            TerminalReference,
            [System.ComponentModel.Description("solder_mode_baseRef")]
            BaseReference,
            [System.ComponentModel.Description("solder_mode_solderProfile")]
            SolderProfile
        }

        public enum LocatorEnableOptionPre
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("opt_multiple_view")]
            MultipleView
        }
        public enum LocatorEnableOptionPost
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("opt_multiple_view")]
            MultipleView,
            /// <summary>
            /// Off and MultipleView keep the 0 and 1 of LocatorEnableOptionPre. DarkDiodeMode is
            /// 0x3 &lt;&lt; 2 = 12, which sets bits 2 and 3 and shares no bit with MultipleView's
            /// 1.
            /// </summary>
            [System.ComponentModel.Description("opt_dark_diode_mode")]
            DarkDiodeMode = (0x3 << 2)
        }

        /// <summary>
        /// LocationMethodPre_C and LocationMethodPre_R both have FilterPoint at 0 and a second
        /// member named Capacitor at 1, so a value casts between them unchanged; the ": int"
        /// restates the default.
        /// </summary>
        public enum LocationMethodPre_C : int
        {
            [System.ComponentModel.Description("Filter Points")]
            FilterPoint,
            [System.ComponentModel.Description("Capacitor")]
            Capacitor
        }

        public enum LocationMethodPre_R : int
        {
            [System.ComponentModel.Description("Filter Points")]
            FilterPoint,
            [System.ComponentModel.Description("Resistor")]
            Capacitor
        }

        public enum UMedianFilterMode
        {
            [System.ComponentModel.Description("switch_off")]
            Off,
            [System.ComponentModel.Description("3x3")]
            X3,
            [System.ComponentModel.Description("5x5")]
            X5
        }

        /// <summary>
        /// There are no descriptions. Values run from 0 to 12 with 6 unused, so a lookup of
        /// description text finds none and Enum.IsDefined is false for 6.
        /// </summary>
        public enum PackageType
        {
            Normal = 0,
            SOT = 1,
            QFN = 2,
            CRYSTAL = 3,
            CRNetwork = 4,
            SOD = 5,
            ECAP = 7,
            INDUCTOR = 8,
            LED = 9,
            LEADED_CRYSTAL = 10,
            TANTALUM_CAP = 11,
            BGA = 12,
        }

        /// <summary>
        /// CPMFailAs2DCR, CPMRotMode and ColorContrastMode are numbered by declaration order from
        /// 0. Missing is 0 here, while SideFilletsPasteFailAsCR uses 0 for Paste and 1 for Missing.
        /// </summary>
        public enum CPMFailAs2DCR
        {
            [System.ComponentModel.Description("error_missing")]
            Missing,
            [System.ComponentModel.Description("error_badjoint")]
            BadJoint
        }

        public enum CPMRotMode
        {
            [System.ComponentModel.Description("cpm_rot_dense")]
            Dense,
            [System.ComponentModel.Description("cpm_rot_mini_template")]
            MiniTemplate
        }

        public enum ColorContrastMode
        {
            [System.ComponentModel.Description("mode_standard")]
            Standard,
            [System.ComponentModel.Description("mode_small_flat_part")]
            Small_Flat_Part
        }

        /// <summary>
        /// Wide is 0 and Narrow is 2, so a stored 1 is undefined.
        /// </summary>
        public enum BillboardSearchWidth2DCR
        {
            [System.ComponentModel.Description("billboard_width_wide")]
            Wide = 0,
            [System.ComponentModel.Description("billboard_width_narrow")]
            Narrow = 2,
        }

        /// <summary>
        /// Pass1 and Pass2 carry their count as their value, but PassAll is 2 in the two-box enum
        /// and 3 in the three-box one. A stored 2 therefore means PassAll here and Pass2 in
        /// SideFilletsBoxLogic3BoxCR.
        /// </summary>
        public enum SideFilletsBoxLogic2BoxCR
        {
            [System.ComponentModel.Description("need_pass_1")]
            Pass1 = 1,
            [System.ComponentModel.Description("need_pass_all")]
            PassAll = 2,
        }
        public enum SideFilletsBoxLogic3BoxCR
        {
            [System.ComponentModel.Description("need_pass_1")]
            Pass1 = 1,
            [System.ComponentModel.Description("need_pass_2")]
            Pass2 = 2,
            [System.ComponentModel.Description("need_pass_all")]
            PassAll = 3,
        }
        /// <summary>
        /// B1 is 0, B3 is 1 and B2 is 2, so the value is not the box count, and Enum.GetValues
        /// returns B3 before B2.
        /// </summary>
        public enum SideFilletsBoxModeCR
        {
            [System.ComponentModel.Description("box_1")]
            B1 = 0,
            [System.ComponentModel.Description("box_2")]
            B2 = 2,
            [System.ComponentModel.Description("box_3")]
            B3 = 1,
        }

        /// <summary>
        /// Paste 0, Missing 1 and Bad_Joint 2. CPMFailAs2DCR gives Missing 0 and BadJoint 1, so
        /// equal names do not mean equal numbers.
        /// </summary>
        public enum SideFilletsPasteFailAsCR
        {
            [System.ComponentModel.Description("error_paste")]
            Paste = 0,
            [System.ComponentModel.Description("error_missing")]
            Missing = 1,
            [System.ComponentModel.Description("error_badjoint")]
            Bad_Joint = 2,
        }

        /// <summary>
        /// Numbered 0 to 5 by declaration order: L100 is 1, L200 2 and L300 3, so the stored value
        /// is not the number in the name.
        /// </summary>
        public enum NoMidLeadsMode_S
        {
            [System.ComponentModel.Description("no_mid_lead_sym")]
            Sym,
            [System.ComponentModel.Description("no_mid_lead_100")]
            L100,
            [System.ComponentModel.Description("no_mid_lead_200")]
            L200,
            [System.ComponentModel.Description("no_mid_lead_300")]
            L300,
            [System.ComponentModel.Description("no_mid_lead_ne")]
            NE,
            [System.ComponentModel.Description("no_mid_lead_sw")]
            SW
        }

        /// <summary>
        /// Values are 1 to 3, so a zeroed field is not a member.
        /// </summary>
        public enum CustomLocationMode
        {
            [System.ComponentModel.Description("location_custom_Cov_CBox")]
            Cov_CBox = 1,
            [System.ComponentModel.Description("location_custom_Cov_C1Box")]
            Cov_C1Box = 2,
            [System.ComponentModel.Description("location_custom_B2B_C2Box")]
            Box2Box_C2Box = 3
        }
        public enum CoplanLocation3DCR
        {
            [System.ComponentModel.Description("body_100")]
            Body100 = 4,
            [System.ComponentModel.Description("body_90")]
            Body90 = 3,
            [System.ComponentModel.Description("body_80")]
            Body80 = 0,
            [System.ComponentModel.Description("body_60")]
            Body60 = 1,
            [System.ComponentModel.Description("body_40")]
            Body40 = 2
        }
        /// <summary>
        /// CoplanMode has only 1 and 2, with no 0 member. In Coplanarity3D_S, Off is 0, the cross
        /// members take 1 to 3 and the corner members 4 to 6, each group running from 80 down to
        /// 40.
        /// </summary>
        public enum CoplanMode
        {
            [System.ComponentModel.Description("coplan_mode_cross")]
            Cross = 1,
            [System.ComponentModel.Description("coplan_mode_square")]
            Square = 2
        }
        public enum Coplanarity3D_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("coplan_cross80")]
            Cross80 = 1,
            [System.ComponentModel.Description("coplan_cross60")]
            Cross60 = 2,
            [System.ComponentModel.Description("coplan_cross40")]
            Cross40 = 3,
            [System.ComponentModel.Description("coplan_corner80")]
            Corner80 = 4,
            [System.ComponentModel.Description("coplan_corner60")]
            Corner60 = 5,
            [System.ComponentModel.Description("coplan_corner40")]
            Corner40 = 6
        }
        public enum CutBackPaste_CR
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("Pads")]
            Pads = 1,
            [System.ComponentModel.Description("All")]
            All = 2
        }
        /// <summary>
        /// Default is 0 and the planes take 21 to 25, so A1 is 22 here and 0 in ImagePlane. Values
        /// 1 to 20 are undefined.
        /// </summary>
        public enum ImagePlaneWith2D1
        {
            [System.ComponentModel.Description("switch_default")]
            Default = 0,
            [System.ComponentModel.Description("angle_2d1")]
            A2D1 = 21,
            [System.ComponentModel.Description("angle_1")]
            A1 = 22,
            [System.ComponentModel.Description("angle_2")]
            A2 = 23,
            [System.ComponentModel.Description("angle_3")]
            A3 = 24,
            [System.ComponentModel.Description("angle_4")]
            A4 = 25
        }

        public enum ImagePlaneWithRGB
        {
            [System.ComponentModel.Description("angle_rgb")]
            RGB = 0,
            [System.ComponentModel.Description("angle_1")]
            A1 = 1,
            [System.ComponentModel.Description("angle_2")]
            A2 = 2,
            [System.ComponentModel.Description("angle_3")]
            A3 = 3
        }
        /// <summary>
        /// Red, Green, Blue and Top take 0 to 3 and CT1 to CT4 take 4 to 7, the same numbers
        /// ImagePlaneWithCT_44 uses for its eight members. ImagePlanePre_WithCT stops at CT3 (6),
        /// like ImagePlaneWithCT_43.
        /// </summary>
        public enum ImagePlanePreWithCT_44
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
            [System.ComponentModel.Description("angle_top")]
            Top = 3,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
            /// <summary>
            ///  Component Transform Mode #4
            /// </summary>
            [System.ComponentModel.Description("angle_ct_4")]
            CT4 = 7,
        }
        public enum ImagePlanePre_WithCT
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
            [System.ComponentModel.Description("angle_top")]
            Top = 3,
            /// <summary>
            ///  Component Transform Mode #1
            /// </summary>
            [System.ComponentModel.Description("angle_ct_1")]
            CT1 = 4,
            /// <summary>
            ///  Component Transform Mode #2
            /// </summary>
            [System.ComponentModel.Description("angle_ct_2")]
            CT2 = 5,
            /// <summary>
            ///  Component Transform Mode #3
            /// </summary>
            [System.ComponentModel.Description("angle_ct_3")]
            CT3 = 6,
        }
        /// <summary>
        /// ImagePlanePre and ImagePlanePreWithTop are identical in names, numbers and descriptions.
        /// ImagePlanePreWithRGBTop puts RGB at 0 and shifts the four colours to 1 to 4, as
        /// PureImagePlane does for A1 to A4.
        /// </summary>
        public enum ImagePlanePre
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
            [System.ComponentModel.Description("angle_top")]
            Top = 3
        }
        public enum ImagePlanePreWithRGBTop
        {
            [System.ComponentModel.Description("angle_rgb")]
            RGB = 0,
            [System.ComponentModel.Description("angle_red")]
            Red = 1,
            [System.ComponentModel.Description("angle_green")]
            Green = 2,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 3,
            [System.ComponentModel.Description("angle_top")]
            Top = 4
        }
        public enum ImagePlanePreWithTop
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
            [System.ComponentModel.Description("angle_top")]
            Top = 3
        }
        /// <summary>
        /// Max_RG is declared last but numbered 0, so a zeroed field reads as Max_RG, and
        /// Enum.GetValues returns it first.
        /// </summary>
        public enum ImagePlanePreMix5
        {
            [System.ComponentModel.Description("angle_red")]
            R = 1,
            [System.ComponentModel.Description("angle_green")]
            G = 2,
            [System.ComponentModel.Description("angle_blue")]
            B = 3,
            [System.ComponentModel.Description("angle_45L")]
            A45L = 6,
            [System.ComponentModel.Description("angle_max_rg")]
            Max_RG = 0,
        }
        public enum ImagePlanePreMix5_UV
        {
            [System.ComponentModel.Description("angle_red")]
            R = 1,
            [System.ComponentModel.Description("angle_green")]
            G = 2,
            [System.ComponentModel.Description("angle_blue")]
            B = 3,
            [System.ComponentModel.Description("angle_UV")]
            AUV = 6,
            [System.ComponentModel.Description("angle_max_rg")]
            Max_RG = 0,
        }
        public enum PRE_ImagePlaneMode7
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
            [System.ComponentModel.Description("angle_max_rg")]
            MRG = 3
        }
        /// <summary>
        /// Top is 2 and Blue is 3 here, while PRE_ImagePlaneMode7 and PRE_ImagePlaneMode4 put Blue
        /// at 2. The max members take 6 and 7, the numbers ImagePlaneMode8 gives its max planes.
        /// </summary>
        public enum PRE_ImagePlaneMode8
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 3,
            [System.ComponentModel.Description("angle_top")]
            Top = 2,
            [System.ComponentModel.Description("angle_max_rt")]
            MRT = 6,
            [System.ComponentModel.Description("angle_max_rgt")]
            MRGT = 7
        }
        public enum PRE_ImagePlaneMode9
        {
            [System.ComponentModel.Description("angle_dist_rg")]
            DRedGreen = 8,
        }
        public enum PRE_ImagePlaneMode4
        {
            [System.ComponentModel.Description("angle_red")]
            Red = 0,
            [System.ComponentModel.Description("angle_green")]
            Green = 1,
            [System.ComponentModel.Description("angle_blue")]
            Blue = 2,
            [System.ComponentModel.Description("angle_max_rg")]
            MRG = 3,
            [System.ComponentModel.Description("angle_max_rb")]
            MRB = 4,
            [System.ComponentModel.Description("angle_max_rgb")]
            MRGB = 5
        }

        public enum URingerThresholdSense
        {
            [System.ComponentModel.Description("ringer_sense_highBad")]
            HighBad,
            [System.ComponentModel.Description("ringer_sense_lowBad")]
            LowBad
        }

        /// <summary>
        /// Threshold is 4, the same number as Threshold in URingerCompare and RingerComparison, so
        /// its single value casts into either unchanged; 0 is not a member.
        /// </summary>
        public enum URingerCompareThresOnly
        {
            [System.ComponentModel.Description("ringer_compare_threshold")]
            Threshold = 4
        }

        /// <summary>
        /// OtherLeads is 1 and OtherLeads_InvertCheck is 3; Threshold takes the next number, 4.
        /// RingerComparison writes the same three numbers out explicitly. Values 0 and 2 are
        /// undefined.
        /// </summary>
        public enum URingerCompare
        {
            [System.ComponentModel.Description("ringer_compare_otherLead")]
            OtherLeads = 1,
            [System.ComponentModel.Description("ringer_compare_otherLeadInvert")]
            OtherLeads_InvertCheck = 3,
            [System.ComponentModel.Description("ringer_compare_threshold")]
            Threshold
        }

        /// <summary>
        /// URingerMeasurement and RingerMeasurementThresh both use 0 and 10.
        /// URingerMeasurementDifference and RingerMeasurementThreshInv both use 0, 3 and 10. Each
        /// pair matches by number, so values cast between partners unchanged.
        /// </summary>
        public enum URingerMeasurement
        {
            [System.ComponentModel.Description("ringer_measure_meanIntensity")]
            MeanIntensity = 0,
            [System.ComponentModel.Description("ringer_measure_curvature")]
            Curvature = 10
        }

        public enum URingerMeasurementDifference
        {

            [System.ComponentModel.Description("ringer_measure_meanIntensityDiff")]
            MeanIntensityDifference = 0,
            [System.ComponentModel.Description("ringer_measure_apperanceDiff")]
            AppearanceDifference = 3,
            [System.ComponentModel.Description("ringer_measure_curvatureDiff")]
            CurvatureDifference = 10
        }

        /// <summary>
        /// NotBuilt is -1, so PadTooDark follows as 0, and numbering runs up to GreenBoxBendDiffer
        /// at 8. A zeroed field reads as PadTooDark, not NotBuilt, and Enum.GetValues returns
        /// NotBuilt last.
        /// </summary>
        public enum RingerAlgo
        {
            [System.ComponentModel.Description("ringer_not_built")]
            NotBuilt = -1,
            [System.ComponentModel.Description("ringer_dark_pad")]
            PadTooDark,
            [System.ComponentModel.Description("ringer_solder_shape_differ")]
            SolderShapeDiffer,
            [System.ComponentModel.Description("ringer_shoulder_bend_differ")]
            ShoulderBendDiffer,
            [System.ComponentModel.Description("ringer_toe_sticks_out")]
            ToeStickOut,
            [System.ComponentModel.Description("ringer_toe_finish_melt_differ")]
            ToeFinMeltDiffer,
            [System.ComponentModel.Description("ringer_toe_sticks_out_differ")]
            ToeStickOutDiffer,
            [System.ComponentModel.Description("ringer_toe_fillet_low_curvature")]
            ToeFilletCurvatureLow,
            [System.ComponentModel.Description("ringer_toe_fillet_shape_differ")]
            ToeFillerShapeDiffer,
            [System.ComponentModel.Description("ringer_green_box_bend_differ")]
            GreenBoxBendDiffer,

        }

        public enum RingerAnchor
        {
            [System.ComponentModel.Description("ringer_anchor_leadTip")]
            LeadTip = 0,
            [System.ComponentModel.Description("ringer_anchor_shoulder")]
            Shoulder,
            [System.ComponentModel.Description("ringer_anchor_leadTop")]
            LeadTop,
            [System.ComponentModel.Description("ringer_anchor_padEnd")]
            PadEnd,
            [System.ComponentModel.Description("ringer_anchor_searchAreaEnd")]
            SearchAreaEnd,
            [System.ComponentModel.Description("ringer_anchor_greenBoxInnerEdge")]
            GreenBoxInnerEdge
        }

        public enum RingerComparison
        {
            [System.ComponentModel.Description("ringer_compare_otherLead")]
            OtherLead = 1,
            [System.ComponentModel.Description("ringer_compare_otherLeadInvert")]
            OtherLeadInvert = 3,
            [System.ComponentModel.Description("ringer_compare_threshold")]
            Threshold = 4
        }

        public enum RingerMeasurementThresh
        {
            [System.ComponentModel.Description("ringer_measure_meanIntensity")]
            MeanIntensity = 0,
            [System.ComponentModel.Description("ringer_measure_curvature")]
            Curvature = 10,
        }

        public enum RingerMeasurementThreshInv
        {
            [System.ComponentModel.Description("ringer_measure_meanIntensityDiff")]
            MeanIntensityDiff = 0,
            [System.ComponentModel.Description("ringer_measure_apperanceDiff")]
            AppearanceDiff = 3,
            [System.ComponentModel.Description("ringer_measure_curvatureDiff")]
            CurvatureDiff = 10
        }

        public enum RingerThreshSense
        {
            [System.ComponentModel.Description("ringer_sense_highBad")]
            HighBad,
            [System.ComponentModel.Description("ringer_sense_lowBad")]
            LowBad
        }

        /// <summary>
        /// Black is set to 0x1 (1), and the rest follow by declaration order up to Violet at 10.
        /// There is no 0 member, so a zeroed field is unnamed.
        /// </summary>
        public enum ColorBand
        {
            [System.ComponentModel.Description("color_black")]
            Black = 0x1,
            [System.ComponentModel.Description("color_white")]
            White,
            [System.ComponentModel.Description("color_grey")]
            Grey,
            [System.ComponentModel.Description("color_brown")]
            Brown,
            [System.ComponentModel.Description("color_orange")]
            Orange,
            [System.ComponentModel.Description("color_red")]
            Red,
            [System.ComponentModel.Description("color_yellow")]
            Yellow,
            [System.ComponentModel.Description("color_green")]
            Green,
            [System.ComponentModel.Description("color_blue")]
            Blue,
            [System.ComponentModel.Description("color_violet")]
            Violet
        }

        public enum OCVMode
        { 
            [System.ComponentModel.Description("mode_ocv")]
            OCV = 0,
            [System.ComponentModel.Description("mode_ocr")]
            OCR = 1,
            [System.ComponentModel.Description("mode_ocv_or_ocr")]
            OCVorOCR = 2,
        }
        /// <summary>
        /// FSearchArea is 0 and Custom is 2, so a stored 1 is undefined.
        /// </summary>
        public enum OCVSearchAreaMode
        {
            [System.ComponentModel.Description("ocv_mode_search_area")]
            FSearchArea = 0,
            [System.ComponentModel.Description("ocv_mode_custom")]
            Custom = 2
        }

        /// <summary>
        /// Only2D through SC2D3DMicron take 0 to 3 by declaration order, matching JointMode3dCR,
        /// which adds SPI at 4.
        /// </summary>
        public enum JointMode
        {
            [System.ComponentModel.Description("mode_2D_only")]
            Only2D,
            [System.ComponentModel.Description("joint_mode_3d_SV2D3D")]
            SV2D3D,
            [System.ComponentModel.Description("joint_mode_3d_SC2D3DPercentage")]
            SC2D3DPercentage,
            [System.ComponentModel.Description("joint_mode_3d_SC2D3DMicron")]
            SC2D3DMicron,
        }
        public enum JointTipsInspection_S
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("joint_tips_coverage")]
            Coverage = 1,
            [System.ComponentModel.Description("joint_tips_solder_profile")]
            SolderProfile = 2,
        }
        public enum JsonType
        {
            JObject = 0,
            JArray = 1,
        }
        /// <summary>
        /// MBox is 6 in UColorType1 but 1 in UColorType2, where 2 is CBox. Both use Off at 0, so
        /// only Off keeps its meaning across the two.
        /// </summary>
        public enum UColorType1
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("color_type_green")]
            GBox = 0x1,
            [System.ComponentModel.Description("color_type_magnenta")]
            MBox = 0x6,
        }
        public enum UColorType2
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("color_type_magnenta")]
            MBox = 0x1,
            [System.ComponentModel.Description("color_type_cyan")]
            CBox = 0x2,
        }
        /// <summary>
        /// All members take their number from declaration order, 0 to 6. Classic, ColourMVC, PRMVC
        /// and Voting land on 0, 2, 3 and 5, the numbers Presence2DMode gives them explicitly, so
        /// inserting a member here would break that match.
        /// </summary>
        public enum Presence2DModeCR
        {
            [System.ComponentModel.Description("presence_mode_classic")]
            Classic,
            [System.ComponentModel.Description("presence_mode_comp_mvc")]
            ComponentMVC,
            [System.ComponentModel.Description("presence_mode_colour_mvc")]
            ColourMVC,
            [System.ComponentModel.Description("presence_mode_prmvc")]
            PRMVC,
            [System.ComponentModel.Description("presence_mode_mode_6_mvc")]
            MVCMode6,
            [System.ComponentModel.Description("presence_mode_voting")]
            Voting,
            [System.ComponentModel.Description("presence_mode_colour_mvc2")]
            ColourMVC2
        }

        /// <summary>
        /// Voting is set to 5 and ColourMVC2 follows as 6, so 3 and 4 are undefined. Every member
        /// keeps the number it has in Presence2DModeCR.
        /// </summary>
        public enum Presence2DModePreCR
        {
            [System.ComponentModel.Description("presence_mode_classic")]
            Classic,
            [System.ComponentModel.Description("presence_mode_comp_mvc")]
            ComponentMVC,
            [System.ComponentModel.Description("presence_mode_colour_mvc")]
            ColourMVC,
            [System.ComponentModel.Description("presence_mode_voting")]
            Voting = 5,
            [System.ComponentModel.Description("presence_mode_colour_mvc2")]
            ColourMVC2
        }
        public enum SolderMode2D
        {
            [System.ComponentModel.Description("switch_disabled")]
            Disabled = 0,
            [System.ComponentModel.Description("mode_2D_only")]
            Only2D = 3
        }
        /// <summary>
        /// UAlgorithmType gives Average 1 and Coverage 2, while UAlgorithmType1 swaps them to 2 and
        /// 1 and adds Off at 0. A stored 1 therefore means average in one enum and coverage in the
        /// other.
        /// </summary>
        public enum UAlgorithmType
        {
            [System.ComponentModel.Description("algo_type_average")]
            AverageAlgo = 1,
            [System.ComponentModel.Description("algo_type_coverage")]
            CoverageAlgo = 2,
        }
        public enum UAlgorithmType1
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("algo_average")]
            Average = 2,
            [System.ComponentModel.Description("algo_coverage")]
            Coverage = 1,
        }
        public enum UBarcodeEncMode
        {
            [System.ComponentModel.Description("barcode_codabar")]
            Codabar = 0,
            [System.ComponentModel.Description("barcode_39")]
            Code_39 = 1,
            [System.ComponentModel.Description("barcode_93")]
            Code_93 = 2,
            [System.ComponentModel.Description("barcode_128")]
            Code_128 = 3,
            [System.ComponentModel.Description("barcode_ean8")]
            EAN_8 = 4,
            [System.ComponentModel.Description("barcode_ean13")]
            EAN_13 = 5,
            [System.ComponentModel.Description("barcode_industrial25")]
            Industrial25 = 6,
            [System.ComponentModel.Description("barcode_interleaved25")]
            Interleaved25 = 7,
            [System.ComponentModel.Description("mode_all")]
            All = 8,
        }
        /// <summary>
        /// All is declared first but is 3. A zeroed field reads as DataMatrix, and Enum.GetValues
        /// returns All last. UBarcodeEncMode puts its All at 8.
        /// </summary>
        public enum UBarcodeFormat
        {
            [System.ComponentModel.Description("mode_all")]
            All = 3,
            [System.ComponentModel.Description("barcode_dataMatrix")]
            DataMatrix = 0,
            [System.ComponentModel.Description("barcode_pdf417")]
            PDF417 = 1,
            [System.ComponentModel.Description("barcode_qrcode")]
            QRCode = 2,
        }
        public enum UCalcCondition
        {
            [System.ComponentModel.Description("calc_cond_greater")]
            GThan = 0,
            [System.ComponentModel.Description("calc_cond_smaller")]
            SThan = 1,
        }
        public enum UCharMode
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("char_mode_alphanumeric")]
            Alp_Num = 1,
            [System.ComponentModel.Description("char_mode_alphanumericSpecialChar")]
            Alp_Num_SpeC = 2,
        }
        public enum UEdgeSelection
        {
            [System.ComponentModel.Description("edge_max")]
            MaxEdge = 0,
            [System.ComponentModel.Description("edge_first")]
            FirstEdge = 1,
        }
        public enum UFollowLocator
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("follow_locator_xy")]
            XY = 1,
            [System.ComponentModel.Description("follow_locator_xySkew")]
            XYSkew = 2,
        }
        public enum UGdAngleMode
        {
            [System.ComponentModel.Description("fix_height")]
            FixHeight = 0,
            [System.ComponentModel.Description("box_heightdiff")]
            HeightDiffBetween2Boxes = 1,
        }
        public enum UHeightCalcMode
        {
            [System.ComponentModel.Description("height_calc_normal")]
            Normal = 0,
            [System.ComponentModel.Description("height_calc_min")]
            MinLow = 1,
            [System.ComponentModel.Description("height_calc_exLow")]
            ExtLow = 2,
            [System.ComponentModel.Description("height_calc_low")]
            Low = 3,
            [System.ComponentModel.Description("height_calc_high")]
            High = 4,
            [System.ComponentModel.Description("height_calc_exHigh")]
            ExtHight = 5,
            [System.ComponentModel.Description("height_calc_max")]
            MaxHigh = 6,
        }
        /// <summary>
        /// Auto is 0 and Off is 1, so a zeroed field selects Auto. In most enums here, the member
        /// described switch_off is 0.
        /// </summary>
        public enum UInvertMode
        {
            [System.ComponentModel.Description("mode_auto")]
            Auto = 0,
            [System.ComponentModel.Description("switch_off")]
            Off = 1,
            [System.ComponentModel.Description("switch_on")]
            On = 2,
        }
        public enum UJointMode
        {
            [System.ComponentModel.Description("joint_mode_saveImage")]
            SaveImage = 0,
            [System.ComponentModel.Description("joint_mode_inspBox")]
            InspectBox = 1,
            [System.ComponentModel.Description("joint_mode_inspDot")]
            InspectDot = 2,
            [System.ComponentModel.Description("joint_mode_insp3D")]
            Inspect3D = 3,
            [System.ComponentModel.Description("joint_mode_inspBBox")]
            InspectBoundingBox = 4,
        }
        public enum UObjectColor
        {
            [System.ComponentModel.Description("color_dark")]
            Dark = 0,
            [System.ComponentModel.Description("color_bright")]
            Bright = 1,
        }
        public enum UProcessingOption
        {
            [System.ComponentModel.Description("switch_off")]
            Off = 0,
            [System.ComponentModel.Description("process_morph_open")]
            MorphOpening = 1,
            [System.ComponentModel.Description("process_morph_close")]
            MorphClosing = 2,
        }
        /// <summary>
        /// USegmentType, UShapeType and UThresMode start at 1, so none of them has a 0 member and a
        /// zeroed field is unnamed.
        /// </summary>
        public enum USegmentType
        {
            [System.ComponentModel.Description("segment_full")]
            Full = 1,
            [System.ComponentModel.Description("segment_18")]
            Segment1_8 = 2,
        }
        /// <summary>
        /// Circle is 3 here, while UShapeType1 and UShapeType2 put Circle at 0 and LocatorShape
        /// puts it at 1.
        /// </summary>
        public enum UShapeType
        {
            [System.ComponentModel.Description("shape_box")]
            Box = 1,
            [System.ComponentModel.Description("shape_oblong")]
            Oblong = 2,
            [System.ComponentModel.Description("shape_circle")]
            Circle = 3,
        }
        public enum UShapeType1
        {
            [System.ComponentModel.Description("shape_circle")]
            Circle = 0,
            [System.ComponentModel.Description("shape_rectangle")]
            Rectangle = 1,
        }
        public enum UShapeType2
        {
            [System.ComponentModel.Description("shape_circle")]
            Circle = 0,
            [System.ComponentModel.Description("shape_segment")]
            Segment = 1,
        }
        public enum UThresMode
        {
            [System.ComponentModel.Description("thresh_mode_fixed")]
            Fixed = 1,
            [System.ComponentModel.Description("thresh_mode_dynamic")]
            Dynamic = 2,
        }
        /// <summary>
        /// The value counts tenths below 1: Z07 is 3 and its text reads 0.7, that is 1 − 3/10. Z10
        /// at 0 is what a zeroed field holds. The factor exists only as description text, not as a
        /// number.
        /// </summary>
        public enum UZoomFactor
        {
            [System.ComponentModel.Description("1")]
            Z10 = 0,
            [System.ComponentModel.Description("0.9")]
            Z09 = 1,
            [System.ComponentModel.Description("0.8")]
            Z08 = 2,
            [System.ComponentModel.Description("0.7")]
            Z07 = 3,
            [System.ComponentModel.Description("0.6")]
            Z06 = 4,
            [System.ComponentModel.Description("0.5")]
            Z05 = 5,
            [System.ComponentModel.Description("0.4")]
            Z04 = 6,
            [System.ComponentModel.Description("0.3")]
            Z03 = 7,
            [System.ComponentModel.Description("0.2")]
            Z02 = 8,
            [System.ComponentModel.Description("0.1")]
            Z01 = 9,
        }
        /// <summary>
        /// The underscores are there because names cannot begin with a digit; the values 0 to 3
        /// follow declaration order.
        /// </summary>
        public enum UseInsideEdges_S
        {
            [System.ComponentModel.Description("inside_edge_2Bright")]
            _2Bright = 0,
            [System.ComponentModel.Description("inside_edge_1Bright")]
            _1Bright = 1,
            [System.ComponentModel.Description("inside_edge_2Dark")]
            _2Dark = 2,
            [System.ComponentModel.Description("inside_edge_1Dark")]
            _1Dark = 3,
        }
        public enum VHMode
        {
            [System.ComponentModel.Description("direction_horiz")]
            Horizontal = 0,
            [System.ComponentModel.Description("direction_vert")]
            Vertical = 1,
        }
    }
}
