/*
 * Models a rectangle turned about a center point by an angle in degrees, stored as four rotated
 * corners plus the unrotated width and height. Every constructor and UpdateBoundingBox rotates the
 * corners with RotatePoint and then calls _InitializeScalarProduct. That call caches the top and
 * right edge vectors and their squared lengths, which IsPointInRect relies on. ToCartesianRect and
 * GetMinMaxXY give the axis-aligned extent of the rotated corners.
 */
using System;
using System.Linq;
using System.Windows;
using RalbeRex.Utilities;

namespace RalbeRex.Core
{
    public class TranformedBoundingBox
    {
        private double _width;
        private double _height;
        /// <summary>
        /// Squared lengths of the top and right edges, truncated to long; IsPointInRect uses them
        /// as the upper limits of its projections.
        /// </summary>
        private long _scalarProductAB;
        private long _scalarProductBC;

        private Point _topLeft = new Point();
        private Point _topRight = new Point();
        private Point _bottomLeft = new Point();
        private Point _bottomRight = new Point();
        private Point _centerPoint = new Point();

        /// <summary>
        /// Edge vectors from top-left to top-right and from top-right to bottom-right, set by
        /// _InitializeScalarProduct.
        /// </summary>
        private Point _PAB = new Point();
        private Point _PBC = new Point();

        /// <summary>
        /// With every corner at the origin, both edge vectors and both limits are zero, so
        /// IsPointInRect returns true for any point until the box is updated.
        /// </summary>
        public TranformedBoundingBox()
        {
            _topLeft = new Point();
            _topRight = new Point();
            _bottomLeft = new Point();
            _bottomRight = new Point();
            _centerPoint = new Point();

            _PAB = new Point();
            _PBC = new Point();
            _width = 0;
            _height = 0;

            _scalarProductAB = 0;
            _scalarProductBC = 0;
        }

        /// <summary>
        /// Returns a new box holding a copy of the source's fields.
        /// </summary>
        public TranformedBoundingBox Clone(TranformedBoundingBox tComponentBound)
        {
            // Only the argument is read; the instance this is called on is not used. Point is a
            // value type, so the new box shares no state with the source.
            TranformedBoundingBox newTComponentBound = new TranformedBoundingBox();
            newTComponentBound._topLeft = tComponentBound.TopLeft;
            newTComponentBound._topRight = tComponentBound.TopRight;
            newTComponentBound._bottomLeft = tComponentBound.BottomLeft;
            newTComponentBound._bottomRight = tComponentBound.BottomRight;
            newTComponentBound._centerPoint = tComponentBound.CenterPoint;

            newTComponentBound._PAB = tComponentBound.PAB;
            newTComponentBound._PBC = tComponentBound.PBC;
            newTComponentBound._width = tComponentBound.Width;
            newTComponentBound._height = tComponentBound.Height;

            newTComponentBound._scalarProductAB = tComponentBound.ScalarProductAB;
            newTComponentBound._scalarProductBC = tComponentBound.ScalarProductBC;

            return newTComponentBound;
        }
        public TranformedBoundingBox(Rect rect, double orientation = 0)
        {
            // The center is the middle of the rect: Left 0, Top 0, Width 4, Height 2 gives (2, 1),
            // and the corners turn about that point.
            _centerPoint = new Point(rect.Left + (rect.Width * 0.5), rect.Top + (rect.Height * 0.5));
            _width = rect.Width;
            _height = rect.Height;

            _topLeft = RotatePoint(rect.TopLeft, _centerPoint, orientation);
            _topRight = RotatePoint(rect.TopRight, _centerPoint, orientation);
            _bottomLeft = RotatePoint(rect.BottomLeft, _centerPoint, orientation);
            _bottomRight = RotatePoint(rect.BottomRight, _centerPoint, orientation);

            _InitializeScalarProduct();
        }

        /// <summary>
        /// Rotates about the given center, which need not be the rect's middle, so the corners can
        /// swing around an outside point.
        /// </summary>
        public TranformedBoundingBox(Rect rect, Point center_point, double orientation = 0)
        {
            UpdateBoundingBox(rect, center_point, orientation);
        }

