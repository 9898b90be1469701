using System.Windows;
using RalbeRex.Core;

namespace RalbeRex.Utilities
{
    public static partial class GeneralUtilities
    {
        /// <summary>
        /// The rotated rectangle of a transformed bounding box.
        /// </summary>
        public static bool IsPointInRect(Point point, TranformedBoundingBox box)
        {
            return box.IsPointInRect(point);
        }
    }
}
