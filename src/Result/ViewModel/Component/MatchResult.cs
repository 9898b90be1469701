/*
 * Describes one hit from a point test against result graphics. It holds the graphic that contained
 * the point, the node that owns that graphic, the chain of ancestor nodes, and the center used to
 * rank hits by distance.
 */
using System.Windows;

namespace RalbeRex.Result.ViewModel.Component
{
    public class MatchResult
    {
        //Result hierarchy. Name of resultinstances
        //Level 1 ResultInstance parent;
        //Level 2 ResultInstance rinstance;
        //Level 3 RGraphic ginstance;

        public System.Collections.Generic.List<ResultInstance> rparent { get; set; }
        public ResultInstance rinstance { get; set; }
        public RGraphic ginstance { get; set; }
        public Point center_point { get; set; }

        /// <summary>
        /// Every member starts non-null, and rparent starts empty so the matching code can append
        /// ancestors directly.
        /// </summary>
        public MatchResult()
        {
            this.rparent = new System.Collections.Generic.List<ResultInstance>();
            this.rinstance = new ResultInstance();
            this.ginstance = new RGraphic();
            this.center_point = new Point();
        }

        /// <summary>
        /// Returns localized names: the node's name, then its algorithm family, then each
        /// ancestor's family in rparent order, which runs from the nearest ancestor outward. Null
        /// ancestors, such as the parent recorded for top-level nodes, are skipped.
        /// </summary>
        public System.Collections.Generic.List<string> GetAlgorithmNodes()
        {
            var list = new System.Collections.Generic.List<string>();
            list.Add(Resources.ResourceManager.GetResouceNameByKey(rinstance.m_name, false));
            list.Add(Resources.ResourceManager.GetResouceNameByKey(rinstance.m_algorithm_family, false));

            if (rparent != null)
            {
                foreach (var result in rparent)
                {
                    if (result != null)
                    {
                        list.Add(Resources.ResourceManager.GetResouceNameByKey(result.m_algorithm_family, false));
                    }
                }
            }
            return list;
        }
    }
}
