using System.Windows;
using RalbeRex.Utilities;

namespace RalbeRex.Core
{
    /// <summary>
    /// Axis-aligned rectangle in integer CAD units with Y pointing up, so Top is the larger Y and
    /// Bottom the smaller one.
    /// </summary>
    public class CartesianRect
    {
        public CartesianRect()
        {
        }

        public CartesianRect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width => Right - Left;
        public int Height => Top - Bottom;

        public double CenterX => (Left + (double)Right) / 2;
        public double CenterY => (Top + (double)Bottom) / 2;

        /// <summary>
        /// Edges count as inside. Rectangles mapped into a Y-down frame (top below bottom) are
        /// tested the same way.
        /// </summary>
        public static bool IsPointInRect(Point point, CartesianRect rect)
        {
            return rect != null && GeneralUtilities.IsPointInRect(point, rect.Left, rect.Right, rect.Bottom, rect.Top);
        }
    }
}
