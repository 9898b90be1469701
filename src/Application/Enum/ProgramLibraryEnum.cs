/*
 * Lists the program-library feature categories with fixed numeric values 0 to 10. Each carries a
 * display label through DescriptionAttribute, which can be read back at run time by reflection.
 */
using System;
using System.ComponentModel;

namespace RalbeRex.Application.Enum
{
    public class ProgramLibraryEnum
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps their numbers, and a new member needs
        /// its own unused value.
        /// </summary>
        public enum PLFeatureCategory
        {
            [Description("Basic Program")]
            Program = 0,
            [Description("Database")]
            DB = 1,
            [Description("Optical Color Inspection (OCI)")]
            OCI = 2,
            [Description("Optical Character Recognition (OCR)")]
            OCR = 3,
            [Description("GPM")]
            GPM = 4,
            [Description("Optical Character Verification (OCV)")]
            OCV = 5,
            [Description("Self Learning Algorithm (SLA)")]
            SLA = 6,
            [Description("Unpop Data")]
            Unpop = 7,
            [Description("Color Pattern Matching (CPM)")]
            CPM = 8,
            [Description("Z-Height")]
            ZHeight = 9,
            [Description("Scale")]
            Scale = 10
        }
    }
}