        public TranformedBoundingBox(CartesianRect rect, double orientation = 0)
        {
            // An exception is logged and swallowed, leaving the box with whatever fields were set
            // before it was thrown.
            try
            {
                _centerPoint = new Point(rect.CenterX, rect.CenterY);
                _width = rect.Width;
                _height = rect.Height;

                _topLeft = RotatePoint(new Point(rect.Left, rect.Top), _centerPoint, orientation);
                _topRight = RotatePoint(new Point(rect.Right, rect.Top), _centerPoint, orientation);
                _bottomLeft = RotatePoint(new Point(rect.Left, rect.Bottom), _centerPoint, orientation);
                _bottomRight = RotatePoint(new Point(rect.Right, rect.Bottom), _centerPoint, orientation);

                _InitializeScalarProduct();
            }
            catch (Exception ex)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(ex);
            }
        }
        public TranformedBoundingBox(Point tLeft, Point tRight, Point bLeft, Point bRight, Point centerPoint, double orientation = 0)
        {
            _centerPoint = centerPoint;
            // Size comes from the unrotated inputs: width from the top corners' X values, height
            // from the right corners' Y values. bLeft is only rotated, never measured.
            _width = tRight.X - tLeft.X;
            _height = bRight.Y - tRight.Y;

            _topLeft = RotatePoint(tLeft, _centerPoint, orientation);
            _topRight = RotatePoint(tRight, _centerPoint, orientation);
            _bottomLeft = RotatePoint(bLeft, _centerPoint, orientation);
            _bottomRight = RotatePoint(bRight, _centerPoint, orientation);

            _InitializeScalarProduct();
        }
        public TranformedBoundingBox(Point centerPoint, int width, int height, double orientation = 0)
        {
            // Corners sit half a size on each side of the center: center (10, 10), width 4, height
            // 2 gives (8, 9), (12, 9), (8, 11) and (12, 11) before rotation.
            double halfW = width * 0.5;
            double halfH = height * 0.5;
            Point tLeft = new Point(centerPoint.X - halfW, centerPoint.Y - halfH);
            Point tRight = new Point(centerPoint.X + halfW, centerPoint.Y - halfH);
            Point bLeft = new Point(centerPoint.X - halfW, centerPoint.Y + halfH);
            Point bRight = new Point(centerPoint.X + halfW, centerPoint.Y + halfH);

            _centerPoint = centerPoint;
            _width = width;
            _height = height;

            _topLeft = RotatePoint(tLeft, _centerPoint, orientation);
            _topRight = RotatePoint(tRight, _centerPoint, orientation);
            _bottomLeft = RotatePoint(bLeft, _centerPoint, orientation);
            _bottomRight = RotatePoint(bRight, _centerPoint, orientation);

            _InitializeScalarProduct();
        }

        public CartesianRect ToCartesianRect()
        {
            // Each bound is cast to int, truncating toward zero, so -2.7 becomes -2 and 5.9
            // becomes 5, which shifts each side by less than one unit.
            int l = (int)Math.Min(_topLeft.X, Math.Min(_topRight.X, Math.Min(_bottomLeft.X, _bottomRight.X)));
            int r = (int)Math.Max(_topLeft.X, Math.Max(_topRight.X, Math.Max(_bottomLeft.X, _bottomRight.X)));
            // The largest Y is passed as top and the smallest as bottom, in the constructor order
            // l, t, r, b.
            int t = (int)Math.Max(_topLeft.Y, Math.Max(_topRight.Y, Math.Max(_bottomLeft.Y, _bottomRight.Y)));
            int b = (int)Math.Min(_topLeft.Y, Math.Min(_topRight.Y, Math.Min(_bottomLeft.Y, _bottomRight.Y)));
            return new CartesianRect(l, t, r, b);
        }

        /// <summary>
        /// The center is recomputed from the rect's middle before delegating, so any center set
        /// earlier is replaced.
        /// </summary>
        public void UpdateBoundingBox(Rect rect, double orientation = 0)
        {
            _centerPoint = new Point(rect.Left + (rect.Width * 0.5), rect.Top + (rect.Height * 0.5));
            UpdateBoundingBox(rect, _centerPoint, orientation);
        }

        public void UpdateBoundingBox(Rect rect, Point center_point, double orientation = 0)
        {
            _centerPoint = center_point;
            _width = rect.Width;
            _height = rect.Height;

            _topLeft = RotatePoint(rect.TopLeft, center_point, orientation);
            _topRight = RotatePoint(rect.TopRight, center_point, orientation);
            _bottomLeft = RotatePoint(rect.BottomLeft, center_point, orientation);
            _bottomRight = RotatePoint(rect.BottomRight, center_point, orientation);

            // Must come after the corners are set, because it reads them to build the edge
            // vectors.
            _InitializeScalarProduct();
        }

        public bool IsPointInRect(Point p)
        {
            // Projects the point onto each edge: v1 is its offset from top-left along the top edge
            // and v2 its offset from top-right along the right edge, each scaled by that edge's
            // length. Inside therefore means 0 up to the squared length, edges included. Example:
            // width 4, height 2, centered at the origin, no rotation, gives limits 16 and 4. Point
            // (1, 0) gives v1 12 and v2 2, so it is inside; (3, 0) gives v1 20, so it is outside.
            double v1 = CalculateScalarProduct(_PAB, DistanceBetweenTwoPoint(_topLeft, p));
            double v2 = CalculateScalarProduct(_PBC, DistanceBetweenTwoPoint(_topRight, p));
            return (0 <= v1 && v1 <= _scalarProductAB && 0 <= v2 && v2 <= _scalarProductBC);
        }

