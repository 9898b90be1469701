/*
 * Checks TranformedBoundingBox point containment, cloning, extent and conversion for a box turned
 * 90 degrees, compared against the same box unturned.
 */
using System.Windows;
using RalbeRex.Core;
using Xunit;

namespace RalbeRex.Tests.Core
{
    public class TranformedBoundingBoxTests
    {
        [Fact]
        public void RotatedBoxContainsPointsOfItsTurnedOutline()
        {
            // 10 x 4 box around (5, 2), turned 90 degrees: it spans x 3..7 and y -3..7.
            var box = new TranformedBoundingBox(new Rect(0, 0, 10, 4), 90);

            Assert.True(box.IsPointInRect(new Point(5, 6)));
            // (9, 2) lies inside the unturned box but outside x 3..7 once the box is turned.
            Assert.False(box.IsPointInRect(new Point(9, 2)));
            Assert.True(new TranformedBoundingBox(new Rect(0, 0, 10, 4)).IsPointInRect(new Point(9, 2)));
            // The clone keeps the rotation, so it gives the same answers as box.
            TranformedBoundingBox copy = new TranformedBoundingBox().Clone(box);
            Assert.True(copy.IsPointInRect(new Point(5, 6)));
            Assert.False(copy.IsPointInRect(new Point(9, 2)));

            double minX = 0, minY = 0, maxX = 0, maxY = 0;
            box.GetMinMaxXY(ref minX, ref minY, ref maxX, ref maxY);
            // Compared to six decimal places, since the turned corners come from floating-point
            // rotation.
            Assert.Equal(3, minX, 6);
            Assert.Equal(7, maxY, 6);
            CartesianRect cartesian = new TranformedBoundingBox(new Rect(0, 0, 10, 4), 0).ToCartesianRect();
            // Top is y plus height, which is 4, and Bottom is y, which is 0.
            Assert.Equal(4, cartesian.Top);
            Assert.Equal(0, cartesian.Bottom);
        }
    }
}
