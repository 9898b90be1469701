using System.Collections.Generic;
using RalbeRex.Plx;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// The PLX components of one part number (or shape) and the algorithm linked to them (null
    /// while unlinked).
    /// </summary>
    public class ComponentsAlgoPair
    {
        public List<PlxComponentViewModel> Components { get; private set; }
        public Algorithm Algo { get; set; }

        public ComponentsAlgoPair(List<PlxComponentViewModel> components, Algorithm algo)
        {
            Components = components;
            Algo = algo;
        }
    }
}
