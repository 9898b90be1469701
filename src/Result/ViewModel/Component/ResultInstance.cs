/*
 * Represents one node of an algorithm result tree: its own graphics plus nested child nodes.
 * CompensateBoundary walks the tree depth-first and prepares each graphic's rotated box. The
 * recursive point match collects every hit into one shared list and builds each hit's ancestor
 * chain as the recursion unwinds.
 */
using System.Collections.Generic;
using System.Windows;

namespace RalbeRex.Result.ViewModel.Component
{
    public class ResultInstance
    {
        public string m_algorithm_family;
        public string m_name { get; set; }
        public List<RGraphic> m_graphics { get; set; }
        public List<ResultInstance> m_result_instances { get; set; }

        public ResultInstance()
        {
            m_graphics = new List<RGraphic>();
            m_result_instances = new List<ResultInstance>();
        }

        /// <summary>
        /// Visits this node's graphics before its children, so every graphic in the subtree is
        /// prepared in one call.
        /// </summary>
        public void CompensateBoundary()
        {
            if (m_graphics.Count > 0)
            {
                foreach (var result in m_graphics)
                {
                    result.CompensateBoundary();
                }
            }
            if (m_result_instances.Count > 0)
            {
                foreach (var result in m_result_instances)
                {
                    result.CompensateBoundary();
                }
            }
        }

        /// <summary>
        /// Appends this node's hits to final_match_result and returns them, with the nested hits,
        /// so the caller can add its own parent to their ancestor chains.
        /// </summary>
        public List<MatchResult> RecursiveMatchResultByPoint(ResultInstance parent, Point point, ref List<MatchResult> final_match_result)
        {
            // Holds this node's own hits first; nested hits are appended after the children are
            // searched.
            var list = new List<MatchResult>();

            if (m_graphics.Count > 0)
            {
                foreach (var graphic in m_graphics)
                {
                    graphic.GetMatchResultByPoint(point, parent, this, ref list);
                }
                if (list.Count > 0)
                {
                    // Only this node's own hits go into the shared list here, because deeper calls
                    // add their own hits themselves, so no hit is added twice.
                    final_match_result.AddRange(list);
                }
            }
            if (m_result_instances.Count > 0)
            {
                foreach (var result in m_result_instances)
                {
                    // Passes this node as the parent, so the child's graphics record it as their
                    // nearest ancestor.
                    var structure_list = result.RecursiveMatchResultByPoint(this, point, ref final_match_result);
                    foreach (var matchresult in structure_list)
                    {
                        // Adds one more ancestor per level on the way up. With the device calling
                        // A with a null parent, and A calling B, a hit in B ends with rparent [A,
                        // null], and a hit in A ends with [null].
                        matchresult.rparent.Add(parent);
                    }
                    list.AddRange(structure_list);
                }
            }

            return list;
        }

    }
}
