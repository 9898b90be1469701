/*
 * Records the start and latest positions of a drag in three coordinate systems at once: geometry,
 * mouse and CAD. StartDrag sets every start and end point and raises the dragging flag, DuringDrag
 * moves only the end points, and either EndDrag overload clears the flag. The width and height
 * helpers then measure the dragged rectangle from the stored start and end pairs.
 */
using System;
using System.Windows;

namespace RalbeRex
{
    public class DragManager
    {
        /// <summary>
        /// Uses the absolute difference, so drag direction doesn't matter: a start CAD point of
        /// (10, 5) and an end of (4, 9) give width 6 and height 4.
        /// </summary>
        public double GetAreaDragCadWidth()
        {
            return Math.Abs(startCadPoint.X - endCadPoint.X);
        }
        public double GetAreaDragCadHeight()
        {
            return Math.Abs(startCadPoint.Y - endCadPoint.Y);
        }
        public double GetAreaDragGeometryWidth()
        {
            return Math.Abs(startGeometryPoint.X - endGeometryPoint.X);
        }
        public double GetAreaDragGeometryHeight()
        {
            return Math.Abs(startGeometryPoint.Y - endGeometryPoint.Y);
        }
        public Point GetEndMousePoint()
        {
            return endMousePoint;
        }
        public Point GetEndCadPoint()
        {
            return endCadPoint;
        }
        public Point GetEndGeometryPoint()
        {
            return endGeometryPoint;
        }
        public Point GetStartMousePoint()
        {
            return startMousePoint;
        }
        public Point GetStartGeometryPoint()
        {
            return startGeometryPoint;
        }
        public Point GetStartCadPoint()
        {
            return startCadPoint;
        }
        public bool GetIsDragging()
        {
            return isDragging;
        }

        private Point startGeometryPoint = new Point(); private bool isDragging;
        private Point startMousePoint = new Point();
        private Point startCadPoint = new Point();
        private Point endGeometryPoint = new Point();
        private Point endMousePoint = new Point();
        private Point endCadPoint = new Point();
        public void StartDrag(Point startGeometryPoint, Point startMousePoint, Point startCadPoint)
        {
            isDragging = true;
            this.startGeometryPoint = startGeometryPoint;
            this.startMousePoint = startMousePoint;
            this.startCadPoint = startCadPoint;
            // End points begin equal to the start points, so every size helper returns 0 until
            // DuringDrag or EndDrag supplies another point.
            endGeometryPoint = startGeometryPoint;
            endMousePoint = startMousePoint;
            endCadPoint = startCadPoint;
        }
        public void DuringDrag(Point duringDragGeometryPoint, Point duringDragMousePoint, Point duringDragCadPoint)
        {
            endGeometryPoint = duringDragGeometryPoint;
            endMousePoint = duringDragMousePoint;
            endCadPoint = duringDragCadPoint;
        }
        /// <summary>
        /// Leaves the end points from the last DuringDrag in place, so the sizes can still be read
        /// after the drag stops.
        /// </summary>
        public void EndDrag()
        {
            isDragging = false;
        }
        /// <summary>
        /// Same as the parameterless overload, but also stores final positions in all three
        /// coordinate systems.
        /// </summary>
        public void EndDrag(Point endGeometryPoint, Point endDragMousePoint,Point duringDragCadPoint)
        {
            isDragging = false;
            this.endGeometryPoint = endGeometryPoint;
            endMousePoint = endDragMousePoint;
            endCadPoint = duringDragCadPoint;
        }
    }
}
