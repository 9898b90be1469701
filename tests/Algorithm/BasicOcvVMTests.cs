/*
 * Tests BasicOcvVM's two load paths. LoadOCVModel reads settings from a library entry's JSON and
 * the trained region from a per-component .ocv3lt file. OCVParser reads the older tagged .infoocv
 * text. The constructor writes U1.ocv3lt into a fresh temporary directory, so both tests share one
 * layout.
 */
using System;
using System.IO;
using System.Windows;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.GeneralViewModel;
using RalbeRex.Application.Enum;
using RalbeRex.Library;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class BasicOcvVMTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ocvvm-" + Guid.NewGuid().ToString("N"));

        public BasicOcvVMTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "U1.ocv3lt"),
                "iwidth 1000\niheight 500\niorientation 180\nlarea 0 0 1000 500\nroi 1\nx 100\ny 50\nwidth 200\nheight 100\n");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void LoadOCVModel_FromLibraryEntry_ReadsSettingsAndTurnsTheTrainedRegion()
        {
            var entry = new LibraryViewModel
            {
                part_number = "PN1",
                assign_type = LibraryAssignmentType.PARTNUMBER,
                model_ocv_data = "{\"parameters\":{\"m_IsOCVEnabled\":1,\"m_MinMatchScore\":70,\"m_CustomSizeX\":12}}",
                mserver_ocv_data = "{\"parameters\":{\"m_MinMatchScore\":80}}"
            };
            var vm = new BasicOcvVM();

            Assert.True(vm.LoadOCVModel(_dir, "U1", entry, false));

            Assert.True(vm.IsModelEnabled);
            Assert.Equal(70, vm.MinimumScore);
            Assert.Equal(12, vm.Custom.SizeX);
            Assert.Equal("PN1", vm.OCVModel.Designator);
            Assert.Equal(eUserType.PartNumber, vm.OCVModel.DesignatorType);
            // The layout gives a 1000 by 500 image, orientation 180, and a region at (100, 50)
            // sized 200 by 100. Turned by 180 degrees, its corner becomes (1000-100-200,
            // 500-50-100) = (700, 350).
            Assert.Equal(new Rect(700, 350, 200, 100), vm.OCVModelRoiData.ROIData[0]);

            // With the last flag true, the score comes from mserver_ocv_data (80) instead of
            // model_ocv_data (70). U2 has no layout file, so loading it fails.
            Assert.True(vm.LoadOCVModel(_dir, "U1", entry, true));
            Assert.Equal(80, vm.MinimumScore);
            Assert.False(vm.LoadOCVModel(_dir, "U2", entry, false));
        }

        [Fact]
        public void OCVParser_ReadsTheLegacyInfoFile()
        {
            string path = Path.Combine(_dir, "U1.infoocv");
            File.WriteAllText(path,
                "<Algorithm[U1]> <Type[ocv]> <Family[9]> <Parent[]>\n" +
                "<Parameter[OCV Model Enabled]> <Value[1]>\n" +
                "<Parameter[Minimum Score (%)]> <Value[65]>\n" +
                "<Parameter[Custom]> <OffsetX[3]> <OffsetY[4]> <SizeX[5]> <SizeY[6]>\n" +
                "<OCV[U1]> <Model[U1]> <Designator[PN1]> <Type[1]>\n");
            var vm = new BasicOcvVM();

            Assert.True(vm.OCVParser(path));

            Assert.Equal("U1", vm.ModelName);
            Assert.True(vm.IsModelEnabled);
            Assert.Equal(65, vm.MinimumScore);
            Assert.Equal(6, vm.Custom.SizeY);
            Assert.Equal("PN1", vm.OCVModel.Designator);
            // The .ocv3lt layout is not in the tagged format, so OCVParser rejects it.
            Assert.False(vm.OCVParser(Path.Combine(_dir, "U1.ocv3lt")));
        }
    }
}
