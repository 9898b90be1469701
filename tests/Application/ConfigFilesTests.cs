using System.IO;
using System.Xml.Serialization;
using RalbeRex.Library;
using RalbeRex.Machine;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class ConfigFilesTests
    {
        static T RoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void OldLibraryConfigIsMigratedAndSurvivesTheRewrite()
        {
            // libraryConfig.xml of an older version: only the seed library is listed.
            const string old = @"<?xml version=""1.0""?><LibraryConfig><SeedLibraryPaths><string>C:\seed</string></SeedLibraryPaths></LibraryConfig>";
            var config = (LibraryConfig)new XmlSerializer(typeof(LibraryConfig)).Deserialize(new StringReader(old));
            config.Migrade();
            config.AddEplxGoldenLibraryPath();
            config.AddEplxGoldenLibraryPath();

            var reread = RoundTrip(config);
            Assert.Equal(new[] { @"C:\seed" }, reread.SeedLibraryPaths);
            Assert.Equal(@"C:\drarotix\jetpower\library\categoryA", Assert.Single(reread.GoldenLibraryPathsV2).LibraryFolder);
            Assert.Equal(@"C:\drarotix\jetpower\library\MPN", Assert.Single(reread.GoldenLibraryEplxPaths).LibraryFolder);
            Assert.Equal(@"c:\drarotix\data\OCV\Models", Assert.Single(reread.V510Paths).OcvModelFolder);
        }

        [Fact]
        public void HardwareLanesKeepTheirPositions()
        {
            var hardware = new HardwareConfig();
            var lane = new MachineLane(1);
            lane.left_stopper.X = 500000;
            lane.left_stopper.Y = -1200;
            hardware.hardware_config.Add(lane);

            var reread = RoundTrip(hardware);
            Assert.True(reread.IsLaneExists(1));
            Assert.False(reread.IsLaneExists(2));
            Assert.Equal(-1200, reread.hardware_config[0].left_stopper.Y);
        }
    }
}
