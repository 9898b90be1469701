/*
 * Keeps one shared table from defect type to an error record that holds a display colour and a
 * running count. Init must run once before lookups; until then every lookup returns the Passed
 * record. Inspection results raise counts by defect name, and chart code maps a translated chart
 * title to a defect colour. Any name or type not in the table resolves to the Passed record, so
 * its counts and colour absorb unknown input.
 */
using RalbeRex.Application.Enum;
using RalbeRex.InspectionManger;
using RalbeRex.Resources;
using RalbeRex.Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace RalbeRex
{
    public class InspectionErrorManager
    {
        #region Inspection Error Manager Properties

        /// <summary>
        /// Static and mutable: filled once by Init, and shared with any caller of
        /// GetInspectionErrors.
        /// </summary>
        private static Dictionary<DefectType, InspectionError> inspectionErrors = new Dictionary<DefectType, InspectionError>();
        /// <summary>
        /// Fallback for every failed lookup, and the same instance Init stores under Passed, so
        /// both paths touch one count.
        /// </summary>
        private static readonly InspectionError defaultInspection = new InspectionError(DefectType.Passed, "#54FF9F");

        #endregion

        #region Inspection Errormanager Public Function

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so a second call fails
        /// partway. Use ClearCount to reset counts instead.
        /// </summary>
        public static void Init()
        {
            inspectionErrors.Add(DefectType.Missing, new InspectionError(DefectType.Missing, "#FF4040"));
            inspectionErrors.Add(DefectType.MissingLead, new InspectionError(DefectType.MissingLead, "#CD3333"));
            inspectionErrors.Add(DefectType.LeftOff, new InspectionError(DefectType.LeftOff, "#FFC0CB"));
            inspectionErrors.Add(DefectType.RightOff, new InspectionError(DefectType.RightOff, "#FF82AB"));
            inspectionErrors.Add(DefectType.HorOff, new InspectionError(DefectType.HorOff, "#CD6889"));
            inspectionErrors.Add(DefectType.XSPaste, new InspectionError(DefectType.XSPaste, "#FF69B4"));
            inspectionErrors.Add(DefectType.Text, new InspectionError(DefectType.Text, "#CD2990"));
            inspectionErrors.Add(DefectType.ExtraPart, new InspectionError(DefectType.ExtraPart, "#DA70D6"));
            inspectionErrors.Add(DefectType.Bridging, new InspectionError(DefectType.Bridging, "#E066FF"));
            inspectionErrors.Add(DefectType.Tweeze, new InspectionError(DefectType.Tweeze, "#9932CC"));
            inspectionErrors.Add(DefectType.BadJoint, new InspectionError(DefectType.BadJoint, "#9B30FF"));
            inspectionErrors.Add(DefectType.Skew, new InspectionError(DefectType.Skew, "#8470FF"));
            inspectionErrors.Add(DefectType.BadFid, new InspectionError(DefectType.BadFid, "#009ACD"));
            inspectionErrors.Add(DefectType.Polarity, new InspectionError(DefectType.Polarity, "#FFF68F"));
            inspectionErrors.Add(DefectType.RowOffset, new InspectionError(DefectType.RowOffset, "#1C86EE"));
            inspectionErrors.Add(DefectType.Billboard, new InspectionError(DefectType.Billboard, "#4876FF"));
            inspectionErrors.Add(DefectType.Damaged, new InspectionError(DefectType.Damaged, "#B0171F"));
            inspectionErrors.Add(DefectType.OCVFail, new InspectionError(DefectType.OCVFail, "#00C5CD"));
            inspectionErrors.Add(DefectType.Flipped, new InspectionError(DefectType.Flipped, "#98F5FF"));
            inspectionErrors.Add(DefectType.HeightError, new InspectionError(DefectType.HeightError, "#00FFFF"));
            inspectionErrors.Add(DefectType.Barcode, new InspectionError(DefectType.Barcode, "#EEC900"));
            inspectionErrors.Add(DefectType.Tilt, new InspectionError(DefectType.Tilt, "#FFB90F"));
            inspectionErrors.Add(DefectType.Paste, new InspectionError(DefectType.Paste, "#FFBBFF"));
            inspectionErrors.Add(DefectType.OCIFailed, new InspectionError(DefectType.OCIFailed, "#EECFA1"));
            inspectionErrors.Add(DefectType.LiftedLead, new InspectionError(DefectType.LiftedLead, "#CAE1FF"));
            inspectionErrors.Add(DefectType.Coplanarity, new InspectionError(DefectType.Coplanarity, "#03A89E"));
            inspectionErrors.Add(DefectType.Tombstone, new InspectionError(DefectType.Tombstone, "#EE00EE"));
            inspectionErrors.Add(DefectType.Omitted, new InspectionError(DefectType.Omitted, "#D3D3D3"));
            inspectionErrors.Add(DefectType.Failures, new InspectionError(DefectType.Failures, "#FF6A6A"));
            inspectionErrors.Add(DefectType.Skip, new InspectionError(DefectType.Skip, "#0000FF"));
            inspectionErrors.Add(DefectType.Passed, defaultInspection);
        }

        /// <summary>
        /// An unrecognised name increments the Passed record, because the lookup falls back to it.
        /// </summary>
        public static void IncrementCount(string errorName)
        {
            InspectionError ip = GetCurrentInspectionError(errorName);
            ip.IncrementCount();
        }

        public static void ClearCount()
        {
            foreach (var e in inspectionErrors)
            {
                e.Value.ClearCount();
            }
        }

        /// <summary>
        /// The sum includes the Passed record's count along with every defect count.
        /// </summary>
        public static int GetTotalErrorCount()
        {
            int totalErrorCount = 0;
            foreach (var e in inspectionErrors)
            {
                totalErrorCount = totalErrorCount + e.Value.ErrorCount;
            }

            return totalErrorCount;
        }


        /// <summary>
        /// Resolves a display name to its record. The name's spaces are stripped before a
        /// case-insensitive enum parse, e.g. "Missing Lead" becomes "MissingLead" and
        /// DefectType.MissingLead.
        /// </summary>
        public static InspectionError GetCurrentInspectionError(string errorName)
        {
            InspectionError inspectionError = defaultInspection;
            try
            {
                string errorNameWithoutSpace = errorName.Replace(" ", "");
                var defectTypeNameOutput = (DefectType)Enum.Parse(typeof(DefectType), errorNameWithoutSpace, true);
                if( inspectionErrors.ContainsKey(defectTypeNameOutput))//if template file given not a complete one, it will throw error, therefore check before index it.
                { inspectionError = inspectionErrors[defectTypeNameOutput]; }
            }
            catch (Exception ex)
            {
                // A name that is not a DefectType member, or a null name, lands here. The
                // exception is logged and the Passed record is returned, so callers never see it.
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
            }
            return inspectionError;
        }

        /// <summary>
        /// Typed lookup without parsing. It falls back to Passed only when Init has not added this
        /// type.
        /// </summary>
        public static InspectionError GetCurrentInspectionError(DefectType errorType)
        {
            InspectionError inspectionError = defaultInspection;
            if (inspectionErrors.ContainsKey(errorType))//if template file given not a complete one, it will throw error, therefore check before index it.
            { inspectionError = inspectionErrors[errorType]; }
            return inspectionError;
        }

        /// <summary>
        /// Gets the inspection errors keyed by defect type.
        /// </summary>
        /// <returns>collection of inspection errors keyed by defect type</returns>
        public static Dictionary<DefectType, InspectionError> GetInspectionErrors()
        {
            // Returns the live dictionary, not a copy, so changes made by callers affect every
            // later lookup.
            return inspectionErrors;
        }

        /// <summary>
        /// Returns the Passed colour for a passing chart. For a failing one, maps the chart's
        /// category to a defect colour.
        /// </summary>
        public static Brush GetCurrentInspectionErrorColorBrush(string chartName, bool isPass)
        {
            Brush failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.Passed).Color;
            if (!isPass)
            {
                string chartNameKey = string.Empty;
                // chartName is a translated display string. It is mapped back to its resource key,
                // limited to keys with the "chart_" prefix, and the key is matched to a
                // ChartCategory by description.
                TranslationSource.Instance.GetKeyByValue(chartName, out chartNameKey, "chart_", true);
                var chartCategory = EnumManager.GetValueFromDescription<ChartCategory>(chartNameKey);
                // Categories not listed below keep the Passed colour even when failing. Grouped
                // cases share one colour, e.g. every JointScore page uses BadJoint.
                switch (chartCategory)
                {
                    case ChartCategory.TopOffset:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.LeftOff).Color;
                        break;

                    case ChartCategory.BottomOffset:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.RightOff).Color;
                        break;

                    case ChartCategory.HorizontalOffset:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.HorOff).Color;
                        break;

                    case ChartCategory.Skew:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.Skew).Color;
                        break;

                    case ChartCategory.Presence:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.Missing).Color;
                        break;

                    case ChartCategory.VerticalCoplan:
                    case ChartCategory.HorizontalCoplan:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.Coplanarity).Color;
                        break;

                    case ChartCategory.JointScore:
                    case ChartCategory.JointTipScore:
                    case ChartCategory.JointScorePage1:
                    case ChartCategory.JointScorePage2:
                    case ChartCategory.JointScorePage3:
                    case ChartCategory.JointScorePage4:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.BadJoint).Color;
                        break;

                    case ChartCategory.Lead:
                    case ChartCategory.LeadPage1:
                    case ChartCategory.LeadPage2:
                    case ChartCategory.LeadPage3:
                    case ChartCategory.LeadPage4:
                        failColor = InspectionErrorManager.GetCurrentInspectionError(DefectType.LiftedLead).Color;
                        break;
                }
            }
            return failColor;
        }

        #endregion
    }
}
