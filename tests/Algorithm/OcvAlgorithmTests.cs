/*
 * Builds OCV algorithms by feeding text lines through the algorithm deserializer. It then checks
 * that the identity comparison can ignore the model name without changing the object it compares
 * against.
 */
using System.Collections.Generic;
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.Data;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class OcvAlgorithmTests
    {
        /// <summary>
        /// Runs every line through one deserializer that shares the four ref collections, then
        /// commits end of file before returning the map; the algorithm and other lists are dropped.
        /// </summary>
        static AlgoMapTable Load(params string[] lines)
        {
            var algos = new List<RalbeRex.Algorithm.Algorithm>();
            var other = new List<XmlGeneral>();
            var map = new AlgoMapTable();
            var conflicts = new AlgoConflictManager();
            var reader = new AlgorithmDeserializer(ref algos, ref other, ref map, ref conflicts);
            foreach (string line in lines) reader.Deserialize(line);
            reader.CommitEndOfFile();
            return map;
        }

        /// <summary>
        /// Every name in the four-line record is the same, so two calls differ only in name and
        /// threshold; the result is looked up by that name in the OCV device map.
        /// </summary>
        static OcvAlgorithm Ocv(string name, string threshold)
        {
            return Load("DEVICE " + name,
                "<Algorithm[" + name + "]> <Type[ocv]> <Family[9]> <Parent[]>",
                "<Parameter[Threshold]> <Value[" + threshold + "]>",
                "<OCV[" + name + "]> <Model[" + name + "]> <Designator[PN1]> <Type[1]>").OcvAlgoDeviceMap[name];
        }

        [Fact]
        public void IsIdentical_IgnoresTheModelNameOnlyWhenAskedAndRestoresIt()
        {
            var a = Ocv("ocv-a", "50");
            var b = Ocv("ocv-b", "50");

            Assert.False(a.IsIdentical(b));
            Assert.True(a.IsIdentical(b, true));
            // Ignoring the name must leave b's model name, and the model of its first OCV entry,
            // as they were.
            Assert.Equal("ocv-b", b.OcvModelName);
            Assert.Equal("ocv-b", b.OcvXml[0].Model);
            // A different threshold still fails, even with the model name ignored.
            Assert.False(a.IsIdentical(Ocv("ocv-c", "60"), true));
        }
    }
}
