using System;
using System.Windows;
using RalbeRex.Core;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// Hit tests of a point against rectangles, rotated boxes and ellipses, edges included.
    /// </summary>
    public static class GeneralUtilities
    {
        public static bool IsPointInRect(Point point, Rect rect)
        {
            return rect.Contains(point);
        }

        /// <summary>
        /// The rectangle between x1 and x2 and between y1 and y2, in either order.
        /// </summary>
        public static bool IsPointInRect(Point point, double x1, double x2, double y1, double y2)
        {
            return point.X >= Math.Min(x1, x2) && point.X <= Math.Max(x1, x2)
                && point.Y >= Math.Min(y1, y2) && point.Y <= Math.Max(y1, y2);
        }

        /// <summary>
        /// The rotated rectangle of a transformed bounding box.
        /// </summary>
        public static bool IsPointInRect(Point point, TranformedBoundingBox box)
        {
            return box.IsPointInRect(point);
        }

        /// <summary>
        /// The axis-aligned ellipse of the given centre and radii.
        /// </summary>
        public static bool IsPointInEllipse(Point point, double center_x, double center_y, double radius_x, double radius_y)
        {
            double dx = point.X - center_x;
            double dy = point.Y - center_y;
            return (dx * dx) / (radius_x * radius_x) + (dy * dy) / (radius_y * radius_y) <= 1.0;
        }
    }
}
