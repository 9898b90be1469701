/*
 * Builds the overlay for an inspection target: a cross made of two lines plus a circle and a
 * rectangle, all kept in one GeometryCollection that a view can bind to. Subclasses decide which
 * view-model members hold the search area and component bound, and how CAD coordinates map to
 * image pixels. DrawTarget chooses a layout from the bound. With an all-zero bound it centers the
 * cross and the selected shape on GeometryPoint, sized by the shared width, height or diameter.
 * Otherwise it converts the component's bound into an image rectangle, writes it to the search
 * area and centers everything on that rectangle.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace RalbeRex.Plx
{
    public abstract class TargetGeometry
    {
        /// <summary>
        /// Set by ConnectParent and null until then; selection calls, every subclass accessor and
        /// DrawTarget past its origin check all dereference it.
        /// </summary>
        protected PlxComponentViewModel plxComponentViewModel;

        //  mode: flag to draw CIRCLE or RECTANGLE
        protected TargetShape m_targetState;
        protected static readonly int DEFAULT_ITERATION = 2;
        protected static readonly int DEFAULT_VAL = 50;

        /// <summary>
        /// Static, so width, height and diameter are shared by every TargetGeometry of either
        /// subclass; setting them through one instance changes the size drawn by all of them.
        /// </summary>
        protected static int m_width = DEFAULT_VAL;
        protected static int m_height = DEFAULT_VAL;
        protected static int m_diameter = DEFAULT_VAL;
        protected int m_iteration = DEFAULT_ITERATION;

        /// <summary>
        /// Reused for the rectangle target; Rect is a value type, so assigning it to rectRect.Rect
        /// stores a copy.
        /// </summary>
        protected Rect rect = new Rect();
        protected Point m_Point = new Point();
        protected Point m_topGeometryPoint = new Point();
        protected Point m_bottomGeometryPoint = new Point();
        protected Point m_leftGeometryPoint = new Point();
        protected Point m_rightGeometryPoint = new Point();

        //  For Target Shape
        protected LineGeometry lH = new LineGeometry();
        protected LineGeometry lV = new LineGeometry();
        protected EllipseGeometry e = new EllipseGeometry();
        protected RectangleGeometry rectRect = new RectangleGeometry();
        protected System.Windows.Media.GeometryCollection m_geometryCollection = new System.Windows.Media.GeometryCollection();

        /// <summary>
        /// Creates the four geometries and fills the collection, so a view can bind to it before
        /// the first draw.
        /// </summary>
        public TargetGeometry()
        {
            ReinitGeometryCollection();
        }

        // public setter method
        public static int GeometryWidth
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public static int GeometryHeight
        {
            get { return m_height; }
            set { m_height = value; }
        }

        public static int GeometryDiameter
        {
            get { return m_diameter; }
            set { m_diameter = value; }
        }

        public int GeometryIteration
        {
            get { return m_iteration; }
            set { m_iteration = value; }
        }

        public Point GeometryPoint
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        public TargetShape TargetState
        {
            get { return m_targetState; }
            set { m_targetState = value; }
        }

        /// <summary>
        /// The setter swaps the collection object; the next ReinitGeometryCollection clears and
        /// fills whichever collection is current at that time.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get { return m_geometryCollection; }
            set { m_geometryCollection = value; }
        }

        //  PUBLIC METHODS
        public void SetGeometryWidth(int value) { GeometryWidth = value; }
        public void SetIsSelected(bool value)
        {
            plxComponentViewModel.SetIsSelected(value);
        }
        public void SetGeometryHeight(int value) { GeometryHeight = value; }
        public void SetGeometryDiameter(int value) { GeometryDiameter = value; }
        public void SetGeometryPoint(Point geometryPoint) { m_Point = geometryPoint; }

        //  RESET METHODS

        public void SetToDefaultDimension()
        {
            // Resets the static sizes, so every instance returns to 50 at once; the point and
            // iteration of this instance are left unchanged.
            m_width = DEFAULT_VAL;
            m_height = DEFAULT_VAL;
            m_diameter = DEFAULT_VAL;
        }

        /// <summary>
        /// m_targetState starts as RECT_TARGET because that is the enum's first value, so a new
        /// instance reports a rectangle until DrawTargetAsCircle or the setter changes it.
        /// </summary>
        public bool GetIsRectTarget()
        {
            return TargetState == TargetShape.RECT_TARGET;
        }

        public bool GetIsCircleTarget()
        {
            return TargetState == TargetShape.CIRCLE_TRAGET;
        }

        //  GETTER METHODS
        public bool GetIsSelected() { return plxComponentViewModel.GetIsSelected(); }

        public TargetShape GetTargetState()
        {
            return TargetState;
        }

        /// <summary>
        /// These getters return the current objects; ReinitGeometryCollection replaces them, so a
        /// reference taken before a clear no longer belongs to the collection.
        /// </summary>
        public LineGeometry GetlineHorizontal()
        {
            return lH;
        }

        public LineGeometry GetLineVertical()
        {
            return lV;
        }

        public EllipseGeometry GetCircleShape()
        {
            return e;
        }

        public RectangleGeometry GetRectShape()
        {
            return rectRect;
        }

        /// <summary>
        /// Must run before DrawTarget or any selection call, since these reach the view model
        /// through this field.
        /// </summary>
        public void ConnectParent(PlxComponentViewModel component)
        {
            plxComponentViewModel = component;
        }

        public void ClearGeometry()
        {
            ReinitGeometryCollection();
        }

        public void ClearData()
        {
            // Zeroing the point makes later DrawTarget calls return early until a new point is
            // set.
            m_Point.X = 0;
            m_Point.Y = 0;
            ReinitGeometryCollection();
        }

        public void DrawTargetAsCircle()
        {
            m_targetState = TargetShape.CIRCLE_TRAGET;
            DrawTarget();
        }

        public void DrawTargetAsRect()
        {
            m_targetState = TargetShape.RECT_TARGET;
            DrawTarget();
        }

        public void DrawTarget(Point geometryPoint)
        {
            SetGeometryPoint(geometryPoint);
            DrawTarget();
        }

        //  DRAW TARGET
        /// The method to draw the target is shown below. It will generate a circle or a rectangle (depends on target state). 
        /// There are 4 points belonging to the cross geometry. For circle and rectangle, the center is the same as the cross point.
        public void DrawTarget()
        {
            // (0, 0) means no point is set; nothing is recomputed and the previous geometry stays
            // as it was.
            if (m_Point.X == 0 && m_Point.Y == 0)
            {
                return;
            }

            // Point is a value type, so the lambda changes its own copy, and the caller must
            // assign the returned value back.
            Func<double, double, System.Windows.Point, System.Windows.Point> setPoint = (x, y, point) =>
            {
                point.X = x;
                point.Y = y;
                return point;
            };

            var bounds = GetComponentBound();
            // An all-zero bound selects targeting around GeometryPoint; any non-zero width or
            // height selects the search area around the connected component.
            var cond = bounds.Width == 0 && bounds.Height == 0;
            if (cond)
            {
                int iteratedWidth = 0;
                int iteratedHeight = 0;
                GetTargetState();
                // Each cross arm is a quarter of the target's smaller side, using integer
                // division: an 80 by 40 rectangle gives min(20, 10) = 10, and the default diameter
                // of 50 gives 12.
                if (GetTargetState() == TargetShape.RECT_TARGET)
                {
                    iteratedWidth = GeometryWidth / 4;
                    iteratedHeight = GeometryHeight / 4;
                }
                else
                {
                    iteratedWidth = GeometryDiameter / 4;
                    iteratedHeight = GeometryDiameter / 4;
                }
                // smaller value will dominate the target size//this is for targeting
                int iterated = Math.Min(iteratedWidth, iteratedHeight);

                //  TOP HORIZONTAL
                m_topGeometryPoint = setPoint(m_Point.X, m_Point.Y - iterated, m_topGeometryPoint);
                //  BOTTOM HORIZONTAL
                m_bottomGeometryPoint = setPoint(m_Point.X, m_Point.Y + iterated, m_bottomGeometryPoint);
                //  LEFT VERTICAL
                m_leftGeometryPoint = setPoint(m_Point.X - iterated, m_Point.Y, m_leftGeometryPoint);
                //  RIGHT VERTICAL
                m_rightGeometryPoint = setPoint(m_Point.X + iterated, m_Point.Y, m_rightGeometryPoint);
            }
            else
            //this is for component - search area

            {
                var left = 0;
                var right = 0;
                var top = 0;
                var bottom = 0;
                // Corners of the bound in CAD units around the component position, with top adding
                // half the height; the subclass converter then maps the two opposite corners to
                // pixels.
                left = plxComponentViewModel.X - bounds.Width / 2;
                right = plxComponentViewModel.X + bounds.Width / 2;
                top = plxComponentViewModel.Y + bounds.Height / 2;
                bottom = plxComponentViewModel.Y - bounds.Height / 2;

                var p1 = ConvertCadToImg(left, top);
                var p2 = ConvertCadToImg(right, bottom);
                // The image center is the midpoint of the converted corners: for p1 (100, 200) and
                // p2 (180, 240) it is (140, 220).
                Point center = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);

                int width = (int)Math.Abs(p1.X - p2.X);
                int height = (int)Math.Abs(p1.Y - p2.Y);

                // Rect(p1, p2) spans the two corners in either order, so the display rectangle
                // keeps a non-negative size even if the conversion flips an axis.
                Rect displayrect = new Rect(p1, p2);

                // Edits the geometry object the subclass returns, so that object must already
                // exist on the view model.
                RectangleGeometry searchArea = GetSearchAreaRect();
                searchArea.Rect = displayrect;
                //rectangular
                rectRect.Rect = displayrect;

                //round
                e.Center = center;
                // In this mode the circle and the rectangle are both set, whatever the target
                // state.
                e.RadiusX = GeometryDiameter / 2;
                e.RadiusY = GeometryDiameter / 2;

                int iteratedWidth = 0;
                int iteratedHeight = 0;
                GetTargetState();
                if (GetTargetState() == TargetShape.RECT_TARGET)
                {
                    // Rectangle arms use the converted pixel size: the 80 by 40 example above
                    // gives arms of 10 pixels.
                    iteratedWidth = width / 4;
                    iteratedHeight = height / 4;
                }
                else
                {
                    iteratedWidth = GeometryDiameter / 4;
                    iteratedHeight = GeometryDiameter / 4;
                }
                var iterated = Math.Min(iteratedWidth, iteratedHeight);

                // This is the same point as center, taken from the normalized display rectangle.
                var _centerX = displayrect.Left + displayrect.Width * 0.5;
                var _centerY = displayrect.Top + displayrect.Height * 0.5;
                //  TOP HORIZONTAL
                m_topGeometryPoint = setPoint(_centerX, _centerY - iterated, m_topGeometryPoint);
                //  BOTTOM HORIZONTAL
                m_bottomGeometryPoint = setPoint(_centerX, _centerY + iterated, m_bottomGeometryPoint);
                //  LEFT VERTICAL
                m_leftGeometryPoint = setPoint(_centerX - iterated, _centerY, m_leftGeometryPoint);
                //  RIGHT VERTICAL
                m_rightGeometryPoint = setPoint(_centerX + iterated, _centerY, m_rightGeometryPoint);
            }

            //  HORIZONTAL LINE
            lH.StartPoint = m_leftGeometryPoint;
            // Both cross lines use the four points from whichever branch ran.
            lH.EndPoint = m_rightGeometryPoint;

            //  VERTICAL LINE
            lV.StartPoint = m_topGeometryPoint;
            lV.EndPoint = m_bottomGeometryPoint;

            // Only targeting mode sets the shape from the target state; the search-area branch
            // already set both shapes.
            if (cond)
            {
                switch (m_targetState)
                {
                    //  TARGET: CIRCLE
                    case TargetShape.CIRCLE_TRAGET:
                        // A zero-size rectangle at the origin leaves the circle as the visible
                        // shape.
                        rectRect.Rect = new Rect();
                        e.Center = m_Point;
                        e.RadiusX = GeometryDiameter / 2;
                        e.RadiusY = GeometryDiameter / 2;
                        break;

                    //  TARGET: RECTANGLE
                    case TargetShape.RECT_TARGET:
                        e.Center = new Point();
                        // Centers the rectangle on the point: a width of 80 at X 200 gives a left
                        // edge of 160.
                        rect.X = m_Point.X - (GeometryWidth / 2);
                        rect.Y = m_Point.Y - (GeometryHeight / 2);
                        rect.Width = GeometryWidth;
                        rect.Height = GeometryHeight;
                        rectRect.Rect = rect;
                        break;
                }
            }
        }


        /// <summary>
        /// Hooks for subclasses: which view-model members hold the search area and bound, and how
        /// CAD coordinates become image pixels.
        /// </summary>
        public abstract void SetSearchAreaRect(RectangleGeometry rect);
        public abstract RectangleGeometry GetSearchAreaRect();
        public abstract Point ConvertCadToImg(int x, int y);
        public abstract Core.CartesianRect GetComponentBound();

        protected void ReinitGeometryCollection()
        {
            lH = new LineGeometry();
            lV = new LineGeometry();
            e = new EllipseGeometry();
            rectRect = new RectangleGeometry();
            // Clears and refills the existing collection instead of replacing it, so anything
            // bound to it sees the new geometries, in the order horizontal line, vertical line,
            // circle, rectangle.
            m_geometryCollection.Clear();
            m_geometryCollection.Add(lH);
            m_geometryCollection.Add(lV);
            m_geometryCollection.Add(e);
            m_geometryCollection.Add(rectRect);
        }

        //Target shapes
        public enum TargetShape
        {
            RECT_TARGET,
            CIRCLE_TRAGET
        }


    }
}
