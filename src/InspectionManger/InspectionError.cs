using System.Windows.Media;
using RalbeRex.Application.Enum;

namespace RalbeRex.InspectionManger
{
    /// <summary>
    /// A defect type's display item with the running count of its occurrences.
    /// </summary>
    public class InspectionError : InspectionErrorIndicator
    {
        private int _error_count;

        public Brush Color { get { return BrushColor; } }
        public int ErrorCount { get { return _error_count; } }

        public InspectionError(DefectType defectType, string colorCode) : base(defectType, colorCode)
        {
        }

        public void IncrementCount()
        {
            _error_count++;
        }

        public void ClearCount()
        {
            _error_count = 0;
        }
    }
}