        /// <summary>
        /// Gives the axis-aligned extent of the rotated corners as unrounded doubles. The incoming
        /// ref values are overwritten without being read.
        /// </summary>
        public void GetMinMaxXY(ref double min_x, ref double min_y, ref double max_x, ref double max_y)
        {
            max_x = _topLeft.X;
            if (_topRight.X > max_x) max_x = _topRight.X;
            if (_bottomLeft.X > max_x) max_x = _bottomLeft.X;
            if (_bottomRight.X > max_x) max_x = _bottomRight.X;

            min_x = _topLeft.X;
            if (_topRight.X < min_x) min_x = _topRight.X;
            if (_bottomLeft.X < min_x) min_x = _bottomLeft.X;
            if (_bottomRight.X < min_x) min_x = _bottomRight.X;

            max_y = _topLeft.Y;
            if (_topRight.Y > max_y) max_y = _topRight.Y;
            if (_bottomLeft.Y > max_y) max_y = _bottomLeft.Y;
            if (_bottomRight.Y > max_y) max_y = _bottomRight.Y;

            min_y = _topLeft.Y;
            if (_topRight.Y < min_y) min_y = _topRight.Y;
            if (_bottomLeft.Y < min_y) min_y = _bottomLeft.Y;
            if (_bottomRight.Y < min_y) min_y = _bottomRight.Y;
        }

        /// <summary>
        /// Corner setters change only their own field. Edge vectors, limits, Width and Height are
        /// not recomputed, so IsPointInRect keeps the old edges unless PAB, PBC and the scalar
        /// products are also set.
        /// </summary>
        public Point TopLeft
        {
            get
            {
                return _topLeft;
            }

            set
            {
                _topLeft = value;
            }
        }

        public Point TopRight
        {
            get
            {
                return _topRight;
            }

            set
            {
                _topRight = value;
            }
        }

        public Point BottomLeft
        {
            get
            {
                return _bottomLeft;
            }

            set
            {
                _bottomLeft = value;
            }
        }

        public Point BottomRight
        {
            get
            {
                return _bottomRight;
            }

            set
            {
                _bottomRight = value;
            }
        }

        public Point CenterPoint
        {
            get
            {
                return _centerPoint;
            }

            set
            {
                _centerPoint = value;
            }
        }

        public Point PAB
        {
            get { return _PAB; }
            set { _PAB = value; }
        }

        public Point PBC
        {
            get { return _PBC; }
            set { _PBC = value; }
        }

        /// <summary>
        /// Unrotated size from construction or update; rotation leaves it unchanged.
        /// </summary>
        public double Width
        {
            get
            {
                return _width;
            }

            set
            {
                _width = value;
            }
        }

        public double Height
        {
            get
            {
                return _height;
            }

            set
            {
                _height = value;
            }
        }

        public long ScalarProductAB
        {
            get
            {
                return _scalarProductAB;
            }

            set
            {
                _scalarProductAB = value;
            }
        }

        public long ScalarProductBC
        {
            get
            {
                return _scalarProductBC;
            }

            set
            {
                _scalarProductBC = value;
            }
        }

        #region private method
        void _InitializeScalarProduct()
        {
            _PAB = DistanceBetweenTwoPoint(_topLeft, _topRight);
            _PBC = DistanceBetweenTwoPoint(_topRight, _bottomRight);
            _scalarProductAB = CalculateScalarProduct(_PAB, _PAB);
            _scalarProductBC = CalculateScalarProduct(_PBC, _PBC);
        }
        Point RotatePoint(Point pointToRotate, Point centerPoint, double angleInDegrees)
        {
            // A positive angle turns from +X toward +Y: rotating (1, 0) by 90 degrees about the
            // origin gives (0, 1), up to floating-point rounding.
            double angleInRadians = angleInDegrees * (Math.PI / 180);
            double cosTheta = Math.Cos(angleInRadians);
            double sinTheta = Math.Sin(angleInRadians);
            return new Point
            {
                X =
                    cosTheta * (pointToRotate.X - centerPoint.X) -
                    sinTheta * (pointToRotate.Y - centerPoint.Y) + centerPoint.X,
                Y =
                    sinTheta * (pointToRotate.X - centerPoint.X) +
                    cosTheta * (pointToRotate.Y - centerPoint.Y) + centerPoint.Y
            };
        }

        /// <summary>
        /// Returns the vector p2 minus p1 as a Point, not a scalar length.
        /// </summary>
        Point DistanceBetweenTwoPoint(Point p1, Point p2)
        {
            return new Point {
                X = p2.X - p1.X,
                Y = p2.Y - p1.Y
            };
        }

        long CalculateScalarProduct(Point p1, Point p2)
        {
            // Each product is truncated to long before the sum, so (1.5, 0.5) with itself gives 2
            // + 0 = 2 rather than 2.5.
            return (long)(p1.X * p2.X) + (long)(p1.Y * p2.Y);
        }
        #endregion
    }
}
