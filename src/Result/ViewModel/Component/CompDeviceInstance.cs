/*
 * Represents one inspected device as a tree of ResultInstance nodes. It passes a point test down
 * that tree and returns the hits ordered by the distance from the point to each hit's center.
 * CompensateBoudary prepares rotated box bounds on the graphics beforehand; without it, boxes are
 * tested against their raw corners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace RalbeRex.Result.ViewModel.Component
{
    public class CompDeviceInstance
    {
        public string m_ref_des;
        public string m_device_type;
        public int m_error_code;
        public bool m_is_u_type;
        public List<ResultInstance> m_result_instances;

        public CompDeviceInstance()
        {
            m_result_instances = new List<ResultInstance>();
        }

        /// <summary>
        /// Top-level nodes receive a null parent, which later appears in each hit's ancestor chain.
        /// matched_list is then replaced by a new, sorted list, and entries that were already in it
        /// are sorted together with the new hits.
        /// </summary>
        public void RecursiveMatchResultByPoint(Point point, ref List<MatchResult> matched_list)
        {
            if (m_result_instances.Count > 0)
            {
                foreach (var result in m_result_instances)
                {
                    result.RecursiveMatchResultByPoint(null, point, ref matched_list);
                }

                matched_list = SortShortestDistanceByPoints(point, matched_list);
            }
        }

        public void CompensateBoudary()
        {
            if (m_result_instances.Count > 0)
            {
                foreach (var result in m_result_instances)
                {
                    result.CompensateBoundary();
                }
            }
        }

        //Algorithm Result: sort for the result for the shortest distance with the center
        public List<MatchResult> SortShortestDistanceByPoints(Point position, List<MatchResult> matched_list)
        {
            if (matched_list == null || matched_list.Count <= 1)
            {
                return matched_list;
            }

            var list = new List<MatchResult>();

            var calculated_list = new Dictionary<MatchResult, double>();

            for (var j = 0; j < matched_list.Count(); j++)
            {
                calculated_list.Add(matched_list[j],
                    Math.Sqrt(Math.Pow(position.X - matched_list[j].center_point.X, 2) +
                              Math.Pow(position.Y - matched_list[j].center_point.Y, 2)));
            }

            foreach (var entry in calculated_list.OrderBy(key => key.Value))
            {
                list.Add(entry.Key);
            }

            return list;
        }

    }
}
