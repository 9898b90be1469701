using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RalbeRex.JsonManager;
using RalbeRex.Result.ViewModel.Component;
using Xunit;

namespace RalbeRex.Tests.Result
{
    // ResourceManager's lookups go through static fields.
    [Collection("ResourceManager")]
    public class CompDeviceInstanceTests
    {
        // The engine's editor result of one component, as AlgorithmResultViewModel reads it: a body
        // box holding a lead box, which holds a joint ellipse (type 8), which holds a pad box.
        const string EngineJson = @"[{""m_ref_des"":""U1"",""m_device_type"":""u"",""m_error_code"":0,""m_is_u_type"":true,
            ""m_result_instances"":[{""m_algorithm_family"":""BodyFamily"",""m_name"":""body"",
              ""m_graphics"":[{""m_graphic_type"":2,""m_point_vector"":[{""x"":0,""y"":0},{""x"":100,""y"":50}]}],
              ""m_result_instances"":[{""m_algorithm_family"":""LeadFamily"",""m_name"":""lead1"",
                ""m_graphics"":[{""m_graphic_type"":2,""m_point_vector"":[{""x"":10,""y"":10},{""x"":20,""y"":20}]}],
                ""m_result_instances"":[{""m_algorithm_family"":""JointFamily"",""m_name"":""joint1"",
                  ""m_graphics"":[{""m_graphic_type"":8,""m_point_vector"":[{""x"":16,""y"":16},{""x"":3,""y"":3}]}],
                  ""m_result_instances"":[{""m_algorithm_family"":""PadFamily"",""m_name"":""pad1"",
                    ""m_graphics"":[{""m_graphic_type"":2,""m_point_vector"":[{""x"":14,""y"":14},{""x"":17,""y"":17}]}]}]}]}]}]}]";

        static List<MatchResult> Click(double x, double y)
        {
            CompDeviceInstance result = JsonSerializer<List<CompDeviceInstance>>.DeserializeObject(EngineJson).Last();
            result.CompensateBoudary();
            var matches = new List<MatchResult>();
            result.RecursiveMatchResultByPoint(new Point(x, y), ref matches);
            return matches;
        }

        [Fact]
        public void ClickHitsEveryGraphicUnderIt_NearestCentreFirst()
        {
            var matches = Click(15, 15);

            Assert.Equal(new[] { "lead1", "pad1", "joint1", "body" }, matches.Select(m => m.rinstance.m_name));
            // a hit four levels deep keeps all its ancestors
            Assert.Equal(new[] { "pad1", "PadFamily", "JointFamily", "LeadFamily", "BodyFamily" }, matches[1].GetAlgorithmNodes());
            Assert.Single(Click(90, 40));
        }

        [Fact]
        public void SkewedBoxIsHitTestedRotated()
        {
            // A 40 x 4 bar along x, skewed 90 degrees about its centre (20, 2): it now stands along y.
            var bar = new RGraphic
            {
                m_graphic_type = RGraphic.RGraphicType.GDISPLAY_BOX,
                m_skew_location = new RPoint { x = 20, y = 2 },
                m_skew_degree = 90,
                m_point_vector = new List<RPoint> { new RPoint { x = 0, y = 0 }, new RPoint { x = 40, y = 4 } },
            };
            bar.CompensateBoundary();
            var node = new ResultInstance();
            var hits = new List<MatchResult>();
            bar.GetMatchResultByPoint(new Point(20, 15), null, node, ref hits);
            bar.GetMatchResultByPoint(new Point(35, 2), null, node, ref hits);
            Assert.Equal(new Point(20, 2), Assert.Single(hits).center_point);
        }
    }
}
