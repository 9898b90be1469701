/*
 * Holds machine calibration settings. LightCalibration stores the timing, grey-card width and
 * position, and custom file naming for periodic light calibration, and
 * LightingCalibrationThreshold holds eleven integer means for one bound. MachineMode pairs a lower
 * and an upper threshold set, chosen by a mode string. Apart from the clamping time getters, every
 * value passes through unchanged.
 */
using System;

namespace RalbeRex.Application
{
    public class LightCalibration
    {
        private bool _enable_periodically_light_calibration;
        private string _last_date_to_light_calibration;
        private string _next_date_to_light_calibration;
        private int _day_week_month_number;
        private int _day_week_month_selection;
        private int _set_hour;
        private int _set_minute;
        private int _set_seconds;
        private string _date_selected_on_calander;
        private Int64 _greycard_width;
        private Int64 _position_x_of_periodically_light_calibration;
        private Int64 _position_y_of_periodically_light_calibration;
        private bool _enable_file_customization_feature;
        private string _customized_file_path;
        private string _customized_folder_name;
        private string _customized_file_starting_name;
        private string _customized_full_path;

        /// <summary>
        /// The dates show " - " until set, and the default time is 08:00:00.
        /// date_selected_on_calander is captured once at construction from DateTime.Now in the
        /// current culture's short date format, so its text varies with machine culture and
        /// construction day.
        /// </summary>
        public LightCalibration()
        {
            _enable_periodically_light_calibration = false;
            _last_date_to_light_calibration = " - ";
            _next_date_to_light_calibration = " - ";
            _day_week_month_number = 1;
            _day_week_month_selection = 1;
            _set_hour = 8;
            _set_minute = 0;
            _set_seconds = 0;
            _date_selected_on_calander = DateTime.Now.ToShortDateString();
            _greycard_width = 202800;
            _position_x_of_periodically_light_calibration = 400000;
            _position_y_of_periodically_light_calibration = -120000;
            _enable_file_customization_feature = false;
            _customized_file_path = "";
            _customized_folder_name = "Periodically lighting calibration log";
            _customized_file_starting_name = "Syvilix_Machine001";
            _customized_full_path = "";
        }
        
        
        public bool enable_periodically_light_calibration { get { return _enable_periodically_light_calibration; } set { _enable_periodically_light_calibration = value; } }

        public string last_date_to_light_calibration { get { return _last_date_to_light_calibration; } set { _last_date_to_light_calibration = value; } }

        public string next_date_to_light_calibration { get { return _next_date_to_light_calibration; } set { _next_date_to_light_calibration = value; } }

        public int day_week_month_number { get { return _day_week_month_number; } set { _day_week_month_number = value; } }

        public int day_week_month_selection { get { return _day_week_month_selection; } set { _day_week_month_selection = value; } }

        /// <summary>
        /// The getter clamps to 0–23 and writes the clamped value back into the field, so reading
        /// changes stored state, while the setter stores anything. Example: set 25, read 23, and
        /// the field now holds 23; set -4 and it reads 0.
        /// </summary>
        public int set_hour { get { if (_set_hour > 23) { _set_hour = 23; } if (_set_hour <= 0) { _set_hour = 0; } return _set_hour; } set { _set_hour = value; } }

        /// <summary>
        /// Uses the same clamp-on-read pattern for 0–59, so a stored 75 reads as 59.
        /// </summary>
        public int set_minute { get { if (_set_minute > 59) { _set_minute = 59; } if (_set_minute <= 0) { _set_minute = 0; } return _set_minute; } set { _set_minute = value; } }

        /// <summary>
        /// Clamps on &gt;= 59 rather than &gt; 59, which gives the same result since 59 maps to
        /// itself. A value that is set but never read stays unclamped in the field.
        /// </summary>
        public int set_seconds { get { if (_set_seconds >= 59) { _set_seconds = 59; } if (_set_seconds <= 0) { _set_seconds = 0; } return _set_seconds; } set { _set_seconds = value; } }

        public string date_selected_on_calander { get { return _date_selected_on_calander; } set { _date_selected_on_calander = value; } }

        public Int64 greycard_width { get { return _greycard_width; } set { _greycard_width = value; } }

        /// <summary>
        /// Exposed under the spelling postion_, backed by the _position_ field; callers must use
        /// the property spelling.
        /// </summary>
        public Int64 postion_x_of_periodically_light_calibration { get { return _position_x_of_periodically_light_calibration; } set { _position_x_of_periodically_light_calibration = value; } }

        public Int64 postion_y_of_periodically_light_calibration { get { return _position_y_of_periodically_light_calibration; } set { _position_y_of_periodically_light_calibration = value; } }

        public bool enable_file_customization_feature { get { return _enable_file_customization_feature; } set { _enable_file_customization_feature = value; } }

        public string customized_file_path { get { return _customized_file_path; } set { _customized_file_path = value; } }

        public string customized_file_starting_name { get { return _customized_file_starting_name; } set { _customized_file_starting_name = value; } }

