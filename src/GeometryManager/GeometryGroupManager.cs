/*
 * Keeps a keyed set of geometries inside one GeometryGroup that is drawn by a GeometryDrawing with
 * a single pen and a translucent fill brush. Callers fill the group through AddGeometry or the
 * Build methods, which clear it first, attach the drawing to a DrawingGroup with
 * BindGeometryDrawing, and then hit-test or index the children. For resize handles the group holds
 * rectangle nodes indexed by NodeDirection: GenerateResizeGeometryDrawing places them at the
 * corners and edge midpoints of a target shape's box, and UpdateResizeGeometryDrawing resizes them
 * for a zoom ratio. Tooltips are stored by geometry hash code, and the move lock follows the move
 * direction. GenerateCompactKeyString turns the key, brush, pen and animation flag into one
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Shapes;
using RalbeRex.Application.Enum;
using System.Windows.Controls;
using RalbeRex.Utilities;

namespace RalbeRex.GeometryManager
{
    public class GeometryGroupManager
    {

        #region Members
        /// <summary>
        /// Upper bound on a resize node's half-size in units, so a node square is never wider than
        /// 6.
        /// </summary>
        private const int MAX_FINDRANGE_PIXEL = 3;
        /// <summary>
        /// main key
        /// </summary>
        private string _key;
        /// <summary> 
        /// Move Direction
        /// </summary>
        private EnumGeometry.MoveDirection _move_direction;
        /// <summary>
        /// resize mode
        /// </summary>
        private EnumGeometry.ResizeMode _resize_mode;
        /// <summary>
        /// main geometry container
        /// </summary>
        private GeometryGroup _geometry_group;
        /// <summary>
        /// main geometrydrawing
        /// </summary>
        private GeometryDrawing _geometry_drawing;
        /// <summary>
        /// pen thickness
        /// </summary>
        private double _thickness;
        /// <summary>
        /// selected geometry
        /// </summary>
        private int _gindex;
        /// <summary>
        /// border pen
        /// </summary>
        private Pen _pen;
        /// <summary>
        /// brush color
        /// </summary>
        private SolidColorBrush _brush;
        /// <summary>
        /// Check the index if its inverse.
        /// (Use for the First line segement  : start+1, in normal)
        /// (If inverse -> start -1, until 0)
        /// </summary>
        private int _inverse_index;
        // Geometry offset
        private double _mx, _my;
        /// <summary>
        /// Check the geomgroup should be generate with default setting
        /// </summary>
        private bool _is_flag;

        /// <summary>
        /// When true, the pen's brush is left unfrozen in the constructor. The flag is also part of
        /// the compact key string.
        /// </summary>
        private bool _has_animation;

        /// <summary>
        /// Only stored and returned here; tooltip lookups do not check it.
        /// </summary>
        private bool _has_tooltip;
        /// <summary>
        /// Tooltip objects keyed by the geometry's GetHashCode value, filled by AddTooltip and
        /// emptied by ClearGeometry and RemoveGeometry.
        /// </summary>
        private Dictionary<int, Object> _geometry_Tooltip_map;
        /// <summary>
        /// Check if the move flag is locked by default
        /// </summary>
        private bool _is_move_locked;

        private Brush _ori_fill_brush_color;

        private bool _is_always_show;

        /// <summary>
        /// Starts empty and is replaced as a whole by SetNodeTabIndex.
        /// </summary>
        private List<int> _node_indexer = new List<int>();
        #endregion

        #region Constructors
        /// <summary>
        /// Styled manager: fill_brush_color must be a SolidColorBrush, because only its RGB is
        /// read, and a different brush leaves tmp_brush null so reading its Color throws.
        /// </summary>
        public GeometryGroupManager(string key, Brush brush_color, Brush fill_brush_color, byte fill_brush_opacity_percentage,
                                    DashStyle dash_style, double thickness = 2.0, EnumGeometry.MoveDirection mdirection = EnumGeometry.MoveDirection.All, bool hasAnimation = false, bool m_is_always_show = false)
        {
            _geometry_group = new GeometryGroup();
            _gindex = 0;
            _mx = 0;
            _my = 0;
            _key = key;
            _inverse_index = -1;
            _move_direction = mdirection;
            _resize_mode = EnumGeometry.ResizeMode.Flexible;
            _has_animation = hasAnimation;

            // An animated brush has to stay mutable, so only the non-animated case uses a frozen
            // copy.
            Brush _useBrush_color = hasAnimation ? brush_color : brush_color.GetAsFrozen() as Brush;

            _thickness = thickness;
            _pen = new Pen(_useBrush_color, thickness);
            _pen.LineJoin = PenLineJoin.Round;
            _pen.DashStyle = dash_style;
            _geometry_group.FillRule = FillRule.Nonzero;

            _ori_fill_brush_color = fill_brush_color;

            SolidColorBrush tmp_brush = fill_brush_color as SolidColorBrush;

            // The byte is used directly as the alpha channel (0 to 255), so 128 gives about half
            // opacity.
            Color tmp_color = Color.FromArgb(fill_brush_opacity_percentage, tmp_brush.Color.R, tmp_brush.Color.G, tmp_brush.Color.B);

            _brush = new SolidColorBrush(tmp_color);
            // _pen and _brush are the defaults that IsResetPenBrush restores and that
            // GenerateCompactKeyString describes.
            _geometry_drawing = new GeometryDrawing(_brush, _pen, _geometry_group);

            // Unless animation is needed, the pen is frozen after it is attached to the drawing,
            // since freezing the pen also freezes its brush. Any later change to a frozen pen must
            // replace the pen, as BindPenDrawing and IsResetPenBrush do, never edit it in place.
            if (!hasAnimation)
            {
                _pen.Freeze();
            }

            _is_flag = false;

            _geometry_Tooltip_map = new Dictionary<int, Object>();

            // This must run after _move_direction is set above, since the default lock is derived
            // from it.
            _is_move_locked = IsMoveDefaultLocked();
            //if is locked by default, is_move_locked should be true
            _is_always_show = m_is_always_show;
        }


        /// <summary>
        /// Placeholder manager: a zero-width black pen, a fully transparent fill and
        /// MoveDirection.None, so it draws nothing visible and starts move-locked.
        /// </summary>
        public GeometryGroupManager(string key, bool m_is_always_show = false)
        {
            _key = key;
            // Marks the group as built with these default settings; callers read it through
            // IsFlag.
            _is_flag = true;
            _geometry_group = new GeometryGroup();
            _gindex = 0;
            _mx = 0;
            _my = 0;
            _inverse_index = -1;
            _move_direction = EnumGeometry.MoveDirection.None;
            _thickness = 0.0;
            _pen = new Pen(Brushes.Black.GetAsFrozen() as Brush, _thickness);
            _pen.LineJoin = PenLineJoin.Round;
            _pen.DashStyle = DashStyles.Solid;
            _geometry_group.FillRule = FillRule.Nonzero;
            SolidColorBrush tmp_brush = Brushes.Black;

            _ori_fill_brush_color = _brush;
            // Alpha 0x00 keeps black's RGB but makes the fill fully transparent.
            Color tmp_color = Color.FromArgb(0x00, tmp_brush.Color.R, tmp_brush.Color.G, tmp_brush.Color.B);
            _brush = new SolidColorBrush(tmp_color);

            _geometry_drawing = new GeometryDrawing(_brush, _pen, _geometry_group);
            _pen.Freeze();

            _is_move_locked = IsMoveDefaultLocked();

            _is_always_show = m_is_always_show;

            _geometry_Tooltip_map = new Dictionary<int, object>();
        }

        #endregion

        #region Setter & Getter

        public Rect GetGeometryDrawingRect()
        {
            return _geometry_group.Bounds;
        }

        public string GetKey()
        {
            return _key;
        }

        // Set Pen
        public void SetCurrentPen(Pen pen)
        {
            _geometry_drawing.Pen = pen;
        }

        // Return Generated geometrydrawing
        public GeometryDrawing GetGeometryDrawing()
        {
            return _geometry_drawing;
        }

        /// <summary>
        /// Returns the pen currently on the drawing, which can differ from _pen after
        /// SetCurrentPen, BindPenDrawing or IsResetPenBrush.
        /// </summary>
        public Pen GetCurrentPenByRef()
        {
            return _geometry_drawing.Pen;
        }

        /// <summary>
        /// Reads the brush of the pen built in the constructor, not of whichever pen is on the
        /// drawing now.
        /// </summary>
        public Brush GetPenBrushColor()
        {
            return _pen.Brush;
        }
        #endregion
        // Set Move Directions
        public void SetMoveDirection(EnumGeometry.MoveDirection move_direction)
        {
            _move_direction = move_direction;
        }

        public EnumGeometry.MoveDirection GetMoveDirection()
        {
            return _move_direction;
        }

        // Set Resize Mode
        public void SetResizeMode(EnumGeometry.ResizeMode resize_mode)
        {
            _resize_mode = resize_mode;
        }

        public EnumGeometry.ResizeMode GetResizeMode()
        {
            return _resize_mode;
        }

        // Get Resize directions

        public EnumGeometry.ResizeDirection GetResizeDirection()
        {
            // TwoSided is returned whatever the resize mode is.
            return EnumGeometry.ResizeDirection.TwoSided;
        }

        #region add-remove-geometry
        // Update -> For the index moniter ->  "inverse" the first line (for FCT only)
        public void SetInverseIndex(int index)
        {
            // -1 means no index is set; ClearGeometry puts it back to -1.
            _inverse_index = index;
        }

        public int GetInverseIndex()
        {
            return _inverse_index;
        }
        // Add Geometry
        public void AddGeometry(Geometry geometry)
        {
            _geometry_group.Children.Add(geometry);
        }

        // Clear Geometry
        public void ClearGeometry()
        {
            // Clearing resets the inverse index and the tooltip map too, since both refer to the
            // removed children.
            _inverse_index = -1;

            if (_geometry_group.Children.Count > 0)
            {
                _geometry_group.Children.Clear();
            }
            _geometry_Tooltip_map.Clear();
        }

        // Has Geometry
        public bool HasGeometry()
        {
            return _geometry_group.Children.Count > 0;
        }

        // Get Geometry Group Children Count
        public int GetGeometrySize()
        {
            return _geometry_group.Children.Count;
        }

        // Set Selected geometry
        public void SetSelectedGeometry(int index)
        {
            _gindex = index;
        }
        // Get Selected geometry index
        public int GetSelectedGeometryIndex()
        {
            return _gindex;
        }
        // Get Selected geometry
        public Geometry GetSelectedGeometry()
        {
            // _gindex is not checked when set, so an index at or past the end falls back below.
            if (_geometry_group.Children.Count > _gindex)
            {
                return _geometry_group.Children[_gindex];
            }

            // For an empty group a new empty RectangleGeometry is returned, and it is not added to
            // the group.
            return (_geometry_group.Children.Count > 0) ? _geometry_group.Children[0] : new RectangleGeometry();
        }

        // Set GeometryOffset
        public void SetGeometryOffset(double mx, double my)
        {
            _mx = mx;
            _my = my;
        }

        public double GetGeometryOffsetX()
        {
            return _mx;
        }

        public double GetGeometryOffsetY()
        {
            return _my;
        }
        #endregion

        public bool IsFlag()
        {
            return _is_flag;
        }

        public bool IsMoveLocked()
        {
            return _is_move_locked;
        }

        public void SetTooltipFlag(bool enableTooltip)
        {
            _has_tooltip = enableTooltip;
        }

        public bool GetTooltipFlag()
        {
            return _has_tooltip;
        }

        public bool IsMoveDefaultLocked()
        {
            return _move_direction == EnumGeometry.MoveDirection.None || _move_direction == EnumGeometry.MoveDirection.ResizeOnly;
        }

        public void AddTooltip(Geometry geometry, Object tooltip)
        {
            // Tooltip
            int index = geometry.GetHashCode();
            // Adding a tooltip for a geometry that already has one replaces it.
            if (_geometry_Tooltip_map.ContainsKey(index))
            {
                _geometry_Tooltip_map[index] = tooltip;
                return;
            }
            _geometry_Tooltip_map.Add(index, tooltip);
        }

        public double GetThickness()
        {
            return _thickness;
        }

        public Object GetTooltip(Geometry geometry)
        {
            int index = geometry.GetHashCode();
            Object return_value = null;
            // TryGetValue leaves return_value null when no tooltip is stored for that hash code.
            _geometry_Tooltip_map.TryGetValue(index, out return_value);
            return return_value;
        }

        public bool IsAlwaysShow()
        {
            return _is_always_show;
        }

        public bool GetAnimationFlag()
        {
            return _has_animation;
        }

        #region Utilities -> Support to have dynamic geometries to show in the canvas

        /// <summary>
        /// Generate the Rect Geometries for the future use 
        /// WARNING: if initialize a geometry group or a empty geometry group
        /// this MUST EXECUTE FIRST BEFORE USE IT
        /// </summary>
        /// <param name="counter"></param>
        public void BuildRectGeometries(int counter)
        {
            // Force clear the Geometry Group
            ClearGeometry();

            // Each child is an empty RectangleGeometry that GenerateResizeGeometryDrawing later
            // sizes and places; a counter of zero or less leaves the group empty.
            for (int i = 0; i < counter; i++)
            {
                AddGeometry(new RectangleGeometry());
            }
        }

        public void BuildEcllipeGeometries(int counter)
        {
            //Generate Ellipse Geometries
            ClearGeometry();
            for (int i = 0; i < counter; i++)
            {
                AddGeometry(new EllipseGeometry());
            }
        }

        public void BuildDiamondGeometries(int counter)
        {
            //Generate Path Geometries
            ClearGeometry();
            for (int i = 0; i < counter; i++)
            {
                // Empty PathGeometry placeholders for the caller to fill with figures.
                AddGeometry(new PathGeometry());
            }
        }

        public Geometry GetGeometryByIndex(int index)
        {
            // Returns null for any index outside the children instead of throwing.
            if (_geometry_group.Children.Count > 0 && index >= 0 && index < _geometry_group.Children.Count)
            {
                return _geometry_group.Children[index];
            }
            return null;
        }

        // check node with mouse cursor, RESIZE ONLY
        public bool GetGeometriesByPoint(Point point, string node_name, ref List<GeometryGroupProperties> in_range_geometry)
        {
            bool findGeo = false;

            // Every child whose bounds contain the point is appended, so overlapping nodes give
            // several entries; the list is appended to and never cleared.
            for (int i = 0; i < _geometry_group.Children.Count; i++)
            {
                if (GeneralUtilities.IsPointInRect(point, _geometry_group.Children[i].Bounds))
                {
                    double centerX = (_geometry_group.Children[i].Bounds.Left + _geometry_group.Children[i].Bounds.Right) * 0.5;
                    double centerY = (_geometry_group.Children[i].Bounds.Top + _geometry_group.Children[i].Bounds.Bottom) * 0.5;
                    // Each hit records the node name, the centre of the child's bounds and its
                    // index in the group.
                    in_range_geometry.Add(new GeometryGroupProperties(node_name, new Point(centerX, centerY), i));
                    findGeo = true;
                }
            }

            return findGeo;
        }

        // check the point in the range of the rect geometries
        public int GetGeometryIndexByPoint(Point point)
        {
            // The lowest-index child whose bounds contain the point wins; -1 means no hit.
            int max = _geometry_group.Children.Count;
            for (int i = 0; i < max; i++)
            {
                if (GeneralUtilities.IsPointInRect(point, _geometry_group.Children[i].Bounds))
                {
                    return i;
                }
            }
            return -1;
        }


        public bool RemoveGeometry(Geometry geometry)
        {
            if (_geometry_group == null && _geometry_group.Children.Count <= 0)
            {
                return false;
            }

            // The hash is taken first so the tooltip entry can be removed after the geometry
            // leaves the group; if it was not a child, both the group and the map stay unchanged.
            int k = geometry.GetHashCode();
            bool isremove = _geometry_group.Children.Remove(geometry);
            if (isremove == true)
            {
                _geometry_Tooltip_map.Remove(k);
                return true;
            }
            return false;
        }



        #endregion
        // Link to the drawing group to gain the update from the geometrydrawing
        public void BindGeometryDrawing(DrawingGroup drawingContext)
        {
            // The check makes repeated binding add the drawing only once.
            if (drawingContext.Children.Contains(_geometry_drawing) == true)
            {
                return;
            }
            drawingContext.Children.Add(_geometry_drawing);
        }

        // For Resizing function -> Draw the Pen and brush (Translucenct Plane)
        // For FCT -> Use the Destination to change the value

        // FOR FCT remember the ResizeNodes are self stored in dynamic_geometry_draw_collections. They used one instance for 8 nodes
        public void BindPenDrawing(double move_ratio)
        {
            // Scales the pen width by move_ratio for the current zoom, e.g. thickness 2 with ratio
            // 0.5 gives 1.
            Pen p = _geometry_drawing.Pen;
            if (p == null)
            {
                return;
            }

            // Computing from _thickness rather than the pen's current width keeps repeated calls
            // from compounding.
            if (!p.IsFrozen)
            {
                p.Thickness = _thickness * move_ratio;
            }
            else
            {
                // A frozen pen cannot be changed, so a clone gets the new width, replaces the
                // drawing's pen and is frozen again.
                Pen p_re = p.Clone();
                p_re.Thickness = _thickness * move_ratio;
                _geometry_drawing.Pen = p_re;
                _geometry_drawing.Pen.Freeze();
            }
        }


        public bool IsResetPenBrush
        {
            set
            {
                Pen p = _geometry_drawing.Pen.Clone();
                Brush b = _geometry_drawing.Brush.Clone();

                // True hides the shape behind a default Pen and a transparent brush; false puts
                // back the constructor's _pen and _brush.
                if (value == true)
                {
                    _geometry_drawing.Pen = new Pen();
                    _geometry_drawing.Brush = Brushes.Transparent;
                }
                else
                {
                    _geometry_drawing.Pen = _pen;
                    _geometry_drawing.Brush = _brush;
                }

                // Whichever pen and brush are now on the drawing get frozen, including _pen and
                // _brush themselves when restoring.
                _geometry_drawing.Pen.Freeze();
                _geometry_drawing.Brush.Freeze();
            }
        }

        /// <summary>
        /// Re-sizes the existing node squares around their current centres. Children at the node
        /// indices must be RectangleGeometry, as BuildRectGeometries makes them.
        /// </summary>
        public bool UpdateResizeGeometryDrawing(double move_ratio)
        {
            GeometryCollection gc = _geometry_group.Children;

            Action<EnumGeometry.NodeDirection> updateRectanleNodes = (EnumGeometry.NodeDirection node) =>
            {
                RectangleGeometry temp_rect = gc[(int)node] as RectangleGeometry;
                double temp_center_x = (temp_rect.Rect.Left + temp_rect.Rect.Right) / 2;
                double temp_center_y = (temp_rect.Rect.Top + temp_rect.Rect.Bottom) / 2;

                // Half-size is 3 × move_ratio capped at MAX_FINDRANGE_PIXEL: ratio 0.5 gives a 3×3
                // square, ratio 2 gives 6 capped to 3, so a 6×6 square.
                double temp_resize_size = (3 * move_ratio);
                if (temp_resize_size > MAX_FINDRANGE_PIXEL)
                {
                    temp_resize_size = MAX_FINDRANGE_PIXEL;
                }

                temp_rect.Rect = new Rect(temp_center_x - temp_resize_size, temp_center_y - temp_resize_size, temp_resize_size * 2.0, temp_resize_size * 2.0);
            };

            // With at least eight children all corner and middle nodes are updated; with four to
            // seven only the four edge-middle nodes are; with fewer it returns false and changes
            // nothing.
            if (gc.Count >= 8)
            {
                updateRectanleNodes(EnumGeometry.NodeDirection.TOP_LEFT);
                updateRectanleNodes(EnumGeometry.NodeDirection.TOP_RIGHT);
                updateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_LEFT);
                updateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_RIGHT);
                updateRectanleNodes(EnumGeometry.NodeDirection.TOP_MIDDLE_X);
                updateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_MIDDLE_X);
                updateRectanleNodes(EnumGeometry.NodeDirection.LEFT_MIDDLE_Y);
                updateRectanleNodes(EnumGeometry.NodeDirection.RIGHT_MIDDLE_Y);
                return true;
            }
            else if (gc.Count >= 4)
            {
                updateRectanleNodes(EnumGeometry.NodeDirection.TOP_MIDDLE_X);
                updateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_MIDDLE_X);
                updateRectanleNodes(EnumGeometry.NodeDirection.LEFT_MIDDLE_Y);
                updateRectanleNodes(EnumGeometry.NodeDirection.RIGHT_MIDDLE_Y);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Places the node squares around the target geometry's box; node size follows the same
        /// capped 3 × move_ratio rule as UpdateResizeGeometryDrawing.
        /// </summary>
        public bool GenerateResizeGeometryDrawing(Geometry geometry, double move_ratio)
        {
            GeometryCollection gc = _geometry_group.Children;

            Action<EnumGeometry.NodeDirection, Point> generateRectanleNodes = (EnumGeometry.NodeDirection node, Point point) =>
            {
                double temp_resize_size = (3 * move_ratio);
                if (temp_resize_size > MAX_FINDRANGE_PIXEL)
                {
                    temp_resize_size = MAX_FINDRANGE_PIXEL;
                }

                var temp_rect = gc[(int)node] as RectangleGeometry;

                // A node takes the target's transform only when it is a RotateTransform or
                // TransformGroup, so the handles turn with a rotated shape; otherwise the node
                // keeps the transform it had.
                if (geometry.Transform is RotateTransform)
                {
                    temp_rect.Transform = geometry.Transform;
                }

                else if (geometry.Transform is TransformGroup)
                {
                    temp_rect.Transform = geometry.Transform;
                }

                temp_rect.Rect = new Rect(point.X - temp_resize_size, point.Y - temp_resize_size, temp_resize_size * 2.0, temp_resize_size * 2.0);
            };

            // The fallback box is the target's Bounds; the cases below use the shape's own box
            // instead.
            Rect rect = new Rect(geometry.Bounds.X, geometry.Bounds.Y, geometry.Bounds.Width, geometry.Bounds.Height);

            // For a rectangle, the untransformed Rect is used, so the transform copied above
            // rotates the nodes the same way as the shape.
            if (geometry is RectangleGeometry)
            {
                rect = (geometry as RectangleGeometry).Rect;
            }
            else if (geometry is EllipseGeometry)
            {
                // For an ellipse, the box spans the centre plus or minus each radius, e.g. centre
                // (50,40) with radii 20 and 10 gives (30,30) to (70,50).
                EllipseGeometry eg = geometry as EllipseGeometry;
                Point center = eg.Center;
                rect = new Rect(center.X - eg.RadiusX, eg.Center.Y - eg.RadiusY, eg.RadiusX * 2.0, eg.RadiusY * 2.0);
            }
            else if (geometry is PathGeometry)
            {
                PathGeometry pg = geometry as PathGeometry;

                if (pg.Figures.Count > 0)
                {
                    PathFigure path_figure = pg.Figures[0];

                    // Only a path whose first segment is a PolyLineSegment gets its own box; any
                    // other path keeps the Bounds fallback.
                    if (path_figure.Segments.First() is PolyLineSegment)
                    {
                        PolyLineSegment pg_line_segs = path_figure.Segments.First() as PolyLineSegment;

                        // Left-Top point
                        Point start_pt = pg_line_segs.Points[0];

                        // Width comes from the x gap between polyline points 0 and 2, and height
                        // from the y gap between the start point and point 1.
                        double width_diff = Math.Abs(start_pt.X - pg_line_segs.Points[2].X);
                        double height_diff = Math.Abs(path_figure.StartPoint.Y - pg_line_segs.Points[1].Y);

                        // Example: start (50,0) with points (100,50), (50,100), (0,50) gives width
                        // 100 and height 100, so the box is x = 50 − 50 = 0 and y = 50 − 50 = 0,
                        // size 100×100.
                        rect = new Rect(path_figure.StartPoint.X - (width_diff * .5), pg_line_segs.Points.First().Y - (height_diff * .5), width_diff, height_diff);
                    }
                }
            }

            // Corners use the box corners directly; the middle nodes sit at the midpoints of each
            // edge.
            if (gc.Count >= 8)
            {
                generateRectanleNodes(EnumGeometry.NodeDirection.TOP_LEFT, rect.TopLeft);
                generateRectanleNodes(EnumGeometry.NodeDirection.TOP_RIGHT, rect.TopRight);
                generateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_LEFT, rect.BottomLeft);
                generateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_RIGHT, rect.BottomRight);
                generateRectanleNodes(EnumGeometry.NodeDirection.TOP_MIDDLE_X, new Point((rect.TopLeft.X + rect.TopRight.X) / 2, rect.TopRight.Y));
                generateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_MIDDLE_X, new Point((rect.BottomLeft.X + rect.BottomRight.X) / 2, rect.BottomRight.Y));
                generateRectanleNodes(EnumGeometry.NodeDirection.LEFT_MIDDLE_Y, new Point((rect.TopLeft.X), (rect.TopLeft.Y + rect.BottomLeft.Y) / 2));
                generateRectanleNodes(EnumGeometry.NodeDirection.RIGHT_MIDDLE_Y, new Point((rect.TopRight.X), (rect.TopRight.Y + rect.BottomRight.Y) / 2));
                return true;
            }
            else if (gc.Count >= 4)
            {
                generateRectanleNodes(EnumGeometry.NodeDirection.TOP_MIDDLE_X, new Point((rect.TopLeft.X + rect.TopRight.X) / 2, rect.TopRight.Y));
                generateRectanleNodes(EnumGeometry.NodeDirection.BOTTOM_MIDDLE_X, new Point((rect.BottomLeft.X + rect.BottomRight.X) / 2, rect.BottomRight.Y));
                generateRectanleNodes(EnumGeometry.NodeDirection.LEFT_MIDDLE_Y, new Point((rect.TopLeft.X), (rect.TopLeft.Y + rect.BottomLeft.Y) / 2));
                generateRectanleNodes(EnumGeometry.NodeDirection.RIGHT_MIDDLE_Y, new Point((rect.TopRight.X), (rect.TopRight.Y + rect.BottomRight.Y) / 2));
                return true;
            }
            return false;
        }

        public void ResetGeometryOffset()
        {
            _mx = 0;
            _my = 0;
        }

        /// <summary>
        /// Reduces a brush to one colour: a solid brush gives its colour, a gradient with more than
        /// one stop gives its first stop's colour, and anything else, including null or a one-stop
        /// gradient, gives Transparent.
        /// </summary>
        public static Color GetSingleColorFromBrush(Brush brush)
        {
            // Declare Transparent Color
            Color cr = Colors.Transparent;
            
            // Check if brush is a SolidColorBrush
            if ( brush is SolidColorBrush ) {
                // cast to SolidColorBrush
                SolidColorBrush solidColorBrush = brush as SolidColorBrush;
                // if casting worked and solidColorBrush is not null
                if ( solidColorBrush != null ) {
                    // return its color
                    cr = solidColorBrush.Color;
                }
            }

            // See if brush is a GradientBrush
            else if ( brush is GradientBrush  ) {
                // cast to GradientBrush
                GradientBrush gradientBrush = brush as GradientBrush; 
                // if casting worked and gradientBrush is not null
                if ( gradientBrush != null ) {
                    // get the current gradient stops
                    GradientStopCollection gradientStops = gradientBrush.GradientStops;
                    // get the number of stops
                    if ( gradientStops.Count > 1 ) {
                        // set return color to the first stop color
                        cr = gradientStops[0].Color;                                
                    }
                }
            }
            return cr;
        }

        // Geometry Conversion string
        private string ConvertDashStyleToString(DashStyle style)
        {
            // Styles are matched by reference to the shared DashStyles values, so a DashStyle
            // built separately with the same dashes maps to "0".
            if (style == DashStyles.Dash)
            {
                return "1";
            }
            else if (style == DashStyles.DashDot)
            {
                return "2";
            }
            else if (style == DashStyles.DashDotDot)
            {
                return "3";
            }
            else if (style == DashStyles.Dot)
            {
                return "4";
            }
            else if (style == DashStyles.Solid)
            {
                return "5";
            }
            return "0";
        }

        private string ConvertPenToString(Pen pen)
        {
            string pen_color, pen_thickness, pen_dashstyle;
            pen_color = GetSingleColorFromBrush(pen.Brush).ToString();
            // The thickness is cast to int before the multiply by 10, so 2.5 gives "20".
            pen_thickness = ((int)pen.Thickness * 10).ToString();
            pen_dashstyle = ConvertDashStyleToString(pen.DashStyle);
            // For example, a solid black 2-unit pen gives "#FF000000_20_5".
            return pen_color + "_" + pen_thickness + "_" + pen_dashstyle;
        }

        /// <summary>
        /// The parts are joined with "_": key, fill colour, pen string and animation flag, e.g.
        /// "A_#80FF0000_#FF000000_20_5_0". The string is built from the constructor's _pen and
        /// _brush, not from whatever pen or brush is on the drawing now.
        /// </summary>
        public string GenerateCompactKeyString()
        {
            // pen_color + "_" + pen_thickness + "_" + pen_dash
            String pen_string = ConvertPenToString(_pen);
            // brush
            String brush_string = _brush.ToString();
            // Animation flag
            String anitmation_flag = (_has_animation) ? "1" : "0";
            // All togher, String
            return _key + "_" + brush_string + "_" + pen_string + "_" + anitmation_flag;
        }

        public void SetMoveSafeLock(bool is_locked)
        {
            // A direction of None or ResizeOnly always forces the lock on; otherwise the caller's
            // value is used. The check reads the current _move_direction, so it reflects a change
            // made by SetMoveDirection.
            _is_move_locked = (IsMoveDefaultLocked()) ? true : is_locked;
        }

        public void SetNodeTabIndex(List<int> node_indexer)
        {
            // Keeps the caller's list object itself, so later changes the caller makes to that
            // list show through GetNodeTabIndex.
            _node_indexer = node_indexer;
        }

        public List<int> GetNodeTabIndex()
        {
            return _node_indexer;
        }
    }

    /// <summary>
    /// One hit found by GetGeometriesByPoint: the node name given by the caller, the centre of the
    /// child's bounds and its index in the group.
    /// </summary>
    public struct GeometryGroupProperties
    {
        public string m_node_name;
        public Point m_node_center_point;
        public int m_geometry_index;

        public GeometryGroupProperties(string node_name, Point node_center_point, int geometry_index)
        {
            m_node_name = node_name;
            m_node_center_point = node_center_point;
            m_geometry_index = geometry_index;
        }
    }

    /// <summary>
    /// Holds size and offset entries for X and Y as four ScriptRootProperty fields.
    /// </summary>
    public class ScriptGroupProperty
    {
        public ScriptRootProperty m_size_x;
        public ScriptRootProperty m_size_y;
        public ScriptRootProperty m_offset_x;
        public ScriptRootProperty m_offset_y;
    }
}
