/*
 * Builds an immutable description of one defect type for display. It takes the enum's description
 * as a resource key, translates it into a display name, and turns a colour code string into a
 * brush. All values are computed once in the constructor and exposed through read-only getters.
 */
using System.Windows.Media;
using RalbeRex.Application.Enum;
using RalbeRex.Utilities;

namespace RalbeRex.InspectionManger
{
    public class InspectionErrorIndicator
    {
        #region Inspection Error Indicator Properties

        DefectType _defect_type;
        string _defect_name;
        string _defect_key;
        Brush _brush_color;
        string _color_code;

        #endregion

        #region Inspection Error Indicator Getter & Setter

        public DefectType DefectType { get { return _defect_type; } }
        public string DefectName { get { return _defect_name; } }
        public string DefectKey { get { return _defect_key; } }
        public Brush BrushColor { get { return _brush_color; } }
        public string ColorCode { get { return _color_code; } }

        #endregion

        #region Indicator Constructor & Properties

        public InspectionErrorIndicator(DefectType defectType, string colorCode)
        {
            _defect_type = defectType;
            _color_code = colorCode;
            _defect_key = EnumManager.GetDescription(defectType, false);

            _defect_name = Resources.TranslationSource.Instance.GetValueByKey(_defect_key, true);
            // BrushConverter accepts any WPF colour string such as "#FF4040". A code it cannot
            // parse makes construction fail.
            _brush_color = (SolidColorBrush)new BrushConverter().ConvertFromString(colorCode);

        }
        #endregion
    }
}
