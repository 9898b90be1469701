/*
 * Holds parallel lists of paired A and B components with their distances, and works out two
 * averages and a flag for pairs that sit at the same X and Y. The list-taking constructor does all
 * of this computing once, so later edits to the lists do not update the averages or the flag.
 * Reset clears the lists, the difference average and the flag, but only when both component lists
 * are non-empty, and it leaves AverageCompABDistance as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalbeRex.Program
{
    public class ComponentRelation
    {
        public List<RalbeRex.Plx.PlxComponentViewModel> ComponentA { get; set; }

        public List<RalbeRex.Plx.PlxComponentViewModel> ComponentB { get; set; }

        public List<double> Distance { get; set; }

        private Double averageDiffDistance;

        private bool isInvalidCombination;

        public double AverageDiffDistance
        {
            get
            {
                return this.averageDiffDistance;
            }
        }

        /// <summary>
        /// Stays -1 for instances built by the parameterless constructor; only the list-taking
        /// constructor gives it a real value.
        /// </summary>
        private double averageCompABDistance = -1;

        public double AverageCompABDistance
        {
            get
            {
                return this.averageCompABDistance;
            }
        }

        public ComponentRelation()
        {
            this.ComponentA = new List<RalbeRex.Plx.PlxComponentViewModel>();
            this.ComponentB = new List<RalbeRex.Plx.PlxComponentViewModel>();
            this.Distance = new List<double>();
            this.averageDiffDistance = 0;
            this.averageCompABDistance = -1;
            this.isInvalidCombination = false;
        }

        /// <summary>
        /// All three lists are expected to run in parallel; ComponentA and ComponentB need at least
        /// distances.Count entries.
        /// </summary>
        public ComponentRelation(List<RalbeRex.Plx.PlxComponentViewModel> componentAs, List<RalbeRex.Plx.PlxComponentViewModel> componentBs, List<double> distances)
        {
            // These are the caller's own list objects, so Reset also clears the caller's lists,
            // and later caller edits show through these properties.
            this.ComponentA = componentAs;
            this.ComponentB = componentBs;
            this.Distance = distances;

            Double diffDistance = 0;
            Double totalDiffDistance = 0;
            // Checks every A/B pair for identical position and sums the differences of adjacent
            // distances.
            for (int i = 0; i < distances.Count; i++)
            {
                var xIsEqual = this.ComponentA[i].X == this.ComponentB[i].X;
                var yIsEqual = this.ComponentA[i].Y == this.ComponentB[i].Y;
                var respective = xIsEqual == true && yIsEqual == true;

                // With |= the flag stays set once any pair has matched, even if later pairs
                // differ.
                this.isInvalidCombination |= respective;

                // Stops before distances[i + 1] would run past the end, after the last pair has
                // still been checked for equal position; for distances {2, 5, 4} the differences
                // are 3 and 1, a total of 4.
                if (i == distances.Count - 1) break;
                diffDistance = Math.Abs(distances[i] - distances[i + 1]);
                totalDiffDistance += diffDistance;
            }

            // With a single distance there are no adjacent differences, so the average stays 0
            // instead of dividing by zero; for the example above it is 4 / 2 = 2.
            if (distances.Count - 1 > 0)
            {
                this.averageDiffDistance = totalDiffDistance / ((double)distances.Count - 1);
            }

            // Needs at least one distance, because Enumerable.Average throws
            // InvalidOperationException on an empty list.
            this.averageCompABDistance = distances.Average();
        }

        public void Reset()
        {
            if (this.IsNotNull())
            {
                this.ComponentA.Clear();
                this.ComponentB.Clear();
                this.Distance.Clear();
                this.averageDiffDistance = 0;
                this.isInvalidCombination = false;
            }
        }

        /// <summary>
        /// True only when both component lists exist and hold entries; Distance is not checked.
        /// </summary>
        public bool IsNotNull()
        {
            return this.ComponentA != null && this.ComponentB != null &&
                   this.ComponentA.Count() != 0 && this.ComponentB.Count() != 0 ? true : false;
        }

        public bool GetIsInvalidCombination()
        {
            return this.isInvalidCombination;
        }
    }
}
