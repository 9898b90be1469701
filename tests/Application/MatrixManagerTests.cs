using System.Collections.Generic;
using System.Windows;
using RalbeRex.Application.Matrix;
using RalbeRex.Core;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class MatrixManagerTests
    {
        [Fact]
        public void BoardUnderThePointWins_ElseTheNearestCentre()
        {
            // Y-up bounds: board 1 spans x 0..100, board 2 x 200..1000, board 3 x 90..110 (narrow, overlapping 1).
            var bounds = new Dictionary<int, CartesianRect>
            {
                { 1, new CartesianRect(0, 100, 100, 0) },
                { 2, new CartesianRect(200, 100, 1000, 0) },
                { 3, new CartesianRect(90, 300, 110, 200) },
            };
            var manager = MatrixManager.Instance;

            Assert.Equal(2, manager.FindNearestBoard(new Point(210, 50), bounds));
            Assert.Equal(1, manager.FindNearestBoard(new Point(150, 50), bounds));
            Assert.Equal(3, manager.FindNearestBoard(new Point(100, 190), bounds));
            Assert.Equal(-1, manager.FindNearestBoard(new Point(0, 0), new Dictionary<int, CartesianRect>()));
        }
    }
}
