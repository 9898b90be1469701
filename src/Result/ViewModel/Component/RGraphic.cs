/*
 * Holds one drawn element of an inspection result as a list of points whose meaning depends on the
 * graphic type, and tests whether a given point falls inside it. Points are read in pairs: for
 * boxes as opposite corners, and for ellipses with the first point as the center.
 * CompensateBoundary can first build a rotated bounding box around the skew location, and
 * GetMatchResultByPoint then tests that box instead of the raw corners. Each hit becomes a
 * MatchResult linking this graphic, its owning ResultInstance and that node's parent.
 */
using System.Collections.Generic;
using System.Windows;
using RalbeRex.Core;
using RalbeRex.Utilities;

namespace RalbeRex.Result.ViewModel.Component
{
    public class RPoint
    {
        public double x;
        public double y;

        public RPoint()
        {
        }
    }

    public class RGraphic
    {
        /// <summary>
        /// Only GDISPLAY_BOX and GDISPLAY_ELLIPSE are handled by the methods below; graphics of any
        /// other type never produce a match.
        /// </summary>
        public enum RGraphicType
        {
            GDISPLAY_VERTICES = 0,
            GDISPLAY_ARROW,
            GDISPLAY_BOX,
            GDISPLAY_BLOB,
            GDISPLAY_LINE,
            GDISPLAY_STRING,
            GDISPLAY_IMAGE,
            GDISPLAY_DOTTEDLINE,
            GDISPLAY_ELLIPSE
        }

        /// <summary>
        /// Null until CompensateBoundary builds it; once set, box hit tests use it and its center
        /// instead of the corner pairs.
        /// </summary>
        private TranformedBoundingBox _skew_bounding_box;

        public RGraphic.RGraphicType m_graphic_type { get; set; }
        public int m_error_code { get; set; }
        public RPoint m_skew_location { get; set; }
        public float m_skew_degree { get; set; }
        public string m_result { get; set; }
        public string m_color { get; set; }
        public string m_name { get; set; }
        public string m_desc { get; set; }
        public List<RPoint> m_point_vector { get; set; }

        public RGraphic()
        {
            m_skew_location = new RPoint();
            m_point_vector = new List<RPoint>();
            _skew_bounding_box = null;
        }

        /// <summary>
        /// Each corner pair becomes a rectangle rotated by m_skew_degree about the skew location.
        /// For example, corners (10, 20) and (30, 60) give a rectangle at (10, 20) of size 20 by
        /// 40. Each pair overwrites the box, so only the last complete pair is kept.
        /// </summary>
        public void CompensateBoundary()
        {
            var count = m_point_vector.Count;

            switch (m_graphic_type)
            {
                case RGraphicType.GDISPLAY_BOX:

                    for (var i = 0; i < count; i += 2)
                    {
                        // Skipped when either skew coordinate is zero, so such boxes keep being
                        // tested against their raw corners; an odd trailing point is ignored.
                        if (i + 1 < count && m_skew_location.x != 0 && m_skew_location.y != 0)
                        {
                            var _rect = new Rect(m_point_vector[i].x, m_point_vector[i].y, m_point_vector[i + 1].x - m_point_vector[i].x, m_point_vector[i + 1].y - m_point_vector[i].y);
                            var _center = new Point(m_skew_location.x, m_skew_location.y);
                            _skew_bounding_box = new TranformedBoundingBox(_rect, _center, m_skew_degree);
                        }
                    }
                    break;


                default:
                    break;

            }
        }

        /// <summary>
        /// Appends one MatchResult per containing pair to new_match and leaves entries that are
        /// already there untouched. parent becomes the first entry of the hit's ancestor chain, and
        /// node becomes its owner.
        /// </summary>
        public void GetMatchResultByPoint(Point point, ResultInstance parent, ResultInstance node, ref List<MatchResult> new_match)
        {
            var count = m_point_vector.Count;
            switch (m_graphic_type)
            {
                case RGraphicType.GDISPLAY_BOX:

                    for (var i = 0; i < count; i += 2)
                    {
                        if (i + 1 < count)
                        {
                            // While the rotated box exists, every pair is tested against that box
                            // rather than against its own corners.
                            if (_skew_bounding_box != null)
                            {
                                if (GeneralUtilities.IsPointInRect(point, _skew_bounding_box))
                                {
                                    var _match_result = new MatchResult();
                                    _match_result.rparent.Add(parent);
                                    _match_result.rinstance = node;
                                    _match_result.ginstance = this;
                                    _match_result.center_point = _skew_bounding_box.CenterPoint;
                                    new_match.Add(_match_result);
                                }
                            }
                            else
                            {
                                if (GeneralUtilities.IsPointInRect(point, m_point_vector[i].x, m_point_vector[i + 1].x, m_point_vector[i].y, m_point_vector[i + 1].y))
                                {
                                    var _match_result = new MatchResult();
                                    _match_result.rparent.Add(parent);
                                    _match_result.rinstance = node;
                                    _match_result.ginstance = this;
                                    // Without rotation the center is the midpoint of the pair:
                                    // (10, 20) and (30, 60) give (20, 40).
                                    _match_result.center_point = new Point((m_point_vector[i].x + m_point_vector[i + 1].x) / 2, (m_point_vector[i].y + m_point_vector[i + 1].y) / 2);
                                    new_match.Add(_match_result);
                                }
                            }
                        }
                    }
                    break;

                case RGraphicType.GDISPLAY_ELLIPSE:

                    for (var i = 0; i < count; i += 2)
                    {
                        if (i + 1 < count)
                        {
                            // The pair is passed to GeneralUtilities.IsPointInEllipse, and the
                            // first point of the pair is recorded as the hit's center.
                            if (GeneralUtilities.IsPointInEllipse(point, m_point_vector[i].x, m_point_vector[i].y,
                                m_point_vector[i + 1].x, m_point_vector[i + 1].y))
                            {
                                var _match_result = new MatchResult();
                                _match_result.rparent.Add(parent);
                                _match_result.rinstance = node;
                                _match_result.ginstance = this;
                                _match_result.center_point = new Point(m_point_vector[i].x, m_point_vector[i].y);
                                new_match.Add(_match_result);
                            }
                        }
                    }
                    break;

                default:
                    break;

            }
        }


    }
}
