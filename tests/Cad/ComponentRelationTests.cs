/*
 * Checks the averages a component relation takes over paired component lists with their distances.
 * Any pair at distance 0 marks the combination invalid until Reset clears it.
 */
using System.Collections.Generic;
using RalbeRex.Plx;
using RalbeRex.Program;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    public class ComponentRelationTests
    {
        private static PlxComponentViewModel At(int x, int y)
        {
            return PlxComponentTests.Comp(1, "R" + x + "_" + y, "PN", "S", "r", 0, x, y);
        }

        [Fact]
        public void PairStatisticsAverageTheDistances_APairOnOneSpotIsInvalid()
        {
            var relation = new ComponentRelation(
                new List<PlxComponentViewModel> { At(0, 0), At(10, 0), At(20, 0) },
                new List<PlxComponentViewModel> { At(1, 0), At(14, 0), At(26, 0) },
                new List<double> { 1, 4, 6 });

            // The diff average is taken over changes between consecutive distances, |4-1| and
            // |6-4|, giving 2.5; the pair average is (1+4+6)/3.
            Assert.Equal(2.5, relation.AverageDiffDistance);
            Assert.Equal(11 / 3.0, relation.AverageCompABDistance, 10);
            Assert.False(relation.GetIsInvalidCombination());

            var onOneSpot = new ComponentRelation(
                new List<PlxComponentViewModel> { At(0, 0), At(10, 0) },
                new List<PlxComponentViewModel> { At(0, 0), At(14, 0) },
                new List<double> { 0, 4 });
            // The first pair sits on one spot with distance 0, so the relation is invalid; the
            // single step from 0 to 4 gives a diff average of 4.
            Assert.True(onOneSpot.GetIsInvalidCombination());
            Assert.Equal(4, onOneSpot.AverageDiffDistance);

            var lastOnOneSpot = new ComponentRelation(
                new List<PlxComponentViewModel> { At(0, 0), At(10, 0), At(20, 0) },
                new List<PlxComponentViewModel> { At(1, 0), At(14, 0), At(20, 0) },
                new List<double> { 1, 4, 0 });
            // A zero distance in the last pair also makes the relation invalid.
            Assert.True(lastOnOneSpot.GetIsInvalidCombination());

            onOneSpot.Reset();
            Assert.False(onOneSpot.GetIsInvalidCombination());
            // After Reset the relation is no longer invalid and reports that it is not set.
            Assert.False(onOneSpot.IsNotNull());
        }
    }
}
