/*
 * Builds WPF geometry objects and a styled Path shape for drawing on a canvas, all as stateless
 * static helpers. Most helpers take an integer orientation in degrees and negate it before
 * building a RotateTransform about the shape's centre, so on the y-down screen a positive value
 * turns the shape counter-clockwise. CreatePolyBezierSegment makes a fillable area under a curve,
 * CreateText makes text outlines fitted to a rectangle, and GenerateNewPath creates the Path
 * element that such geometries can be assigned to.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;



/* For more information about how to create complex geometries, please visit:
 * http://msdn2.microsoft.com/en-us/library/ms753194.aspx
 * 
 */

namespace RalbeRex.GeometryManager
{
    public static class GenericGeometryDrawing
    {
        /// <summary>
        /// Builds one open figure that runs along the curve, then down to the baseline y = origin
        /// and back to the first point's x; an empty list throws on points[0].
        /// </summary>
        public static PathGeometry CreatePolyBezierSegment(double origin, List<Point> points)
        {
            PathGeometry path_geometry = new PathGeometry();

            PathFigure path_figure = new PathFigure();
            // The first point is both the figure's start and the first point handed to the bezier
            // segment below.
            path_figure.StartPoint = points[0];
            // An open figure is still filled as if closed, so the fill spans from the curve down
            // to the baseline.
            path_figure.IsClosed = false;

            PolyBezierSegment poly_line_segment = new PolyBezierSegment();
            foreach(Point point in points)
            {
                poly_line_segment.Points.Add(point);
            }
               

            // Both baseline edges are unstroked, so the pen draws only the curve while the fill
            // still reaches the baseline.
            LineSegment first_linebezier_segment = new LineSegment();
            first_linebezier_segment.Point = new Point(points[0].X, origin);
            first_linebezier_segment.IsStroked = false;

            LineSegment second_linebezier_segment = new LineSegment();
            second_linebezier_segment.Point = new Point(points.Last().X, origin);
            second_linebezier_segment.IsStroked = false;

            // The order matters: after the curve, the path goes to (last.X, origin) first and then
            // to (first.X, origin). For points from x=0 to x=100 with origin 200, the trace is
            // curve, (100,200), (0,200).
            path_figure.Segments.Add(poly_line_segment);
            path_figure.Segments.Add(second_linebezier_segment);
            path_figure.Segments.Add(first_linebezier_segment);

            path_geometry.Figures.Add(path_figure);

            return path_geometry;
        }

        // Drawing Simple Line
        public static LineGeometry CreateLine(double x1, double x2, double y1, double y2)
        {
            // The parameters are ordered x1, x2, y1, y2, but the points are paired as (x1, y1) and
            // (x2, y2).
            return new LineGeometry(new Point(x1, y1), new Point(x2, y2));
        }
        // Draw Simple Line
        public static LineGeometry CreateLine(Point pt1, Point pt2)
        {
            return new LineGeometry(pt1, pt2);
        }
        // CreateEllipse with Orientation
        public static EllipseGeometry CreateEllipse(Point centerPoint, double radiusX, double radiusY, int orientation = 0)
        {
            EllipseGeometry ellipse_geometry = new EllipseGeometry();
            ellipse_geometry.Center = centerPoint;
            ellipse_geometry.RadiusX = radiusX;
            ellipse_geometry.RadiusY = radiusY;
            int negative_ori = -1 * orientation;
            // Rotating about the centre keeps the ellipse in place while it turns.
            ellipse_geometry.Transform = new RotateTransform(negative_ori, centerPoint.X, centerPoint.Y);

            return ellipse_geometry;
        }
        // CreateRectangle with orientation
        public static RectangleGeometry CreateRectangle(Rect rect, int orientation = 0)
        {
            return CreateRectangle(rect.Left, rect.Top, rect.Width, rect.Height, orientation);
        }
        public static RectangleGeometry CreateRectangle(double x, double y, double width, double height, int orientation = 0)
        {
            Rect rect = new Rect(x, y, width, height);
            RectangleGeometry rectangle_geometry = new RectangleGeometry(rect);

            // The rotation pivot is the rectangle's centre, e.g. x=10, y=20, width=40, height=10
            // gives (30, 25).
            double center_offset_x = (rect.Left) + (rect.Width * .5);
            double center_offset_y = (rect.Top) + (rect.Height * .5);

            var neg_orientation = -1 * orientation;

            rectangle_geometry.Transform = new RotateTransform(neg_orientation, center_offset_x, center_offset_y);
            return rectangle_geometry;
        }


