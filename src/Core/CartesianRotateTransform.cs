using System;

namespace RalbeRex.Core
{
    /// <summary>
    /// Rotation by a whole number of degrees about a centre, counter-clockwise for a positive
    /// angle in the Y-up CAD frame. Results are rounded to the nearest CAD unit.
    /// </summary>
    public class CartesianRotateTransform
    {
        private readonly double _cos;
        private readonly double _sin;
        private readonly int _centerX;
        private readonly int _centerY;

        public CartesianRotateTransform(int angleDeg, int centerX, int centerY)
        {
            double rad = angleDeg * Math.PI / 180.0;
            _cos = Math.Cos(rad);
            _sin = Math.Sin(rad);
            _centerX = centerX;
            _centerY = centerY;
        }

        public void Rotate(ref CartesianPoint point)
        {
            double dx = point.X - _centerX;
            double dy = point.Y - _centerY;
            point.X = (int)Math.Round(_cos * dx - _sin * dy + _centerX);
            point.Y = (int)Math.Round(_sin * dx + _cos * dy + _centerY);
        }
    }
}