        public string customized_folder_name { get { return _customized_folder_name; } set { _customized_folder_name = value; } }

        public string customized_full_path { get { return _customized_full_path; } set { _customized_full_path = value; } }
    }

    /// <summary>
    /// Holds one set of eleven mean thresholds, one per field. The parameterless constructor leaves
    /// every value at 0.
    /// </summary>
    public class LightingCalibrationThreshold
    {
        private Int32 _threshold_90_mean;
        private Int32 _threshold_70_mean;
        private Int32 _threshold_60_mean;
        private Int32 _threshold_45R_mean;
        private Int32 _threshold_45B_mean;
        private Int32 _threshold_45G_mean;
        private Int32 _threshold_45L_mean;
        private Int32 _threshold_45TR_mean;
        private Int32 _threshold_45TB_mean;
        private Int32 _threshold_45TG_mean;
        private Int32 _threshold_45UV_mean;

        public LightingCalibrationThreshold() { }
        /// <summary>
        /// Arguments are positional in field order (90, 70, 60, then the 45 series R, B, G, L, TR,
        /// TB, TG, UV), so swapping two literals at a call site silently swaps thresholds without
        /// any error.
        /// </summary>
        public LightingCalibrationThreshold(Int32 T90, Int32 T70, Int32 T60, Int32 T45R, Int32 T45B, Int32 T45G, Int32 T45L, Int32 T45TR, Int32 T45TB, Int32 T45TG, Int32 T45UV)
        {
            _threshold_90_mean = T90;
            _threshold_70_mean = T70;
            _threshold_60_mean = T60;
            _threshold_45R_mean = T45R;
            _threshold_45B_mean = T45B;
            _threshold_45G_mean = T45G;
            _threshold_45L_mean = T45L;
            _threshold_45TR_mean = T45TR;
            _threshold_45TB_mean = T45TB;
            _threshold_45TG_mean = T45TG;
            _threshold_45UV_mean = T45UV;
        }

        public Int32 threshold_90_mean { get { return _threshold_90_mean; } set { _threshold_90_mean = value; } }

        public Int32 threshold_70_mean { get { return _threshold_70_mean; } set { _threshold_70_mean = value; } }

        public Int32 threshold_60_mean { get { return _threshold_60_mean; } set { _threshold_60_mean = value; } }

        public Int32 threshold_45R_mean { get { return _threshold_45R_mean; } set { _threshold_45R_mean = value; } }

        public Int32 threshold_45B_mean { get { return _threshold_45B_mean; } set { _threshold_45B_mean = value; } }

        public Int32 threshold_45G_mean { get { return _threshold_45G_mean; } set { _threshold_45G_mean = value; } }

        public Int32 threshold_45L_mean { get { return _threshold_45L_mean; } set { _threshold_45L_mean = value; } }

        public Int32 threshold_45TR_mean { get { return _threshold_45TR_mean; } set { _threshold_45TR_mean = value; } }

        public Int32 threshold_45TB_mean { get { return _threshold_45TB_mean; } set { _threshold_45TB_mean = value; } }

        public Int32 threshold_45TG_mean { get { return _threshold_45TG_mean; } set { _threshold_45TG_mean = value; } }

        public Int32 threshold_45UV_mean { get { return _threshold_45UV_mean; } set { _threshold_45UV_mean = value; } }
    }

    public class MachineMode
    {
        /// <summary>
        /// Both properties stay null until the mode constructor or a caller assigns them.
        /// </summary>
        public LightingCalibrationThreshold LightingCalibrationLowerThreshold { get; set; }
        public LightingCalibrationThreshold LightingCalibrationUpperThreshold { get; set; }

        public MachineMode()
        {
            
        }

        /// <summary>
        /// Mode is compared exactly and case-sensitively against "PreColour" and "Post". Any other
        /// string, including null, leaves both thresholds null, as does the parameterless
        /// constructor, so reading a member through them throws NullReferenceException.
        /// </summary>
        public MachineMode(string Mode)
        {
            if (Mode == "PreColour")
            {
                // In each mode every lower value is below its upper counterpart; for example,
                // threshold_90_mean spans 78 to 82.
                LightingCalibrationLowerThreshold = new LightingCalibrationThreshold(78, 43, 43, 48, 107, 106, 78, 43, 48, 48, 48);
                LightingCalibrationUpperThreshold = new LightingCalibrationThreshold(82, 48, 48, 52, 113, 114, 82, 48, 52, 52, 52);
            }

            if (Mode == "Post")
            {
                // Post shares the 90, 45R, 45TR, 45TB, 45TG and 45UV bounds with PreColour and
                // raises only the 70, 60, 45B, 45G and 45L pairs. For example, 45B moves from
                // 107–113 to 126–134.
                LightingCalibrationLowerThreshold = new LightingCalibrationThreshold(78, 53, 53, 48, 126, 126, 96, 43, 48, 48, 48);
                LightingCalibrationUpperThreshold = new LightingCalibrationThreshold(82, 57, 57, 52, 134, 134, 104, 48, 52, 52, 52);
            }
        }
    }
}