        // Create Text
        public static Geometry CreateText(string text, Rect rect, int orientation = 0)
        {
            // The text is laid out at a fixed 10 em size in Segoe UI and is sized to fit the
            // rectangle later by a transform.
            FormattedText formattedText = new FormattedText
            (
                textToFormat: text,
                culture: System.Threading.Thread.CurrentThread.CurrentCulture,
                flowDirection: FlowDirection.LeftToRight,
                emSize: 10,
                typeface: new Typeface("Segoe UI"),
                foreground: Brushes.Black
            );

            Geometry final_text = new PathGeometry();
            // The origin is moved left and up by half the text's size, so the unscaled text box is
            // centred in rect.
            final_text = formattedText.BuildGeometry(new Point(rect.Left + (rect.Right - rect.Left) / 2 - formattedText.Width / 2,
                                                                rect.Top + (rect.Bottom - rect.Top) / 2 - formattedText.Height / 2));


            double width_ratio_scale = 0.8 * rect.Width / final_text.Bounds.Width;
            double height_ratio_scale = 0.8 * rect.Height / final_text.Bounds.Height;
            // The smaller ratio fits the text within 80% of both sides while keeping its aspect,
            // e.g. a 100x20 rect with 50x8 text gives 1.6 and 2.0, so 1.6.
            double scale_ratio = (width_ratio_scale < height_ratio_scale) ? width_ratio_scale : height_ratio_scale;

            // with orientation
            TransformGroup tf_group = new TransformGroup();
            // Scale and rotation both pivot on the rect centre, which is also where the text was
            // centred, so the text stays centred.
            ScaleTransform scale_text = new ScaleTransform(scale_ratio, scale_ratio, (rect.Left + rect.Right) / 2, (rect.Bottom + rect.Top) / 2);
            RotateTransform orientation_text = new RotateTransform(-1 * orientation, (rect.Left + rect.Right) / 2, (rect.Bottom + rect.Top) / 2);
            tf_group.Children.Add(scale_text);
            // A TransformGroup applies its children in order, so the text is scaled first and
            // rotated second.
            tf_group.Children.Add(orientation_text);
            final_text.Transform = tf_group;

            return final_text;
        }


        // Create LineSegment -> Use for complex geometries
        public static LineSegment CreateLineSegment(Point point, bool isStroke = true)
        {
            // An unstroked segment still bounds the fill of its figure but draws no edge.
            return new LineSegment
            {
                Point = point,
                IsStroked = isStroke
            };
        }

        /// <summary>
        /// Makes an empty Path with the given pen and fill; its Data geometry is set by the caller.
        /// </summary>
        public static System.Windows.Shapes.Path GenerateNewPath(double thickness, Brush strokeColor, Brush fillColor, double fillColorOpacity = 1.0)
        {
            System.Windows.Shapes.Path jointpath = new System.Windows.Shapes.Path();
            // Stretch.None keeps geometry coordinates as they are instead of fitting them to the
            // element's layout box.
            jointpath.SnapsToDevicePixels = true;
            jointpath.Stretch = Stretch.None;

            jointpath.Stroke = strokeColor;
            jointpath.StrokeThickness = thickness;
            jointpath.Fill = fillColor;
            // This is a reference check against the shared Transparent brush only. Any other brush
            // is copied before its Opacity is set, so a frozen or shared brush stays as it is.
            if (fillColor != Brushes.Transparent)
            {
                jointpath.Fill = fillColor.Clone();
                jointpath.Fill.Opacity = fillColorOpacity;
            }

            return jointpath;
        }

    }
}
